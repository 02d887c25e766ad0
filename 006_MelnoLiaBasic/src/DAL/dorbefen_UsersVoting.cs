/*
 * Reads and writes dorbefen_UsersVoting rows, keyed by the integer uv_ID with uv_Item_Name,
 * uv_Con, uv_Uid, uv_StartTime, uv_EndTime, uv_State, uv_IsAllowComment and uv_AddTime columns,
 * and maps them onto the model class of the same name, running every statement through
 * DbHelperSQL. Unlike the Id-keyed tables, every key reference here uses uv_ID, including
 * GetMaxId, the WHERE clauses and the default paging order. The class shares no state between
 * methods. Add, Update, Exists, Delete and GetModel bind values through SqlParameter arrays filled
 * by position. The list, count, paging and bulk-delete methods put caller-supplied SQL text into
 * the statement. Update rewrites all eight data columns, so the model it gets should be complete,
 * for example one loaded by GetModel and then edited.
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
    /// Holds no fields; each call works only with its arguments and DbHelperSQL.
    /// </summary>
    public class dorbefen_UsersVoting
    {
        public dorbefen_UsersVoting()
        {
        }

        /// <summary>
        /// Asks DbHelperSQL.GetMaxID about the uv_ID column, not Id, and returns its answer as is.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("uv_ID", "dorbefen_UsersVoting");
        }

        /// <summary>
        /// Binds uv_ID as a 4-byte int and lets DbHelperSQL.Exists turn the count of matches into a
        /// bool.
        /// </summary>
        public bool Exists(int uv_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) from dorbefen_UsersVoting");
            builder.Append(" where uv_ID=@uv_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@uv_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = uv_ID;
            return DbHelperSQL.Exists(builder.ToString(), parameterValues);
        }

        /// <summary>
        /// Inserts every column except uv_ID, which the table generates, and returns that generated
        /// key.
        /// </summary>
        public int Add(MelnoLia.Data.Model.dorbefen_UsersVoting model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into dorbefen_UsersVoting(");
            builder.Append("uv_Item_Name,uv_Con,uv_Uid,uv_StartTime,uv_EndTime,uv_State,uv_IsAllowComment,uv_AddTime)");
            builder.Append(" values (");
            builder.Append("@uv_Item_Name,@uv_Con,@uv_Uid,@uv_StartTime,@uv_EndTime,@uv_State,@uv_IsAllowComment,@uv_AddTime)");
            // SELECT @@IDENTITY in the same batch returns the identity just produced in this
            // session, so the new uv_ID arrives with the insert.
            builder.Append(";select @@IDENTITY");
            // The eight slots match the assignments below by index, and both must follow the
            // column order in the INSERT, so uv_Con stays at index 1.
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@uv_Item_Name", SqlDbType.VarChar, 4000),
                new SqlParameter("@uv_Con", SqlDbType.VarChar, 4000),
                new SqlParameter("@uv_Uid", SqlDbType.Int, 4),
                new SqlParameter("@uv_StartTime", SqlDbType.DateTime),
                new SqlParameter("@uv_EndTime", SqlDbType.DateTime),
                new SqlParameter("@uv_State", SqlDbType.Int, 4),
                new SqlParameter("@uv_IsAllowComment", SqlDbType.Int, 4),
                new SqlParameter("@uv_AddTime", SqlDbType.DateTime)
            };
            // The two text parameters have Size 4000, so at most 4000 characters of uv_Item_Name
            // or uv_Con are sent. A null string leaves its parameter without a value, which SQL
            // Server reports as not supplied rather than storing NULL.
            parameterValues[0].Value = model.uv_Item_Name;
            parameterValues[1].Value = model.uv_Con;
            parameterValues[2].Value = model.uv_Uid;
            parameterValues[3].Value = model.uv_StartTime;
            parameterValues[4].Value = model.uv_EndTime;
            parameterValues[5].Value = model.uv_State;
            parameterValues[6].Value = model.uv_IsAllowComment;
            parameterValues[7].Value = model.uv_AddTime;
            // A start, end or add time earlier than 1753 is outside the range of
            // SqlDbType.DateTime and makes the insert fail.
            object single = DbHelperSQL.GetSingle(builder.ToString(), parameterValues);
            if (single == null)
            {
                return 0;
            }
            // @@IDENTITY is numeric(38,0) and comes back as a decimal, so it is converted to int;
            // a null result was already returned as 0.
            return Convert.ToInt32(single);
        }

        /// <summary>
        /// Rewrites all eight data columns of the row matched by model.uv_ID, uv_AddTime included,
        /// and returns true only when the count from ExecuteSql is above zero.
        /// </summary>
        public bool Update(MelnoLia.Data.Model.dorbefen_UsersVoting model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update dorbefen_UsersVoting set ");
            builder.Append("uv_Item_Name=@uv_Item_Name,");
            builder.Append("uv_Con=@uv_Con,");
            builder.Append("uv_Uid=@uv_Uid,");
            builder.Append("uv_StartTime=@uv_StartTime,");
            builder.Append("uv_EndTime=@uv_EndTime,");
            builder.Append("uv_State=@uv_State,");
            builder.Append("uv_IsAllowComment=@uv_IsAllowComment,");
            // No comma follows the last assignment, so a new column added to this SET list needs a
            // comma on the line before it.
            builder.Append("uv_AddTime=@uv_AddTime");
            builder.Append(" where uv_ID=@uv_ID");
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@uv_Item_Name", SqlDbType.VarChar, 4000),
                new SqlParameter("@uv_Con", SqlDbType.VarChar, 4000),
                new SqlParameter("@uv_Uid", SqlDbType.Int, 4),
                new SqlParameter("@uv_StartTime", SqlDbType.DateTime),
                new SqlParameter("@uv_EndTime", SqlDbType.DateTime),
                new SqlParameter("@uv_State", SqlDbType.Int, 4),
                new SqlParameter("@uv_IsAllowComment", SqlDbType.Int, 4),
                new SqlParameter("@uv_AddTime", SqlDbType.DateTime),
                new SqlParameter("@uv_ID", SqlDbType.Int, 4)
            };
            parameterValues[0].Value = model.uv_Item_Name;
            parameterValues[1].Value = model.uv_Con;
            parameterValues[2].Value = model.uv_Uid;
            parameterValues[3].Value = model.uv_StartTime;
            parameterValues[4].Value = model.uv_EndTime;
            parameterValues[5].Value = model.uv_State;
            parameterValues[6].Value = model.uv_IsAllowComment;
            parameterValues[7].Value = model.uv_AddTime;
            // uv_ID sits last in the array and only in the WHERE clause, so it selects the row and
            // is never changed.
            parameterValues[8].Value = model.uv_ID;
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Deletes the row whose uv_ID matches and returns false when the count from ExecuteSql is
        /// zero.
        /// </summary>
        public bool Delete(int uv_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from dorbefen_UsersVoting ");
            builder.Append(" where uv_ID=@uv_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@uv_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = uv_ID;
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// uv_IDlist is a comma-separated id list or a sub-query that selects ids; it is spliced into the SQL as given.
        /// </summary>
        public bool DeleteList(string uv_IDlist)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from dorbefen_UsersVoting ");
            builder.Append(" where uv_ID in (" + uv_IDlist + ")  ");
            // A list of "10,11" yields where uv_ID in (10,11); an empty list gives in (), which
            // SQL Server rejects.
            int num = DbHelperSQL.ExecuteSql(builder.ToString());
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Fetches at most one row by uv_ID and returns null when none exists; otherwise the row
        /// passes through DataRowToModel.
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_UsersVoting GetModel(int uv_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select  top 1 uv_ID,uv_Item_Name,uv_Con,uv_Uid,uv_StartTime,uv_EndTime,uv_State,uv_IsAllowComment,uv_AddTime from dorbefen_UsersVoting ");
            builder.Append(" where uv_ID=@uv_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@uv_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = uv_ID;
            DataSet dataSet = DbHelperSQL.Query(builder.ToString(), parameterValues);
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(dataSet.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Always builds and returns a new model; a null row leaves every property at its default.
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_UsersVoting DataRowToModel(DataRow row)
        {
            MelnoLia.Data.Model.dorbefen_UsersVoting model = new MelnoLia.Data.Model.dorbefen_UsersVoting();
            if (row != null)
            {
                // NULL values arrive as DBNull, whose ToString() is empty, so numeric and date
                // columns are skipped here instead of reaching int.Parse or DateTime.Parse.
                if ((row["uv_ID"] != null) && (row["uv_ID"].ToString() != ""))
                {
                    model.uv_ID = int.Parse(row["uv_ID"].ToString());
                }
                // The text columns are tested only for null, so a NULL uv_Item_Name or uv_Con
                // becomes an empty string rather than keeping the model's default.
                if (row["uv_Item_Name"] != null)
                {
                    model.uv_Item_Name = row["uv_Item_Name"].ToString();
                }
                if (row["uv_Con"] != null)
                {
                    model.uv_Con = row["uv_Con"].ToString();
                }
                if ((row["uv_Uid"] != null) && (row["uv_Uid"].ToString() != ""))
                {
                    model.uv_Uid = int.Parse(row["uv_Uid"].ToString());
                }
                // Times are parsed from their ToString() text, with both steps under the current
                // culture.
                if ((row["uv_StartTime"] != null) && (row["uv_StartTime"].ToString() != ""))
                {
                    model.uv_StartTime = DateTime.Parse(row["uv_StartTime"].ToString());
                }
                if ((row["uv_EndTime"] != null) && (row["uv_EndTime"].ToString() != ""))
                {
                    model.uv_EndTime = DateTime.Parse(row["uv_EndTime"].ToString());
                }
                if ((row["uv_State"] != null) && (row["uv_State"].ToString() != ""))
                {
                    model.uv_State = int.Parse(row["uv_State"].ToString());
                }
                if ((row["uv_IsAllowComment"] != null) && (row["uv_IsAllowComment"].ToString() != ""))
                {
                    model.uv_IsAllowComment = int.Parse(row["uv_IsAllowComment"].ToString());
                }
                if ((row["uv_AddTime"] != null) && (row["uv_AddTime"].ToString() != ""))
                {
                    model.uv_AddTime = DateTime.Parse(row["uv_AddTime"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// strWhere is appended after where, so "uv_Uid=4" keeps that value's rows. Pass "" for all
        /// rows; null throws at Trim().
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select uv_ID,uv_Item_Name,uv_Con,uv_Uid,uv_StartTime,uv_EndTime,uv_State,uv_IsAllowComment,uv_AddTime ");
            builder.Append(" FROM dorbefen_UsersVoting ");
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
            // A positive Top, such as 5, adds top 5; a Top of 0 or less returns every match.
            if (Top > 0)
            {
                builder.Append(" top " + Top.ToString());
            }
            builder.Append(" uv_ID,uv_Item_Name,uv_Con,uv_Uid,uv_StartTime,uv_EndTime,uv_State,uv_IsAllowComment,uv_AddTime ");
            builder.Append(" FROM dorbefen_UsersVoting ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            // An order by is always appended, so filedOrder must name a column, such as
            // "uv_AddTime desc".
            builder.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// Counts with the same strWhere rules as GetList and reports a null scalar as 0.
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) FROM dorbefen_UsersVoting ");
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
        /// Numbers the filtered rows from 1 in the chosen order and returns those from startIndex
        /// through endIndex inclusive. Page 4 of size 10 is startIndex 31 and endIndex 40. The rows
        /// also carry a Row column.
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("SELECT * FROM ( ");
            builder.Append(" SELECT ROW_NUMBER() OVER (");
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                // The T. alias is added before orderby, so "uv_EndTime desc" becomes order by
                // T.uv_EndTime desc.
                builder.Append("order by T." + orderby);
            }
            else
            {
                // The default paging order is by uv_ID, highest first, because this table has no
                // Id column.
                builder.Append("order by T.uv_ID desc");
            }
            builder.Append(")AS Row, T.*  from dorbefen_UsersVoting T ");
            // Filtering inside the derived table numbers only the matching rows, so the range
            // refers to positions among those rows.
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                builder.Append(" WHERE " + strWhere);
            }
            builder.Append(" ) TT");
            // BETWEEN includes both bounds, so startIndex 1 and endIndex 1 return only the first
            // row.
            builder.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(builder.ToString());
        }
    }
}
