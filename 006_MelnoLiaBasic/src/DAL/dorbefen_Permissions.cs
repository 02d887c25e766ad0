/*
 * Stores and fetches rows of dorbefen_Permissions, keyed by per_ID and carrying per_Name,
 * per_Sign, per_Cid and per_AddTime, through DbHelperSQL. Id-based and model-based calls bind
 * their values as SqlParameters. The filtering, sorting, paging and multi-delete calls concatenate
 * the caller's SQL text directly. Results arrive as DataSets, and DataRowToModel converts any of
 * their rows into the model class.
 */
namespace MelnoLia.Basic.DAL
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;
    using MelnoLia.Data.Model;
    using MelnoLia.Utility;

    public class dorbefen_Permissions
    {
        public dorbefen_Permissions()
        {
        }

        /// <summary>
        /// Returns whatever DbHelperSQL.GetMaxID reports for per_ID in dorbefen_Permissions.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("per_ID", "dorbefen_Permissions");
        }

        /// <summary>
        /// DbHelperSQL.Exists receives the count(1) query for this id and returns its verdict.
        /// </summary>
        public bool Exists(int per_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) from dorbefen_Permissions");
            builder.Append(" where per_ID=@per_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@per_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = per_ID;
            return DbHelperSQL.Exists(builder.ToString(), parameterValues);
        }

        public int Add(MelnoLia.Data.Model.dorbefen_Permissions model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into dorbefen_Permissions(");
            builder.Append("per_Name,per_Sign,per_Cid,per_AddTime)");
            builder.Append(" values (");
            builder.Append("@per_Name,@per_Sign,@per_Cid,@per_AddTime)");
            builder.Append(";select @@IDENTITY");
            // per_Cid is the only integer value bound here; the two text columns are VarChar with
            // size 4000, and per_AddTime is DateTime.
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@per_Name", SqlDbType.VarChar, 4000),
                new SqlParameter("@per_Sign", SqlDbType.VarChar, 4000),
                new SqlParameter("@per_Cid", SqlDbType.Int, 4),
                new SqlParameter("@per_AddTime", SqlDbType.DateTime)
            };
            parameterValues[0].Value = model.per_Name;
            parameterValues[1].Value = model.per_Sign;
            parameterValues[2].Value = model.per_Cid;
            parameterValues[3].Value = model.per_AddTime;
            // A null from GetSingle is returned as 0; otherwise the numeric identity is converted
            // with Convert.ToInt32.
            object single = DbHelperSQL.GetSingle(builder.ToString(), parameterValues);
            if (single == null)
            {
                return 0;
            }
            return Convert.ToInt32(single);
        }

        /// <summary>
        /// Rewrites per_Name, per_Sign, per_Cid and per_AddTime for the row matching model.per_ID.
        /// Every field is taken from the model, so callers usually start from GetModel to keep the
        /// values they do not change.
        /// </summary>
        public bool Update(MelnoLia.Data.Model.dorbefen_Permissions model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update dorbefen_Permissions set ");
            builder.Append("per_Name=@per_Name,");
            builder.Append("per_Sign=@per_Sign,");
            builder.Append("per_Cid=@per_Cid,");
            builder.Append("per_AddTime=@per_AddTime");
            builder.Append(" where per_ID=@per_ID");
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@per_Name", SqlDbType.VarChar, 4000),
                new SqlParameter("@per_Sign", SqlDbType.VarChar, 4000),
                new SqlParameter("@per_Cid", SqlDbType.Int, 4),
                new SqlParameter("@per_AddTime", SqlDbType.DateTime),
                new SqlParameter("@per_ID", SqlDbType.Int, 4)
            };
            parameterValues[0].Value = model.per_Name;
            parameterValues[1].Value = model.per_Sign;
            parameterValues[2].Value = model.per_Cid;
            parameterValues[3].Value = model.per_AddTime;
            // The key goes last, at index 4, matching its place as the fifth parameter in the
            // array above.
            parameterValues[4].Value = model.per_ID;
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True only when ExecuteSql returns a count above zero for this id.
        /// </summary>
        public bool Delete(int per_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from dorbefen_Permissions ");
            builder.Append(" where per_ID=@per_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@per_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = per_ID;
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// per_IDlist is a comma-separated id list or a sub-query that selects ids; it is spliced into the SQL as given.
        /// </summary>
        public bool DeleteList(string per_IDlist)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from dorbefen_Permissions ");
            // "1,2" produces where per_ID in (1,2); the text is not checked or parameterised.
            builder.Append(" where per_ID in (" + per_IDlist + ")  ");
            int num = DbHelperSQL.ExecuteSql(builder.ToString());
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Loads the first matching row through DataRowToModel, or returns null when the result
        /// table has no rows.
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_Permissions GetModel(int per_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select  top 1 per_ID,per_Name,per_Sign,per_Cid,per_AddTime from dorbefen_Permissions ");
            builder.Append(" where per_ID=@per_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@per_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = per_ID;
            DataSet dataSet = DbHelperSQL.Query(builder.ToString(), parameterValues);
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(dataSet.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Each column is read by name, so the row must come from a table that has all five
        /// columns, such as one returned by GetList or GetListByPage.
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_Permissions DataRowToModel(DataRow row)
        {
            MelnoLia.Data.Model.dorbefen_Permissions model = new MelnoLia.Data.Model.dorbefen_Permissions();
            if (row != null)
            {
                if ((row["per_ID"] != null) && (row["per_ID"].ToString() != ""))
                {
                    model.per_ID = int.Parse(row["per_ID"].ToString());
                }
                if (row["per_Name"] != null)
                {
                    model.per_Name = row["per_Name"].ToString();
                }
                if (row["per_Sign"] != null)
                {
                    model.per_Sign = row["per_Sign"].ToString();
                }
                // per_Cid uses the same NULL test as per_ID: DBNull.ToString() is "", so a NULL
                // leaves the model's default instead of reaching int.Parse.
                if ((row["per_Cid"] != null) && (row["per_Cid"].ToString() != ""))
                {
                    model.per_Cid = int.Parse(row["per_Cid"].ToString());
                }
                if ((row["per_AddTime"] != null) && (row["per_AddTime"].ToString() != ""))
                {
                    model.per_AddTime = DateTime.Parse(row["per_AddTime"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// strWhere is a predicate without where, such as "per_Cid = 3". A blank value lists every
        /// permission, and a null value throws at Trim().
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select per_ID,per_Name,per_Sign,per_Cid,per_AddTime ");
            builder.Append(" FROM dorbefen_Permissions ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// Top above 0 adds top n. filedOrder always follows order by and must be a valid ordering,
        /// such as "per_Name asc".
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select ");
            if (Top > 0)
            {
                builder.Append(" top " + Top.ToString());
            }
            builder.Append(" per_ID,per_Name,per_Sign,per_Cid,per_AddTime ");
            builder.Append(" FROM dorbefen_Permissions ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            builder.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// Returns 0 when GetSingle gives null; otherwise the count is converted to int.
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) FROM dorbefen_Permissions ");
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
        /// Example: startIndex 11 and endIndex 20 return the second page of ten under the chosen
        /// order, with the filter applied before the rows are numbered.
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("SELECT * FROM ( ");
            builder.Append(" SELECT ROW_NUMBER() OVER (");
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                // A blank orderby uses T.per_ID desc; anything else is written after T. as it
                // stands.
                builder.Append("order by T." + orderby);
            }
            else
            {
                builder.Append("order by T.per_ID desc");
            }
            builder.Append(")AS Row, T.*  from dorbefen_Permissions T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                builder.Append(" WHERE " + strWhere);
            }
            builder.Append(" ) TT");
            // The Row column added by ROW_NUMBER also appears in the returned rows, next to all
            // the table's columns from T.*.
            builder.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(builder.ToString());
        }
    }
}
