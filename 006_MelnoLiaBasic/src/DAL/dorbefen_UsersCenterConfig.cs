/*
 * Provides create, read, update and delete access to the dorbefen_UsersCenterConfig table keyed on
 * ucc_ID, all run through the static DbHelperSQL helper. Add, Update, Delete, Exists and GetModel
 * bind their values as SqlParameters. The list, count and paging methods splice caller-supplied
 * filter and order text into the statement. GetModel and the callers of the list methods turn rows
 * into models with DataRowToModel, which reads the same columns the selects return. GetRecordCount
 * and GetListByPage accept the same filter form, so a total count and a range of row numbers can
 * be taken over the same rows.
 */
namespace MelnoLia.Basic.DAL
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;
    using MelnoLia.Data.Model;
    using MelnoLia.Utility;

    /// <summary>
    /// Holds no fields. Every call builds its own statement and goes straight to DbHelperSQL.
    /// </summary>
    public class dorbefen_UsersCenterConfig
    {
        public dorbefen_UsersCenterConfig()
        {
        }

        /// <summary>
        /// Passes this table's key column and name to DbHelperSQL.GetMaxID. Add does not use this
        /// value, because the database assigns ucc_ID itself.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("ucc_ID", "dorbefen_UsersCenterConfig");
        }

        /// <summary>
        /// Counts rows with the given key, and DbHelperSQL.Exists turns that count into the
        /// boolean.
        /// </summary>
        public bool Exists(int ucc_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) from dorbefen_UsersCenterConfig");
            builder.Append(" where ucc_ID=@ucc_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@ucc_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = ucc_ID;
            return DbHelperSQL.Exists(builder.ToString(), parameterValues);
        }

        public int Add(MelnoLia.Data.Model.dorbefen_UsersCenterConfig model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into dorbefen_UsersCenterConfig(");
            builder.Append("ucc_Template,ucc_Home_Permission,ucc_Views_Count,ucc_Home_Size,ucc_Tiwen,ucc_HuiDa,ucc_Uid,ucc_AddTime)");
            builder.Append(" values (");
            builder.Append("@ucc_Template,@ucc_Home_Permission,@ucc_Views_Count,@ucc_Home_Size,@ucc_Tiwen,@ucc_HuiDa,@ucc_Uid,@ucc_AddTime)");
            builder.Append(";select @@IDENTITY");
            // The Value assignments below use array positions. The order here must match them,
            // even though SQL Server binds the values by name.
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@ucc_Template", SqlDbType.VarChar, 4000),
                new SqlParameter("@ucc_Home_Permission", SqlDbType.Int, 4),
                new SqlParameter("@ucc_Views_Count", SqlDbType.Int, 4),
                new SqlParameter("@ucc_Home_Size", SqlDbType.Int, 4),
                new SqlParameter("@ucc_Tiwen", SqlDbType.VarChar, 4000),
                new SqlParameter("@ucc_HuiDa", SqlDbType.VarChar, 4000),
                new SqlParameter("@ucc_Uid", SqlDbType.Int, 4),
                new SqlParameter("@ucc_AddTime", SqlDbType.DateTime)
            };
            parameterValues[0].Value = model.ucc_Template;
            parameterValues[1].Value = model.ucc_Home_Permission;
            parameterValues[2].Value = model.ucc_Views_Count;
            parameterValues[3].Value = model.ucc_Home_Size;
            parameterValues[4].Value = model.ucc_Tiwen;
            parameterValues[5].Value = model.ucc_HuiDa;
            parameterValues[6].Value = model.ucc_Uid;
            parameterValues[7].Value = model.ucc_AddTime;
            object single = DbHelperSQL.GetSingle(builder.ToString(), parameterValues);
            if (single == null)
            {
                return 0;
            }
            return Convert.ToInt32(single);
        }

        /// <summary>
        /// Writes every column, including ucc_Uid and ucc_AddTime, from the model, so any field
        /// left at its default is stored as that default. It returns false when no row has
        /// model.ucc_ID.
        /// </summary>
        public bool Update(MelnoLia.Data.Model.dorbefen_UsersCenterConfig model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update dorbefen_UsersCenterConfig set ");
            builder.Append("ucc_Template=@ucc_Template,");
            builder.Append("ucc_Home_Permission=@ucc_Home_Permission,");
            builder.Append("ucc_Views_Count=@ucc_Views_Count,");
            builder.Append("ucc_Home_Size=@ucc_Home_Size,");
            builder.Append("ucc_Tiwen=@ucc_Tiwen,");
            builder.Append("ucc_HuiDa=@ucc_HuiDa,");
            builder.Append("ucc_Uid=@ucc_Uid,");
            builder.Append("ucc_AddTime=@ucc_AddTime");
            // The key appears only in the WHERE clause, so an update never changes ucc_ID.
            builder.Append(" where ucc_ID=@ucc_ID");
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@ucc_Template", SqlDbType.VarChar, 4000),
                new SqlParameter("@ucc_Home_Permission", SqlDbType.Int, 4),
                new SqlParameter("@ucc_Views_Count", SqlDbType.Int, 4),
                new SqlParameter("@ucc_Home_Size", SqlDbType.Int, 4),
                new SqlParameter("@ucc_Tiwen", SqlDbType.VarChar, 4000),
                new SqlParameter("@ucc_HuiDa", SqlDbType.VarChar, 4000),
                new SqlParameter("@ucc_Uid", SqlDbType.Int, 4),
                new SqlParameter("@ucc_AddTime", SqlDbType.DateTime),
                new SqlParameter("@ucc_ID", SqlDbType.Int, 4)
            };
            parameterValues[0].Value = model.ucc_Template;
            parameterValues[1].Value = model.ucc_Home_Permission;
            parameterValues[2].Value = model.ucc_Views_Count;
            parameterValues[3].Value = model.ucc_Home_Size;
            parameterValues[4].Value = model.ucc_Tiwen;
            parameterValues[5].Value = model.ucc_HuiDa;
            parameterValues[6].Value = model.ucc_Uid;
            parameterValues[7].Value = model.ucc_AddTime;
            // The ninth parameter carries the key that selects the row; the first eight carry the
            // new column values.
            parameterValues[8].Value = model.ucc_ID;
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true only when a row with that key existed and was removed.
        /// </summary>
        public bool Delete(int ucc_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from dorbefen_UsersCenterConfig ");
            builder.Append(" where ucc_ID=@ucc_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@ucc_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = ucc_ID;
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// ucc_IDlist is a comma-separated id list or a sub-query that selects ids; it is spliced into the SQL as given.
        /// </summary>
        public bool DeleteList(string ucc_IDlist)
        {
            // Returns true when one or more rows were deleted.
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from dorbefen_UsersCenterConfig ");
            builder.Append(" where ucc_ID in (" + ucc_IDlist + ")  ");
            int num = DbHelperSQL.ExecuteSql(builder.ToString());
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the single row with this key as a model, or null when there is none.
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_UsersCenterConfig GetModel(int ucc_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select  top 1 ucc_ID,ucc_Template,ucc_Home_Permission,ucc_Views_Count,ucc_Home_Size,ucc_Tiwen,ucc_HuiDa,ucc_Uid,ucc_AddTime from dorbefen_UsersCenterConfig ");
            builder.Append(" where ucc_ID=@ucc_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@ucc_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = ucc_ID;
            DataSet dataSet = DbHelperSQL.Query(builder.ToString(), parameterValues);
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(dataSet.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Fields whose column is NULL keep the model's default, since DBNull.Value.ToString() is
        /// "" and fails the test. Text columns are copied anyway and become "". The indexer throws
        /// if the row lacks any of these columns.
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_UsersCenterConfig DataRowToModel(DataRow row)
        {
            MelnoLia.Data.Model.dorbefen_UsersCenterConfig model = new MelnoLia.Data.Model.dorbefen_UsersCenterConfig();
            if (row != null)
            {
                if ((row["ucc_ID"] != null) && (row["ucc_ID"].ToString() != ""))
                {
                    model.ucc_ID = int.Parse(row["ucc_ID"].ToString());
                }
                if (row["ucc_Template"] != null)
                {
                    model.ucc_Template = row["ucc_Template"].ToString();
                }
                if ((row["ucc_Home_Permission"] != null) && (row["ucc_Home_Permission"].ToString() != ""))
                {
                    model.ucc_Home_Permission = int.Parse(row["ucc_Home_Permission"].ToString());
                }
                if ((row["ucc_Views_Count"] != null) && (row["ucc_Views_Count"].ToString() != ""))
                {
                    model.ucc_Views_Count = int.Parse(row["ucc_Views_Count"].ToString());
                }
                if ((row["ucc_Home_Size"] != null) && (row["ucc_Home_Size"].ToString() != ""))
                {
                    model.ucc_Home_Size = int.Parse(row["ucc_Home_Size"].ToString());
                }
                if (row["ucc_Tiwen"] != null)
                {
                    model.ucc_Tiwen = row["ucc_Tiwen"].ToString();
                }
                if (row["ucc_HuiDa"] != null)
                {
                    model.ucc_HuiDa = row["ucc_HuiDa"].ToString();
                }
                if ((row["ucc_Uid"] != null) && (row["ucc_Uid"].ToString() != ""))
                {
                    model.ucc_Uid = int.Parse(row["ucc_Uid"].ToString());
                }
                if ((row["ucc_AddTime"] != null) && (row["ucc_AddTime"].ToString() != ""))
                {
                    // Formatting then re-parsing in the current culture keeps the date and time to
                    // the second but drops any fraction.
                    model.ucc_AddTime = DateTime.Parse(row["ucc_AddTime"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// strWhere is a bare predicate such as "ucc_Uid=7". Whitespace returns all rows, null
        /// throws on Trim, and the row order is unspecified.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select ucc_ID,ucc_Template,ucc_Home_Permission,ucc_Views_Count,ucc_Home_Size,ucc_Tiwen,ucc_HuiDa,ucc_Uid,ucc_AddTime ");
            builder.Append(" FROM dorbefen_UsersCenterConfig ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// Top of 0 or less omits TOP and returns every match. For example, Top 5 with "ucc_Uid=7"
        /// and "ucc_AddTime desc" gives "select  top 5 ... where ucc_Uid=7 order by ucc_AddTime
        /// desc". filedOrder is always appended, so it must be a non-empty ORDER BY list.
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select ");
            if (Top > 0)
            {
                builder.Append(" top " + Top.ToString());
            }
            builder.Append(" ucc_ID,ucc_Template,ucc_Home_Permission,ucc_Views_Count,ucc_Home_Size,ucc_Tiwen,ucc_HuiDa,ucc_Uid,ucc_AddTime ");
            builder.Append(" FROM dorbefen_UsersCenterConfig ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            builder.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// Uses the same strWhere form as GetList. A null scalar gives 0, and otherwise the
        /// count(1) value is converted to int.
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) FROM dorbefen_UsersCenterConfig ");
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
        /// Numbers the rows with ROW_NUMBER in an inner query, then keeps numbers from startIndex
        /// to endIndex inclusive. Numbering starts at 1. With 10 rows per page, page 3 is
        /// startIndex 21 and endIndex 30.
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("SELECT * FROM ( ");
            builder.Append(" SELECT ROW_NUMBER() OVER (");
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                // "T." is prefixed only to the first term. "ucc_AddTime desc" becomes "order by
                // T.ucc_AddTime desc", so orderby must start with a column of the table. A null
                // value throws on Trim.
                builder.Append("order by T." + orderby);
            }
            else
            {
                // With no order given, the newest keys come first, so row 1 is the highest ucc_ID.
                builder.Append("order by T.ucc_ID desc");
            }
            // The outer SELECT * returns the extra Row column alongside every table column.
            // DataRowToModel ignores it.
            builder.Append(")AS Row, T.*  from dorbefen_UsersCenterConfig T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                // The filter sits inside the numbered query, so numbering runs over the filtered
                // rows only. That makes GetRecordCount with the same strWhere the total the page
                // range is taken from.
                builder.Append(" WHERE " + strWhere);
            }
            builder.Append(" ) TT");
            // A range whose start exceeds its end, or lies past the last row number, returns an
            // empty table.
            builder.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(builder.ToString());
        }
    }
}
