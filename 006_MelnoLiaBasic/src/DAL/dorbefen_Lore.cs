/*
 * Persists rows of dorbefen_Lore, keyed by lor_ID, as MelnoLia.Data.Model.dorbefen_Lore objects:
 * three VarChar text columns plus lor_AddTime. All database work goes through DbHelperSQL. The
 * single-row methods pass typed SqlParameters, while GetList, GetRecordCount, GetListByPage and
 * DeleteList build statements from caller-supplied SQL text. GetModel and any caller with a
 * DataSet row rely on DataRowToModel for the conversion. The class has no fields, so no call
 * depends on another having run first.
 */
namespace MelnoLia.Basic.DAL
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;
    using MelnoLia.Data.Model;
    using MelnoLia.Utility;

    public class dorbefen_Lore
    {
        public dorbefen_Lore()
        {
        }

        public int GetMaxId()
        {
            // Returns whatever DbHelperSQL.GetMaxID computes for lor_ID. Add ignores it and lets
            // the table assign keys.
            return DbHelperSQL.GetMaxID("lor_ID", "dorbefen_Lore");
        }

        public bool Exists(int lor_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) from dorbefen_Lore");
            builder.Append(" where lor_ID=@lor_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@lor_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = lor_ID;
            // DbHelperSQL.Exists receives the count(1) statement for this lor_ID and turns its
            // result into the returned bool.
            return DbHelperSQL.Exists(builder.ToString(), parameterValues);
        }

        public int Add(MelnoLia.Data.Model.dorbefen_Lore model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into dorbefen_Lore(");
            builder.Append("lor_Con,lor_Url,lor_TarGet,lor_AddTime)");
            builder.Append(" values (");
            builder.Append("@lor_Con,@lor_Url,@lor_TarGet,@lor_AddTime)");
            // lor_ID is not inserted, so the table assigns it. The trailing select @@IDENTITY in
            // the same batch returns that value.
            builder.Append(";select @@IDENTITY");
            // lor_Con, lor_Url and lor_TarGet are each declared VarChar 4000, so strings beyond
            // 4000 characters are truncated on the way to the server.
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@lor_Con", SqlDbType.VarChar, 4000),
                new SqlParameter("@lor_Url", SqlDbType.VarChar, 4000),
                new SqlParameter("@lor_TarGet", SqlDbType.VarChar, 4000),
                new SqlParameter("@lor_AddTime", SqlDbType.DateTime)
            };
            parameterValues[0].Value = model.lor_Con;
            parameterValues[1].Value = model.lor_Url;
            parameterValues[2].Value = model.lor_TarGet;
            parameterValues[3].Value = model.lor_AddTime;
            object single = DbHelperSQL.GetSingle(builder.ToString(), parameterValues);
            // A null result maps to 0. Otherwise a decimal identity such as 8 converts to int 8.
            if (single == null)
            {
                return 0;
            }
            return Convert.ToInt32(single);
        }

        public bool Update(MelnoLia.Data.Model.dorbefen_Lore model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update dorbefen_Lore set ");
            builder.Append("lor_Con=@lor_Con,");
            builder.Append("lor_Url=@lor_Url,");
            builder.Append("lor_TarGet=@lor_TarGet,");
            builder.Append("lor_AddTime=@lor_AddTime");
            builder.Append(" where lor_ID=@lor_ID");
            // lor_ID is the fifth parameter and drives the where clause. Every other column,
            // lor_AddTime included, is overwritten with the model's values.
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@lor_Con", SqlDbType.VarChar, 4000),
                new SqlParameter("@lor_Url", SqlDbType.VarChar, 4000),
                new SqlParameter("@lor_TarGet", SqlDbType.VarChar, 4000),
                new SqlParameter("@lor_AddTime", SqlDbType.DateTime),
                new SqlParameter("@lor_ID", SqlDbType.Int, 4)
            };
            parameterValues[0].Value = model.lor_Con;
            parameterValues[1].Value = model.lor_Url;
            parameterValues[2].Value = model.lor_TarGet;
            parameterValues[3].Value = model.lor_AddTime;
            parameterValues[4].Value = model.lor_ID;
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            // Returns true only when ExecuteSql returns a positive number.
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        public bool Delete(int lor_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from dorbefen_Lore ");
            builder.Append(" where lor_ID=@lor_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@lor_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = lor_ID;
            // Uses the same success rule as Update: only a positive ExecuteSql result gives true.
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// lor_IDlist is a comma-separated id list or a sub-query that selects ids; it is spliced into the SQL as given.
        /// </summary>
        public bool DeleteList(string lor_IDlist)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from dorbefen_Lore ");
            // lor_IDlist "4,6" yields where lor_ID in (4,6). An empty list gives in (), which the
            // server rejects as invalid syntax.
            builder.Append(" where lor_ID in (" + lor_IDlist + ")  ");
            int num = DbHelperSQL.ExecuteSql(builder.ToString());
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        public MelnoLia.Data.Model.dorbefen_Lore GetModel(int lor_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select  top 1 lor_ID,lor_Con,lor_Url,lor_TarGet,lor_AddTime from dorbefen_Lore ");
            builder.Append(" where lor_ID=@lor_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@lor_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = lor_ID;
            DataSet dataSet = DbHelperSQL.Query(builder.ToString(), parameterValues);
            // top 1 and the key filter leave at most one row. Without a row the method returns
            // null.
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(dataSet.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Always returns a new model, and a null row leaves it at default values. The row must
        /// contain lor_ID, lor_Con, lor_Url, lor_TarGet and lor_AddTime, since a missing name
        /// throws ArgumentException.
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_Lore DataRowToModel(DataRow row)
        {
            MelnoLia.Data.Model.dorbefen_Lore model = new MelnoLia.Data.Model.dorbefen_Lore();
            if (row != null)
            {
                // Database NULLs appear as DBNull.Value, whose ToString() is "". The empty check
                // therefore keeps int.Parse away from a NULL lor_ID.
                if ((row["lor_ID"] != null) && (row["lor_ID"].ToString() != ""))
                {
                    model.lor_ID = int.Parse(row["lor_ID"].ToString());
                }
                if (row["lor_Con"] != null)
                {
                    model.lor_Con = row["lor_Con"].ToString();
                }
                if (row["lor_Url"] != null)
                {
                    model.lor_Url = row["lor_Url"].ToString();
                }
                // The text columns lack the empty check, so a NULL lor_TarGet, like lor_Con or
                // lor_Url, becomes "".
                if (row["lor_TarGet"] != null)
                {
                    model.lor_TarGet = row["lor_TarGet"].ToString();
                }
                if ((row["lor_AddTime"] != null) && (row["lor_AddTime"].ToString() != ""))
                {
                    // The date round-trips through text in the current culture, which drops
                    // fractional seconds.
                    model.lor_AddTime = DateTime.Parse(row["lor_AddTime"].ToString());
                }
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select lor_ID,lor_Con,lor_Url,lor_TarGet,lor_AddTime ");
            builder.Append(" FROM dorbefen_Lore ");
            // Pass "" for every row. A null strWhere throws on Trim, and the text is used as the
            // where predicate unchanged.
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
                // Top 0 or below means no limit, while Top 3 returns at most three rows.
                builder.Append(" top " + Top.ToString());
            }
            builder.Append(" lor_ID,lor_Con,lor_Url,lor_TarGet,lor_AddTime ");
            builder.Append(" FROM dorbefen_Lore ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            // filedOrder follows order by unconditionally, so it must be nonblank, for example
            // "lor_AddTime desc".
            builder.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(builder.ToString());
        }

        public int GetRecordCount(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) FROM dorbefen_Lore ");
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

        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("SELECT * FROM ( ");
            builder.Append(" SELECT ROW_NUMBER() OVER (");
            // A nonblank orderby is prefixed with T., so "lor_Url asc" becomes order by T.lor_Url
            // asc. Otherwise the rows are numbered from the highest lor_ID down.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                builder.Append("order by T." + orderby);
            }
            else
            {
                builder.Append("order by T.lor_ID desc");
            }
            builder.Append(")AS Row, T.*  from dorbefen_Lore T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                // The where sits inside the subquery, so the row numbers count only the rows it
                // keeps.
                builder.Append(" WHERE " + strWhere);
            }
            builder.Append(" ) TT");
            // between is inclusive. startIndex 11 and endIndex 20 return the second page of ten,
            // each row with an added Row column.
            builder.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(builder.ToString());
        }
    }
}
