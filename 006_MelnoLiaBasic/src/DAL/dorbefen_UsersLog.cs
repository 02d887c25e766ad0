/*
 * Moves rows of the dorbefen_UsersLog table to and from the model type of the same name through a
 * shared SQL helper, and keeps no state between calls. Operations on a single record bind their
 * values as typed parameters. The list, count, paging and bulk-delete methods put caller-supplied
 * filter and order text straight into the statement. Every full-record read passes its DataRow
 * through DataRowToModel, so the rules for turning columns into fields live in one place. Each
 * method builds, runs and discards its own command, so calls may come in any order.
 */
namespace MelnoLia.Basic.DAL
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;
    using MelnoLia.Data.Model;
    using MelnoLia.Utility;

    public class dorbefen_UsersLog
    {
        public dorbefen_UsersLog()
        {
        }

        /// <summary>
        /// Passes the key column and table name to the helper, which computes the returned value.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("ul_ID", "dorbefen_UsersLog");
        }

        public bool Exists(int ul_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) from dorbefen_UsersLog");
            builder.Append(" where ul_ID=@ul_ID");
            // Size 4 matches the 4-byte SQL int, and the id is bound as a parameter rather than
            // joined into the text.
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@ul_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = ul_ID;
            return DbHelperSQL.Exists(builder.ToString(), parameterValues);
        }

        public int Add(MelnoLia.Data.Model.dorbefen_UsersLog model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into dorbefen_UsersLog(");
            // ul_ID is not in the column list; the select @@IDENTITY in the same batch reads back
            // the identity value the insert generated.
            builder.Append("ul_Uid,ul_Con,ul_Url,ul_Type,ul_AddTime)");
            builder.Append(" values (");
            builder.Append("@ul_Uid,@ul_Con,@ul_Url,@ul_Type,@ul_AddTime)");
            builder.Append(";select @@IDENTITY");
            // The array order must match the index assignments below, from index 0 for ul_Uid to
            // index 4 for ul_AddTime; adding a column means shifting every later index.
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@ul_Uid", SqlDbType.Int, 4),
                new SqlParameter("@ul_Con", SqlDbType.VarChar, 4000),
                new SqlParameter("@ul_Url", SqlDbType.VarChar, 4000),
                new SqlParameter("@ul_Type", SqlDbType.VarChar, 4000),
                new SqlParameter("@ul_AddTime", SqlDbType.DateTime)
            };
            parameterValues[0].Value = model.ul_Uid;
            parameterValues[1].Value = model.ul_Con;
            parameterValues[2].Value = model.ul_Url;
            parameterValues[3].Value = model.ul_Type;
            parameterValues[4].Value = model.ul_AddTime;
            // @@IDENTITY comes back as a decimal, which Convert.ToInt32 narrows; a null from the
            // helper is reported as 0.
            object single = DbHelperSQL.GetSingle(builder.ToString(), parameterValues);
            if (single == null)
            {
                return 0;
            }
            return Convert.ToInt32(single);
        }

        public bool Update(MelnoLia.Data.Model.dorbefen_UsersLog model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update dorbefen_UsersLog set ");
            builder.Append("ul_Uid=@ul_Uid,");
            builder.Append("ul_Con=@ul_Con,");
            builder.Append("ul_Url=@ul_Url,");
            builder.Append("ul_Type=@ul_Type,");
            builder.Append("ul_AddTime=@ul_AddTime");
            builder.Append(" where ul_ID=@ul_ID");
            // @ul_ID sits last, at index 5, and is used only in the where clause, so an update
            // never changes a row's key.
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@ul_Uid", SqlDbType.Int, 4),
                new SqlParameter("@ul_Con", SqlDbType.VarChar, 4000),
                new SqlParameter("@ul_Url", SqlDbType.VarChar, 4000),
                new SqlParameter("@ul_Type", SqlDbType.VarChar, 4000),
                new SqlParameter("@ul_AddTime", SqlDbType.DateTime),
                new SqlParameter("@ul_ID", SqlDbType.Int, 4)
            };
            parameterValues[0].Value = model.ul_Uid;
            parameterValues[1].Value = model.ul_Con;
            parameterValues[2].Value = model.ul_Url;
            parameterValues[3].Value = model.ul_Type;
            parameterValues[4].Value = model.ul_AddTime;
            parameterValues[5].Value = model.ul_ID;
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            // True when at least one row matched ul_ID; an id with no row gives false, not an
            // exception.
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        public bool Delete(int ul_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from dorbefen_UsersLog ");
            builder.Append(" where ul_ID=@ul_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@ul_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = ul_ID;
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// ul_IDlist is a comma-separated id list or a sub-query that selects ids; it is spliced into the SQL as given.
        /// </summary>
        public bool DeleteList(string ul_IDlist)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from dorbefen_UsersLog ");
            // For example, "3,7,9" produces "where ul_ID in (3,7,9)", and the method returns true
            // if any of those rows were removed, even when the others did not exist.
            builder.Append(" where ul_ID in (" + ul_IDlist + ")  ");
            int num = DbHelperSQL.ExecuteSql(builder.ToString());
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        public MelnoLia.Data.Model.dorbefen_UsersLog GetModel(int ul_ID)
        {
            StringBuilder builder = new StringBuilder();
            // The column list matches the names DataRowToModel reads.
            builder.Append("select  top 1 ul_ID,ul_Uid,ul_Con,ul_Url,ul_Type,ul_AddTime from dorbefen_UsersLog ");
            builder.Append(" where ul_ID=@ul_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@ul_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = ul_ID;
            DataSet dataSet = DbHelperSQL.Query(builder.ToString(), parameterValues);
            // Zero rows means there is no such id, and the method returns null rather than an
            // empty model.
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(dataSet.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// A null row yields a model with every field left at its default instead of an error.
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_UsersLog DataRowToModel(DataRow row)
        {
            MelnoLia.Data.Model.dorbefen_UsersLog model = new MelnoLia.Data.Model.dorbefen_UsersLog();
            if (row != null)
            {
                // A database NULL arrives as DBNull, whose text is empty, so parsing is skipped
                // and the int keeps the model's default; a column missing from the row's table
                // makes the indexer throw.
                if ((row["ul_ID"] != null) && (row["ul_ID"].ToString() != ""))
                {
                    model.ul_ID = int.Parse(row["ul_ID"].ToString());
                }
                if ((row["ul_Uid"] != null) && (row["ul_Uid"].ToString() != ""))
                {
                    model.ul_Uid = int.Parse(row["ul_Uid"].ToString());
                }
                // String fields get no empty-text test, so a NULL column becomes an empty string,
                // not null.
                if (row["ul_Con"] != null)
                {
                    model.ul_Con = row["ul_Con"].ToString();
                }
                if (row["ul_Url"] != null)
                {
                    model.ul_Url = row["ul_Url"].ToString();
                }
                if (row["ul_Type"] != null)
                {
                    model.ul_Type = row["ul_Type"].ToString();
                }
                if ((row["ul_AddTime"] != null) && (row["ul_AddTime"].ToString() != ""))
                {
                    model.ul_AddTime = DateTime.Parse(row["ul_AddTime"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// strWhere must not be null because Trim is called on it; pass a blank string to read the
        /// whole table.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select ul_ID,ul_Uid,ul_Con,ul_Url,ul_Type,ul_AddTime ");
            builder.Append(" FROM dorbefen_UsersLog ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }

        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select ");
            if (Top > 0)
            {
                builder.Append(" top " + Top.ToString());
            }
            builder.Append(" ul_ID,ul_Uid,ul_Con,ul_Url,ul_Type,ul_AddTime ");
            builder.Append(" FROM dorbefen_UsersLog ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            // The order by clause is always added, so filedOrder must name at least one column,
            // for example "ul_AddTime desc".
            builder.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(builder.ToString());
        }

        public int GetRecordCount(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) FROM dorbefen_UsersLog ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            object single = DbHelperSQL.GetSingle(builder.ToString());
            if (single == null)
            {
                return 0;
            }
            return Convert.ToInt32(single);
        }

        /// <summary>
        /// Rows are numbered from 1 in sort order, and both bounds are inclusive: page 3 at 20 rows
        /// per page is startIndex 41 and endIndex 60, each row with an extra Row column.
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("SELECT * FROM ( ");
            builder.Append(" SELECT ROW_NUMBER() OVER (");
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                // Only the first column gets the T. prefix, so "ul_AddTime desc" becomes "order by
                // T.ul_AddTime desc"; a blank orderby sorts by highest id first.
                builder.Append("order by T." + orderby);
            }
            else
            {
                builder.Append("order by T.ul_ID desc");
            }
            builder.Append(")AS Row, T.*  from dorbefen_UsersLog T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                // The filter runs inside the inner query, before numbering, so row numbers count
                // only matching records.
                builder.Append(" WHERE " + strWhere);
            }
            builder.Append(" ) TT");
            builder.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(builder.ToString());
        }
    }
}
