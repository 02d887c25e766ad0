/*
 * Reads and writes advertisement rows in the dorbefen_Ads table on SQL Server through DbHelperSQL.
 * Exists, Add, Update, Delete and GetModel bind their values as SqlParameters, while list, count
 * and paging queries append caller-supplied where and order text. Each row read becomes a model
 * through DataRowToModel, which also serves callers mapping GetList results. No state is kept
 * between calls.
 */
namespace MelnoLia.Basic.DAL
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;
    using MelnoLia.Data.Model;
    using MelnoLia.Utility;

    public class dorbefen_Ads
    {
        public dorbefen_Ads()
        {
        }

        /// <summary>
        /// Passes the key column and table name to the shared helper; the result is whatever
        /// DbHelperSQL.GetMaxID computes for ads_ID.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("ads_ID", "dorbefen_Ads");
        }

        public bool Exists(int ads_ID)
        {
            StringBuilder builder = new StringBuilder();
            // count(1) returns one number, and DbHelperSQL.Exists turns it into the presence flag
            // for the id.
            builder.Append("select count(1) from dorbefen_Ads");
            builder.Append(" where ads_ID=@ads_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@ads_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = ads_ID;
            return DbHelperSQL.Exists(builder.ToString(), parameterValues);
        }

        /// <summary>
        /// Inserts one advertisement with its thirteen non-key columns and returns the new ads_ID.
        /// ads_ID is left to the database.
        /// </summary>
        public int Add(MelnoLia.Data.Model.dorbefen_Ads model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into dorbefen_Ads(");
            builder.Append("ads_Name,ads_Type,ads_Blank,ads_Click,ads_View,ads_Con,ads_ResUrl,ads_Href,ads_Text,ads_TextStyle,ads_StartTime,ads_EndTime,ads_AddTime)");
            builder.Append(" values (");
            builder.Append("@ads_Name,@ads_Type,@ads_Blank,@ads_Click,@ads_View,@ads_Con,@ads_ResUrl,@ads_Href,@ads_Text,@ads_TextStyle,@ads_StartTime,@ads_EndTime,@ads_AddTime)");
            // Sharing the batch with the insert makes the scalar read back the identity just
            // generated in this session.
            builder.Append(";select @@IDENTITY");
            // The order here fixes indexes 0 to 12 used below, from @ads_Name at 0 to @ads_AddTime
            // at 12. The column list, values list, this array and the assignments must change
            // together.
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@ads_Name", SqlDbType.VarChar, 4000),
                new SqlParameter("@ads_Type", SqlDbType.Int, 4),
                new SqlParameter("@ads_Blank", SqlDbType.VarChar, 4000),
                new SqlParameter("@ads_Click", SqlDbType.Int, 4),
                new SqlParameter("@ads_View", SqlDbType.Int, 4),
                new SqlParameter("@ads_Con", SqlDbType.VarChar, 4000),
                new SqlParameter("@ads_ResUrl", SqlDbType.VarChar, 4000),
                new SqlParameter("@ads_Href", SqlDbType.VarChar, 4000),
                new SqlParameter("@ads_Text", SqlDbType.VarChar, 4000),
                new SqlParameter("@ads_TextStyle", SqlDbType.VarChar, 4000),
                new SqlParameter("@ads_StartTime", SqlDbType.DateTime),
                new SqlParameter("@ads_EndTime", SqlDbType.DateTime),
                new SqlParameter("@ads_AddTime", SqlDbType.DateTime)
            };
            parameterValues[0].Value = model.ads_Name;
            // ads_Type, ads_Click and ads_View go in as Int values; the click and view counts
            // start from whatever the model holds.
            parameterValues[1].Value = model.ads_Type;
            parameterValues[2].Value = model.ads_Blank;
            parameterValues[3].Value = model.ads_Click;
            parameterValues[4].Value = model.ads_View;
            parameterValues[5].Value = model.ads_Con;
            parameterValues[6].Value = model.ads_ResUrl;
            parameterValues[7].Value = model.ads_Href;
            parameterValues[8].Value = model.ads_Text;
            parameterValues[9].Value = model.ads_TextStyle;
            // The start, end and add times are sent as DateTime parameters exactly as the model
            // holds them.
            parameterValues[10].Value = model.ads_StartTime;
            parameterValues[11].Value = model.ads_EndTime;
            parameterValues[12].Value = model.ads_AddTime;
            object single = DbHelperSQL.GetSingle(builder.ToString(), parameterValues);
            // A null scalar becomes 0, so 0 means no identity came back.
            if (single == null)
            {
                return 0;
            }
            return Convert.ToInt32(single);
        }

        /// <summary>
        /// Rewrites all thirteen non-key columns of the row with the matching ads_ID. This includes
        /// ads_Click and ads_View, so an update built from an older copy of the model sets those
        /// counts back to that copy's values. Returns true when at least one row changed, false for
        /// an unknown id.
        /// </summary>
        public bool Update(MelnoLia.Data.Model.dorbefen_Ads model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update dorbefen_Ads set ");
            builder.Append("ads_Name=@ads_Name,");
            builder.Append("ads_Type=@ads_Type,");
            builder.Append("ads_Blank=@ads_Blank,");
            builder.Append("ads_Click=@ads_Click,");
            builder.Append("ads_View=@ads_View,");
            builder.Append("ads_Con=@ads_Con,");
            builder.Append("ads_ResUrl=@ads_ResUrl,");
            builder.Append("ads_Href=@ads_Href,");
            builder.Append("ads_Text=@ads_Text,");
            builder.Append("ads_TextStyle=@ads_TextStyle,");
            builder.Append("ads_StartTime=@ads_StartTime,");
            builder.Append("ads_EndTime=@ads_EndTime,");
            builder.Append("ads_AddTime=@ads_AddTime");
            builder.Append(" where ads_ID=@ads_ID");
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@ads_Name", SqlDbType.VarChar, 4000),
                new SqlParameter("@ads_Type", SqlDbType.Int, 4),
                new SqlParameter("@ads_Blank", SqlDbType.VarChar, 4000),
                new SqlParameter("@ads_Click", SqlDbType.Int, 4),
                new SqlParameter("@ads_View", SqlDbType.Int, 4),
                new SqlParameter("@ads_Con", SqlDbType.VarChar, 4000),
                new SqlParameter("@ads_ResUrl", SqlDbType.VarChar, 4000),
                new SqlParameter("@ads_Href", SqlDbType.VarChar, 4000),
                new SqlParameter("@ads_Text", SqlDbType.VarChar, 4000),
                new SqlParameter("@ads_TextStyle", SqlDbType.VarChar, 4000),
                new SqlParameter("@ads_StartTime", SqlDbType.DateTime),
                new SqlParameter("@ads_EndTime", SqlDbType.DateTime),
                new SqlParameter("@ads_AddTime", SqlDbType.DateTime),
                new SqlParameter("@ads_ID", SqlDbType.Int, 4)
            };
            parameterValues[0].Value = model.ads_Name;
            parameterValues[1].Value = model.ads_Type;
            parameterValues[2].Value = model.ads_Blank;
            parameterValues[3].Value = model.ads_Click;
            parameterValues[4].Value = model.ads_View;
            parameterValues[5].Value = model.ads_Con;
            parameterValues[6].Value = model.ads_ResUrl;
            parameterValues[7].Value = model.ads_Href;
            parameterValues[8].Value = model.ads_Text;
            parameterValues[9].Value = model.ads_TextStyle;
            parameterValues[10].Value = model.ads_StartTime;
            parameterValues[11].Value = model.ads_EndTime;
            parameterValues[12].Value = model.ads_AddTime;
            // ads_ID is bound last and used only in the where clause; it is never itself changed.
            parameterValues[13].Value = model.ads_ID;
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Removes the advertisement with the given ads_ID; returns true when a row was removed and
        /// false when nothing matched.
        /// </summary>
        public bool Delete(int ads_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from dorbefen_Ads ");
            builder.Append(" where ads_ID=@ads_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@ads_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = ads_ID;
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// ads_IDlist is a comma-separated id list or a sub-query that selects ids; it is spliced into the SQL as given.
        /// </summary>
        public bool DeleteList(string ads_IDlist)
        {
            // Example: "4,7" builds delete from dorbefen_Ads where ads_ID in (4,7). An empty list
            // leaves "in ()", which is not valid T-SQL, so at least one id must be given.
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from dorbefen_Ads ");
            builder.Append(" where ads_ID in (" + ads_IDlist + ")  ");
            int num = DbHelperSQL.ExecuteSql(builder.ToString());
            // True when any row was deleted, even if some listed ids matched nothing.
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Loads one advertisement by id with a parameterised query, mapped through DataRowToModel.
        /// Returns null when the id matches no row.
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_Ads GetModel(int ads_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select  top 1 ads_ID,ads_Name,ads_Type,ads_Blank,ads_Click,ads_View,ads_Con,ads_ResUrl,ads_Href,ads_Text,ads_TextStyle,ads_StartTime,ads_EndTime,ads_AddTime from dorbefen_Ads ");
            builder.Append(" where ads_ID=@ads_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@ads_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = ads_ID;
            DataSet dataSet = DbHelperSQL.Query(builder.ToString(), parameterValues);
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(dataSet.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Maps a row holding all fourteen ads_ columns, as GetModel and GetList select them.
        /// Indexing a column the row lacks throws, so rows from narrower queries cannot be used. A
        /// null row gives a model with only default values.
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_Ads DataRowToModel(DataRow row)
        {
            MelnoLia.Data.Model.dorbefen_Ads model = new MelnoLia.Data.Model.dorbefen_Ads();
            if (row != null)
            {
                // DBNull turns into an empty string under ToString(), so the empty check is what
                // skips NULLs; the null comparison alone never does.
                if ((row["ads_ID"] != null) && (row["ads_ID"].ToString() != ""))
                {
                    model.ads_ID = int.Parse(row["ads_ID"].ToString());
                }
                // String columns are copied without an empty check, so NULL text becomes an empty
                // string.
                if (row["ads_Name"] != null)
                {
                    model.ads_Name = row["ads_Name"].ToString();
                }
                // Numeric columns use the empty check so that a NULL leaves the model default
                // instead of passing an empty string to int.Parse.
                if ((row["ads_Type"] != null) && (row["ads_Type"].ToString() != ""))
                {
                    model.ads_Type = int.Parse(row["ads_Type"].ToString());
                }
                if (row["ads_Blank"] != null)
                {
                    model.ads_Blank = row["ads_Blank"].ToString();
                }
                if ((row["ads_Click"] != null) && (row["ads_Click"].ToString() != ""))
                {
                    model.ads_Click = int.Parse(row["ads_Click"].ToString());
                }
                if ((row["ads_View"] != null) && (row["ads_View"].ToString() != ""))
                {
                    model.ads_View = int.Parse(row["ads_View"].ToString());
                }
                if (row["ads_Con"] != null)
                {
                    model.ads_Con = row["ads_Con"].ToString();
                }
                if (row["ads_ResUrl"] != null)
                {
                    model.ads_ResUrl = row["ads_ResUrl"].ToString();
                }
                if (row["ads_Href"] != null)
                {
                    model.ads_Href = row["ads_Href"].ToString();
                }
                if (row["ads_Text"] != null)
                {
                    model.ads_Text = row["ads_Text"].ToString();
                }
                if (row["ads_TextStyle"] != null)
                {
                    model.ads_TextStyle = row["ads_TextStyle"].ToString();
                }
                // Each date is read back by formatting it to text and parsing it again, both under
                // the current culture; a NULL leaves the model default.
                if ((row["ads_StartTime"] != null) && (row["ads_StartTime"].ToString() != ""))
                {
                    model.ads_StartTime = DateTime.Parse(row["ads_StartTime"].ToString());
                }
                if ((row["ads_EndTime"] != null) && (row["ads_EndTime"].ToString() != ""))
                {
                    model.ads_EndTime = DateTime.Parse(row["ads_EndTime"].ToString());
                }
                if ((row["ads_AddTime"] != null) && (row["ads_AddTime"].ToString() != ""))
                {
                    model.ads_AddTime = DateTime.Parse(row["ads_AddTime"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Returns all fourteen columns for rows matching strWhere, added after " where " as raw
        /// SQL text, e.g. "ads_Type=1". A blank clause returns every row, and null throws at
        /// Trim().
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select ads_ID,ads_Name,ads_Type,ads_Blank,ads_Click,ads_View,ads_Con,ads_ResUrl,ads_Href,ads_Text,ads_TextStyle,ads_StartTime,ads_EndTime,ads_AddTime ");
            builder.Append(" FROM dorbefen_Ads ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// A Top of 0 or less drops the TOP clause, meaning no limit. filedOrder is always added
        /// after " order by ", so it must be a valid expression such as "ads_AddTime desc".
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select ");
            if (Top > 0)
            {
                builder.Append(" top " + Top.ToString());
            }
            builder.Append(" ads_ID,ads_Name,ads_Type,ads_Blank,ads_Click,ads_View,ads_Con,ads_ResUrl,ads_Href,ads_Text,ads_TextStyle,ads_StartTime,ads_EndTime,ads_AddTime ");
            builder.Append(" FROM dorbefen_Ads ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            builder.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// Counts rows matching strWhere with the same blank-clause rule as GetList; a null scalar
        /// is reported as 0.
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) FROM dorbefen_Ads ");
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
        /// Numbers the matching rows from 1 with ROW_NUMBER() and keeps numbers from startIndex to
        /// endIndex inclusive. Example: the second page at 20 ads a page needs startIndex 21 and
        /// endIndex 40.
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("SELECT * FROM ( ");
            builder.Append(" SELECT ROW_NUMBER() OVER (");
            // Only the first column in orderby gets the "T." prefix: "ads_Click desc" becomes
            // "order by T.ads_Click desc". A blank orderby falls back to highest ads_ID first.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                builder.Append("order by T." + orderby);
            }
            else
            {
                builder.Append("order by T.ads_ID desc");
            }
            // T.* brings every table column after the Row number, so each result row has one extra
            // column beyond the table's own.
            builder.Append(")AS Row, T.*  from dorbefen_Ads T ");
            // The filter is applied inside the subquery, so numbering runs over matching rows only
            // and pages never contain gaps from filtered rows.
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                builder.Append(" WHERE " + strWhere);
            }
            builder.Append(" ) TT");
            // Both bounds are written into the text as integers; a startIndex greater than
            // endIndex returns no rows.
            builder.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(builder.ToString());
        }
    }
}
