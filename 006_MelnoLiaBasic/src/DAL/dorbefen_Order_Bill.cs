/*
 * Reads and writes rows of the dorbefen_Order_Bill table through the static DbHelperSQL helper,
 * one SQL statement per method, keyed by the integer ordb_ID. Single-row operations bind their
 * values as typed SqlParameters. DeleteList, both GetList overloads, GetRecordCount and
 * GetListByPage instead append caller-supplied SQL text as it is given. GetModel hands the first
 * result row to DataRowToModel; rows from GetList or GetListByPage carry the same columns, so
 * callers can map those rows through DataRowToModel too. The class has no fields, so its methods
 * can be called in any order on one instance.
 */
namespace MelnoLia.Basic.DAL
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;
    using MelnoLia.Data.Model;
    using MelnoLia.Utility;

    public class dorbefen_Order_Bill
    {
        public dorbefen_Order_Bill()
        {
        }

        /// <summary>
        /// The result comes entirely from DbHelperSQL.GetMaxID, given the key column and the table
        /// name.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("ordb_ID", "dorbefen_Order_Bill");
        }

        /// <summary>
        /// Counts the rows with this id and lets DbHelperSQL.Exists turn the count(1) query into a
        /// bool.
        /// </summary>
        public bool Exists(int ordb_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) from dorbefen_Order_Bill");
            builder.Append(" where ordb_ID=@ordb_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@ordb_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = ordb_ID;
            return DbHelperSQL.Exists(builder.ToString(), parameterValues);
        }

        public int Add(MelnoLia.Data.Model.dorbefen_Order_Bill model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into dorbefen_Order_Bill(");
            builder.Append("ordb_Key_Id,ordb_Key_Name,ordb_Pcs,ordb_Lrd_Gid,ordb_AddTime)");
            builder.Append(" values (");
            builder.Append("@ordb_Key_Id,@ordb_Key_Name,@ordb_Pcs,@ordb_Lrd_Gid,@ordb_AddTime)");
            builder.Append(";select @@IDENTITY");
            // The values are bound by name in the SQL but assigned by array index below. A
            // parameter's position here must therefore match its index in those assignments.
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@ordb_Key_Id", SqlDbType.VarChar, 4000),
                new SqlParameter("@ordb_Key_Name", SqlDbType.VarChar, 4000),
                new SqlParameter("@ordb_Pcs", SqlDbType.Int, 4),
                new SqlParameter("@ordb_Lrd_Gid", SqlDbType.VarChar, 4000),
                new SqlParameter("@ordb_AddTime", SqlDbType.DateTime)
            };
            parameterValues[0].Value = model.ordb_Key_Id;
            parameterValues[1].Value = model.ordb_Key_Name;
            parameterValues[2].Value = model.ordb_Pcs;
            parameterValues[3].Value = model.ordb_Lrd_Gid;
            parameterValues[4].Value = model.ordb_AddTime;
            // @@IDENTITY comes back as a numeric value, which Convert.ToInt32 narrows to int. A
            // null result from GetSingle is returned as 0 instead of an id.
            object single = DbHelperSQL.GetSingle(builder.ToString(), parameterValues);
            if (single == null)
            {
                return 0;
            }
            return Convert.ToInt32(single);
        }

        /// <summary>
        /// Overwrites every listed column, ordb_AddTime included, with whatever the model holds,
        /// for the row whose ordb_ID equals model.ordb_ID. To change only some fields, load the
        /// model with GetModel first. Returns true when ExecuteSql reports a count above zero.
        /// </summary>
        public bool Update(MelnoLia.Data.Model.dorbefen_Order_Bill model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update dorbefen_Order_Bill set ");
            builder.Append("ordb_Key_Id=@ordb_Key_Id,");
            builder.Append("ordb_Key_Name=@ordb_Key_Name,");
            builder.Append("ordb_Pcs=@ordb_Pcs,");
            builder.Append("ordb_Lrd_Gid=@ordb_Lrd_Gid,");
            builder.Append("ordb_AddTime=@ordb_AddTime");
            builder.Append(" where ordb_ID=@ordb_ID");
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@ordb_Key_Id", SqlDbType.VarChar, 4000),
                new SqlParameter("@ordb_Key_Name", SqlDbType.VarChar, 4000),
                new SqlParameter("@ordb_Pcs", SqlDbType.Int, 4),
                new SqlParameter("@ordb_Lrd_Gid", SqlDbType.VarChar, 4000),
                new SqlParameter("@ordb_AddTime", SqlDbType.DateTime),
                new SqlParameter("@ordb_ID", SqlDbType.Int, 4)
            };
            parameterValues[0].Value = model.ordb_Key_Id;
            parameterValues[1].Value = model.ordb_Key_Name;
            parameterValues[2].Value = model.ordb_Pcs;
            parameterValues[3].Value = model.ordb_Lrd_Gid;
            parameterValues[4].Value = model.ordb_AddTime;
            parameterValues[5].Value = model.ordb_ID;
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The id is bound as a parameter. The result is true only when ExecuteSql reports a count
        /// above zero.
        /// </summary>
        public bool Delete(int ordb_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from dorbefen_Order_Bill ");
            builder.Append(" where ordb_ID=@ordb_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@ordb_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = ordb_ID;
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// ordb_IDlist is a comma-separated id list or a sub-query that selects ids; it is spliced into the SQL as given.
        /// </summary>
        public bool DeleteList(string ordb_IDlist)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from dorbefen_Order_Bill ");
            // The text is wrapped in parentheses, so "3,7,9" becomes where ordb_ID in (3,7,9). An
            // empty string gives in (), which SQL Server rejects as a syntax error.
            builder.Append(" where ordb_ID in (" + ordb_IDlist + ")  ");
            int num = DbHelperSQL.ExecuteSql(builder.ToString());
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns null when no row has this id. top 1 limits the result to one row even if the id
        /// were repeated.
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_Order_Bill GetModel(int ordb_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select  top 1 ordb_ID,ordb_Key_Id,ordb_Key_Name,ordb_Pcs,ordb_Lrd_Gid,ordb_AddTime from dorbefen_Order_Bill ");
            builder.Append(" where ordb_ID=@ordb_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@ordb_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = ordb_ID;
            DataSet dataSet = DbHelperSQL.Query(builder.ToString(), parameterValues);
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(dataSet.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// A null row yields a model with default values rather than null. Every listed column must
        /// exist in the row's table, because the DataRow string indexer throws for an unknown
        /// column name.
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_Order_Bill DataRowToModel(DataRow row)
        {
            MelnoLia.Data.Model.dorbefen_Order_Bill model = new MelnoLia.Data.Model.dorbefen_Order_Bill();
            if (row != null)
            {
                // A database NULL arrives as DBNull.Value, which is not null but whose ToString()
                // is "". The empty-string test therefore skips NULLs, so the model keeps its
                // default and int.Parse never sees "".
                if ((row["ordb_ID"] != null) && (row["ordb_ID"].ToString() != ""))
                {
                    model.ordb_ID = int.Parse(row["ordb_ID"].ToString());
                }
                // Text columns have no empty-string test, so a NULL ordb_Key_Id becomes "" in the
                // model rather than null.
                if (row["ordb_Key_Id"] != null)
                {
                    model.ordb_Key_Id = row["ordb_Key_Id"].ToString();
                }
                if (row["ordb_Key_Name"] != null)
                {
                    model.ordb_Key_Name = row["ordb_Key_Name"].ToString();
                }
                if ((row["ordb_Pcs"] != null) && (row["ordb_Pcs"].ToString() != ""))
                {
                    model.ordb_Pcs = int.Parse(row["ordb_Pcs"].ToString());
                }
                if (row["ordb_Lrd_Gid"] != null)
                {
                    model.ordb_Lrd_Gid = row["ordb_Lrd_Gid"].ToString();
                }
                if ((row["ordb_AddTime"] != null) && (row["ordb_AddTime"].ToString() != ""))
                {
                    model.ordb_AddTime = DateTime.Parse(row["ordb_AddTime"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// strWhere is a bare SQL predicate without the where keyword, such as "ordb_Pcs &gt; 5". A
        /// blank value returns all rows. It must not be null, since Trim() is called on it.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select ordb_ID,ordb_Key_Id,ordb_Key_Name,ordb_Pcs,ordb_Lrd_Gid,ordb_AddTime ");
            builder.Append(" FROM dorbefen_Order_Bill ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// A Top of 0 or less leaves out the TOP clause. filedOrder is appended after order by with
        /// no check, so it must hold an ordering such as "ordb_AddTime desc".
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select ");
            if (Top > 0)
            {
                builder.Append(" top " + Top.ToString());
            }
            builder.Append(" ordb_ID,ordb_Key_Id,ordb_Key_Name,ordb_Pcs,ordb_Lrd_Gid,ordb_AddTime ");
            builder.Append(" FROM dorbefen_Order_Bill ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            builder.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(builder.ToString());
        }

        public int GetRecordCount(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) FROM dorbefen_Order_Bill ");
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
        /// ROW_NUMBER numbers rows from 1, and between includes both ends. For page 3 at 10 rows
        /// per page, pass 21 and 30.
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("SELECT * FROM ( ");
            builder.Append(" SELECT ROW_NUMBER() OVER (");
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                // Only the first column in orderby gets the T. prefix: "ordb_Pcs desc" becomes
                // order by T.ordb_Pcs desc. A blank orderby falls back to the highest ordb_ID
                // first.
                builder.Append("order by T." + orderby);
            }
            else
            {
                builder.Append("order by T.ordb_ID desc");
            }
            builder.Append(")AS Row, T.*  from dorbefen_Order_Bill T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                // The filter sits inside the derived table, so Row numbers count only the matching
                // rows and each page is a run of consecutive matches.
                builder.Append(" WHERE " + strWhere);
            }
            builder.Append(" ) TT");
            builder.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(builder.ToString());
        }
    }
}
