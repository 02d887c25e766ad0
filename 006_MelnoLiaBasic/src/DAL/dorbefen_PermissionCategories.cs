/*
 * Maps the dorbefen_PermissionCategories table, with an integer key perc_ID and the columns
 * perc_Name and perc_AddTime, to and from its model class, running all SQL through DbHelperSQL.
 * Keyed inserts, updates, deletes and loads use typed parameters. The list, count, paging and
 * multi-delete methods splice caller-written SQL fragments into the statement. Query results are
 * DataSets, and any of their rows can be turned into a model with DataRowToModel.
 */
namespace MelnoLia.Basic.DAL
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;
    using MelnoLia.Data.Model;
    using MelnoLia.Utility;

    public class dorbefen_PermissionCategories
    {
        public dorbefen_PermissionCategories()
        {
        }

        /// <summary>
        /// The returned number is whatever DbHelperSQL.GetMaxID computes for perc_ID in this table.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("perc_ID", "dorbefen_PermissionCategories");
        }

        /// <summary>
        /// The count(1) query is handed to DbHelperSQL.Exists, which produces the bool.
        /// </summary>
        public bool Exists(int perc_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) from dorbefen_PermissionCategories");
            builder.Append(" where perc_ID=@perc_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@perc_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = perc_ID;
            return DbHelperSQL.Exists(builder.ToString(), parameterValues);
        }

        public int Add(MelnoLia.Data.Model.dorbefen_PermissionCategories model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into dorbefen_PermissionCategories(");
            builder.Append("perc_Name,perc_AddTime)");
            builder.Append(" values (");
            builder.Append("@perc_Name,@perc_AddTime)");
            builder.Append(";select @@IDENTITY");
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@perc_Name", SqlDbType.VarChar, 4000),
                new SqlParameter("@perc_AddTime", SqlDbType.DateTime)
            };
            parameterValues[0].Value = model.perc_Name;
            parameterValues[1].Value = model.perc_AddTime;
            // GetSingle yields the new id as a numeric object. Null is turned into 0, and any
            // other value is narrowed to int.
            object single = DbHelperSQL.GetSingle(builder.ToString(), parameterValues);
            if (single == null)
            {
                return 0;
            }
            return Convert.ToInt32(single);
        }

        /// <summary>
        /// Both data columns are written from the model, so an unset perc_AddTime in the model
        /// replaces the stored time. The row is chosen by model.perc_ID, bound at index 2.
        /// </summary>
        public bool Update(MelnoLia.Data.Model.dorbefen_PermissionCategories model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update dorbefen_PermissionCategories set ");
            builder.Append("perc_Name=@perc_Name,");
            builder.Append("perc_AddTime=@perc_AddTime");
            builder.Append(" where perc_ID=@perc_ID");
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@perc_Name", SqlDbType.VarChar, 4000),
                new SqlParameter("@perc_AddTime", SqlDbType.DateTime),
                new SqlParameter("@perc_ID", SqlDbType.Int, 4)
            };
            parameterValues[0].Value = model.perc_Name;
            parameterValues[1].Value = model.perc_AddTime;
            parameterValues[2].Value = model.perc_ID;
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns false when ExecuteSql reports zero for the single-id delete.
        /// </summary>
        public bool Delete(int perc_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from dorbefen_PermissionCategories ");
            builder.Append(" where perc_ID=@perc_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@perc_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = perc_ID;
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// perc_IDlist is a comma-separated id list or a sub-query that selects ids; it is spliced into the SQL as given.
        /// </summary>
        public bool DeleteList(string perc_IDlist)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from dorbefen_PermissionCategories ");
            // Besides a literal list such as "4,5", the text may be a sub-query like "select
            // perc_ID from dorbefen_PermissionCategories where perc_Name = 'x'", since it lands
            // inside in ( ).
            builder.Append(" where perc_ID in (" + perc_IDlist + ")  ");
            int num = DbHelperSQL.ExecuteSql(builder.ToString());
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds the model from the first row of the first result table, or returns null when that
        /// table is empty.
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_PermissionCategories GetModel(int perc_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select  top 1 perc_ID,perc_Name,perc_AddTime from dorbefen_PermissionCategories ");
            builder.Append(" where perc_ID=@perc_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@perc_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = perc_ID;
            DataSet dataSet = DbHelperSQL.Query(builder.ToString(), parameterValues);
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(dataSet.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Used by GetModel and usable on rows from the list methods, since they select the same
        /// three columns.
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_PermissionCategories DataRowToModel(DataRow row)
        {
            MelnoLia.Data.Model.dorbefen_PermissionCategories model = new MelnoLia.Data.Model.dorbefen_PermissionCategories();
            if (row != null)
            {
                // NULL columns come back as DBNull.Value, whose ToString() is "", so this test
                // keeps int.Parse and DateTime.Parse away from NULLs. A NULL perc_Name, by
                // contrast, becomes "".
                if ((row["perc_ID"] != null) && (row["perc_ID"].ToString() != ""))
                {
                    model.perc_ID = int.Parse(row["perc_ID"].ToString());
                }
                if (row["perc_Name"] != null)
                {
                    model.perc_Name = row["perc_Name"].ToString();
                }
                if ((row["perc_AddTime"] != null) && (row["perc_AddTime"].ToString() != ""))
                {
                    model.perc_AddTime = DateTime.Parse(row["perc_AddTime"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Appends strWhere after where exactly as written. A blank string selects the whole table,
        /// and null throws on Trim().
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select perc_ID,perc_Name,perc_AddTime ");
            builder.Append(" FROM dorbefen_PermissionCategories ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// Example: Top 10, strWhere "", filedOrder "perc_AddTime desc" gives select top 10
        /// perc_ID,perc_Name,perc_AddTime FROM dorbefen_PermissionCategories order by perc_AddTime
        /// desc.
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select ");
            if (Top > 0)
            {
                builder.Append(" top " + Top.ToString());
            }
            builder.Append(" perc_ID,perc_Name,perc_AddTime ");
            builder.Append(" FROM dorbefen_PermissionCategories ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            builder.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// Counts with the same optional filter, and reports 0 if GetSingle returns null.
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) FROM dorbefen_PermissionCategories ");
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
        /// Wraps the table in a ROW_NUMBER query and keeps rows startIndex to endIndex inclusive.
        /// With 20 per page, the first page is 1 to 20 and the second is 21 to 40.
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("SELECT * FROM ( ");
            builder.Append(" SELECT ROW_NUMBER() OVER (");
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                // orderby is prefixed with T. unchanged, so "perc_Name" sorts by T.perc_Name. A
                // blank value sorts by perc_ID descending.
                builder.Append("order by T." + orderby);
            }
            else
            {
                builder.Append("order by T.perc_ID desc");
            }
            builder.Append(")AS Row, T.*  from dorbefen_PermissionCategories T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                builder.Append(" WHERE " + strWhere);
            }
            builder.Append(" ) TT");
            // The bounds are formatted into the text as integers, so no parameter is needed for
            // them.
            builder.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(builder.ToString());
        }
    }
}
