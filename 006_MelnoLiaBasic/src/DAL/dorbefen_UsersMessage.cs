/*
 * Reads and writes the dorbefen_UsersMessage table, mapping each row to the model type of the same
 * name through a shared SQL helper, with no fields kept between calls. Lookups, inserts, updates
 * and deletes by ms_ID bind their values as typed SqlParameters. The filtered list, count and
 * paging queries, and the bulk delete, join raw caller text into the statement. GetModel and any
 * caller holding a DataRow share DataRowToModel for the column-to-field conversion, so a schema
 * change touches the select lists and that one method together.
 */
namespace MelnoLia.Basic.DAL
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;
    using MelnoLia.Data.Model;
    using MelnoLia.Utility;

    public class dorbefen_UsersMessage
    {
        public dorbefen_UsersMessage()
        {
        }

        /// <summary>
        /// Hands ms_ID and the table name to the helper, which decides the returned value.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("ms_ID", "dorbefen_UsersMessage");
        }

        public bool Exists(int ms_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) from dorbefen_UsersMessage");
            builder.Append(" where ms_ID=@ms_ID");
            // The id travels as a 4-byte int parameter, matching the key column.
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@ms_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = ms_ID;
            return DbHelperSQL.Exists(builder.ToString(), parameterValues);
        }

        public int Add(MelnoLia.Data.Model.dorbefen_UsersMessage model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into dorbefen_UsersMessage(");
            // ms_ID is omitted because the table supplies it; the trailing select @@IDENTITY
            // returns that new value from the same batch.
            builder.Append("ms_Con,ms_Send_Uid,ms_Post_Uid,ms_AddTime)");
            builder.Append(" values (");
            builder.Append("@ms_Con,@ms_Send_Uid,@ms_Post_Uid,@ms_AddTime)");
            builder.Append(";select @@IDENTITY");
            // Indexes 0 to 3 run ms_Con, ms_Send_Uid, ms_Post_Uid, ms_AddTime, and the Value
            // assignments below depend on exactly this order.
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@ms_Con", SqlDbType.VarChar, 4000),
                new SqlParameter("@ms_Send_Uid", SqlDbType.Int, 4),
                new SqlParameter("@ms_Post_Uid", SqlDbType.Int, 4),
                new SqlParameter("@ms_AddTime", SqlDbType.DateTime)
            };
            parameterValues[0].Value = model.ms_Con;
            parameterValues[1].Value = model.ms_Send_Uid;
            parameterValues[2].Value = model.ms_Post_Uid;
            parameterValues[3].Value = model.ms_AddTime;
            // A null from the helper gives 0; otherwise the decimal from @@IDENTITY is narrowed to
            // int.
            object single = DbHelperSQL.GetSingle(builder.ToString(), parameterValues);
            if (single == null)
            {
                return 0;
            }
            return Convert.ToInt32(single);
        }

        public bool Update(MelnoLia.Data.Model.dorbefen_UsersMessage model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update dorbefen_UsersMessage set ");
            builder.Append("ms_Con=@ms_Con,");
            builder.Append("ms_Send_Uid=@ms_Send_Uid,");
            builder.Append("ms_Post_Uid=@ms_Post_Uid,");
            builder.Append("ms_AddTime=@ms_AddTime");
            builder.Append(" where ms_ID=@ms_ID");
            // The extra @ms_ID at index 4 only selects the row, since it does not appear in the
            // set list.
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@ms_Con", SqlDbType.VarChar, 4000),
                new SqlParameter("@ms_Send_Uid", SqlDbType.Int, 4),
                new SqlParameter("@ms_Post_Uid", SqlDbType.Int, 4),
                new SqlParameter("@ms_AddTime", SqlDbType.DateTime),
                new SqlParameter("@ms_ID", SqlDbType.Int, 4)
            };
            parameterValues[0].Value = model.ms_Con;
            parameterValues[1].Value = model.ms_Send_Uid;
            parameterValues[2].Value = model.ms_Post_Uid;
            parameterValues[3].Value = model.ms_AddTime;
            parameterValues[4].Value = model.ms_ID;
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            // False means no row carried that ms_ID, so nothing was changed.
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        public bool Delete(int ms_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from dorbefen_UsersMessage ");
            builder.Append(" where ms_ID=@ms_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@ms_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = ms_ID;
            // Returns true only when a row was actually removed; repeating the delete for the same
            // id gives false.
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// ms_IDlist is a comma-separated id list or a sub-query that selects ids; it is spliced into the SQL as given.
        /// </summary>
        public bool DeleteList(string ms_IDlist)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from dorbefen_UsersMessage ");
            // "12,15" becomes "where ms_ID in (12,15)"; the result is true when at least one
            // listed row was deleted.
            builder.Append(" where ms_ID in (" + ms_IDlist + ")  ");
            int num = DbHelperSQL.ExecuteSql(builder.ToString());
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        public MelnoLia.Data.Model.dorbefen_UsersMessage GetModel(int ms_ID)
        {
            StringBuilder builder = new StringBuilder();
            // The selected columns are the ones DataRowToModel expects by name.
            builder.Append("select  top 1 ms_ID,ms_Con,ms_Send_Uid,ms_Post_Uid,ms_AddTime from dorbefen_UsersMessage ");
            builder.Append(" where ms_ID=@ms_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@ms_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = ms_ID;
            DataSet dataSet = DbHelperSQL.Query(builder.ToString(), parameterValues);
            // An empty result set is reported as null, so callers must check before using the
            // model.
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(dataSet.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// When row is null, a default model comes back rather than null.
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_UsersMessage DataRowToModel(DataRow row)
        {
            MelnoLia.Data.Model.dorbefen_UsersMessage model = new MelnoLia.Data.Model.dorbefen_UsersMessage();
            if (row != null)
            {
                // NULL columns reach the row as DBNull, whose text is empty, so the int keeps its
                // default instead of int.Parse failing on empty text.
                if ((row["ms_ID"] != null) && (row["ms_ID"].ToString() != ""))
                {
                    model.ms_ID = int.Parse(row["ms_ID"].ToString());
                }
                // ms_Con has no empty-text check, so NULL content becomes an empty string.
                if (row["ms_Con"] != null)
                {
                    model.ms_Con = row["ms_Con"].ToString();
                }
                if ((row["ms_Send_Uid"] != null) && (row["ms_Send_Uid"].ToString() != ""))
                {
                    model.ms_Send_Uid = int.Parse(row["ms_Send_Uid"].ToString());
                }
                if ((row["ms_Post_Uid"] != null) && (row["ms_Post_Uid"].ToString() != ""))
                {
                    model.ms_Post_Uid = int.Parse(row["ms_Post_Uid"].ToString());
                }
                if ((row["ms_AddTime"] != null) && (row["ms_AddTime"].ToString() != ""))
                {
                    // DateTime.Parse reads the value's text form under the current culture, the
                    // same culture ToString used to produce it.
                    model.ms_AddTime = DateTime.Parse(row["ms_AddTime"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// A null strWhere throws at Trim; an empty or blank one returns every row.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select ms_ID,ms_Con,ms_Send_Uid,ms_Post_Uid,ms_AddTime ");
            builder.Append(" FROM dorbefen_UsersMessage ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// Top of 0 or less leaves out the top clause, so all matching rows come back.
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select ");
            if (Top > 0)
            {
                builder.Append(" top " + Top.ToString());
            }
            builder.Append(" ms_ID,ms_Con,ms_Send_Uid,ms_Post_Uid,ms_AddTime ");
            builder.Append(" FROM dorbefen_UsersMessage ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            // Always appended, so filedOrder cannot be blank; "ms_AddTime desc" is a valid value.
            builder.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// Applies the same raw filter rule as GetList and returns 0 when the helper yields null.
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) FROM dorbefen_UsersMessage ");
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
        /// startIndex and endIndex are inclusive, 1-based row numbers: rows 1 to 10 give the first
        /// page of ten, 11 to 20 the second.
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("SELECT * FROM ( ");
            builder.Append(" SELECT ROW_NUMBER() OVER (");
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                // The T. prefix attaches only to the first column named; a blank orderby sorts by
                // highest ms_ID first.
                builder.Append("order by T." + orderby);
            }
            else
            {
                builder.Append("order by T.ms_ID desc");
            }
            builder.Append(")AS Row, T.*  from dorbefen_UsersMessage T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                // Filtering happens before ROW_NUMBER is assigned, so page bounds count only
                // matching rows.
                builder.Append(" WHERE " + strWhere);
            }
            builder.Append(" ) TT");
            builder.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(builder.ToString());
        }
    }
}
