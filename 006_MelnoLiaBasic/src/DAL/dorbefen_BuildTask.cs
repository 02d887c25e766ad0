/*
 * Reads and writes rows of the dorbefen_BuildTask table through the static DbHelperSQL helper.
 * Single-row operations (exists, insert, update, delete and fetch by key) pass their values as
 * typed SqlParameter objects. The list, count, page and bulk-delete methods append caller-supplied
 * text straight into the statement. GetModel turns its row into a model object through
 * DataRowToModel, which needs every selected column to be present in the row. The class keeps no
 * state, so instances can be created freely and the methods called in any order.
 */
namespace MelnoLia.Basic.DAL
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;
    using MelnoLia.Data.Model;
    using MelnoLia.Utility;

    public class dorbefen_BuildTask
    {
        public dorbefen_BuildTask()
        {
        }

        /// <summary>
        /// Passes the key column and the table name to DbHelperSQL.GetMaxID. Nothing in this class
        /// reserves the returned value; Add lets the database assign bt_ID and reports that value
        /// instead.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("bt_ID", "dorbefen_BuildTask");
        }

        public bool Exists(int bt_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) from dorbefen_BuildTask");
            builder.Append(" where bt_ID=@bt_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@bt_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = bt_ID;
            // The query counts rows with the given key, and DbHelperSQL.Exists turns that count
            // into the boolean result.
            return DbHelperSQL.Exists(builder.ToString(), parameterValues);
        }

        public int Add(MelnoLia.Data.Model.dorbefen_BuildTask model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into dorbefen_BuildTask(");
            builder.Append("bt_Gid,bt_Body,bt_Body_Id,bt_Body_Act,bt_State,bt_Refer,bt_AddTime,bt_FulTime)");
            builder.Append(" values (");
            builder.Append("@bt_Gid,@bt_Body,@bt_Body_Id,@bt_Body_Act,@bt_State,@bt_Refer,@bt_AddTime,@bt_FulTime)");
            // Sending this in the same batch as the insert returns the identity value the database
            // just gave bt_ID, so the caller gets the new key without a second round trip.
            builder.Append(";select @@IDENTITY");
            // Values are assigned below by array index, so the order here must match those
            // assignments. Inserting a parameter in the middle would shift every later value onto
            // the wrong parameter.
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@bt_Gid", SqlDbType.VarChar, 4000),
                new SqlParameter("@bt_Body", SqlDbType.VarChar, 4000),
                new SqlParameter("@bt_Body_Id", SqlDbType.Int, 4),
                new SqlParameter("@bt_Body_Act", SqlDbType.VarChar, 4000),
                new SqlParameter("@bt_State", SqlDbType.Int, 4),
                new SqlParameter("@bt_Refer", SqlDbType.VarChar, 4000),
                new SqlParameter("@bt_AddTime", SqlDbType.DateTime),
                new SqlParameter("@bt_FulTime", SqlDbType.DateTime)
            };
            parameterValues[0].Value = model.bt_Gid;
            parameterValues[1].Value = model.bt_Body;
            parameterValues[2].Value = model.bt_Body_Id;
            parameterValues[3].Value = model.bt_Body_Act;
            parameterValues[4].Value = model.bt_State;
            parameterValues[5].Value = model.bt_Refer;
            parameterValues[6].Value = model.bt_AddTime;
            parameterValues[7].Value = model.bt_FulTime;
            object single = DbHelperSQL.GetSingle(builder.ToString(), parameterValues);
            // A null scalar gives 0, which callers can treat as a failed insert. Otherwise the
            // numeric @@IDENTITY result is converted to int.
            if (single == null)
            {
                return 0;
            }
            return Convert.ToInt32(single);
        }

        /// <summary>
        /// Overwrites every column of the row whose bt_ID matches the model's, so the model should
        /// be fully populated, for example loaded with GetModel and then edited. Returns true when
        /// ExecuteSql reports a positive count, and false when no row has that key.
        /// </summary>
        public bool Update(MelnoLia.Data.Model.dorbefen_BuildTask model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update dorbefen_BuildTask set ");
            builder.Append("bt_Gid=@bt_Gid,");
            builder.Append("bt_Body=@bt_Body,");
            builder.Append("bt_Body_Id=@bt_Body_Id,");
            builder.Append("bt_Body_Act=@bt_Body_Act,");
            builder.Append("bt_State=@bt_State,");
            builder.Append("bt_Refer=@bt_Refer,");
            builder.Append("bt_AddTime=@bt_AddTime,");
            builder.Append("bt_FulTime=@bt_FulTime");
            builder.Append(" where bt_ID=@bt_ID");
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@bt_Gid", SqlDbType.VarChar, 4000),
                new SqlParameter("@bt_Body", SqlDbType.VarChar, 4000),
                new SqlParameter("@bt_Body_Id", SqlDbType.Int, 4),
                new SqlParameter("@bt_Body_Act", SqlDbType.VarChar, 4000),
                new SqlParameter("@bt_State", SqlDbType.Int, 4),
                new SqlParameter("@bt_Refer", SqlDbType.VarChar, 4000),
                new SqlParameter("@bt_AddTime", SqlDbType.DateTime),
                new SqlParameter("@bt_FulTime", SqlDbType.DateTime),
                new SqlParameter("@bt_ID", SqlDbType.Int, 4)
            };
            parameterValues[0].Value = model.bt_Gid;
            parameterValues[1].Value = model.bt_Body;
            parameterValues[2].Value = model.bt_Body_Id;
            parameterValues[3].Value = model.bt_Body_Act;
            parameterValues[4].Value = model.bt_State;
            parameterValues[5].Value = model.bt_Refer;
            parameterValues[6].Value = model.bt_AddTime;
            parameterValues[7].Value = model.bt_FulTime;
            // The key is bound last, at index 8, matching its place at the end of the array and in
            // the where clause.
            parameterValues[8].Value = model.bt_ID;
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        public bool Delete(int bt_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from dorbefen_BuildTask ");
            builder.Append(" where bt_ID=@bt_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@bt_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = bt_ID;
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// bt_IDlist is a comma-separated id list or a sub-query that selects ids; it is spliced into the SQL as given.
        /// </summary>
        public bool DeleteList(string bt_IDlist)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from dorbefen_BuildTask ");
            builder.Append(" where bt_ID in (" + bt_IDlist + ")  ");
            // Runs without parameters. It returns true when at least one row was removed, so a
            // list in which only some ids exist still reports true.
            int num = DbHelperSQL.ExecuteSql(builder.ToString());
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns null rather than an empty model when no row matches, so callers must check for
        /// null before using the result.
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_BuildTask GetModel(int bt_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select  top 1 bt_ID,bt_Gid,bt_Body,bt_Body_Id,bt_Body_Act,bt_State,bt_Refer,bt_AddTime,bt_FulTime from dorbefen_BuildTask ");
            builder.Append(" where bt_ID=@bt_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@bt_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = bt_ID;
            DataSet dataSet = DbHelperSQL.Query(builder.ToString(), parameterValues);
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(dataSet.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// DataRow's indexer gives DBNull.Value for a database NULL and throws for an absent
        /// column, so the row must carry all nine columns. DBNull.ToString() is "", so NULL text
        /// fields come back as "", while NULL numbers and dates fail the != "" test and keep the
        /// model's initial values. A null row yields an unfilled model, not null.
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_BuildTask DataRowToModel(DataRow row)
        {
            MelnoLia.Data.Model.dorbefen_BuildTask model = new MelnoLia.Data.Model.dorbefen_BuildTask();
            if (row != null)
            {
                if ((row["bt_ID"] != null) && (row["bt_ID"].ToString() != ""))
                {
                    model.bt_ID = int.Parse(row["bt_ID"].ToString());
                }
                if (row["bt_Gid"] != null)
                {
                    model.bt_Gid = row["bt_Gid"].ToString();
                }
                if (row["bt_Body"] != null)
                {
                    model.bt_Body = row["bt_Body"].ToString();
                }
                if ((row["bt_Body_Id"] != null) && (row["bt_Body_Id"].ToString() != ""))
                {
                    model.bt_Body_Id = int.Parse(row["bt_Body_Id"].ToString());
                }
                if (row["bt_Body_Act"] != null)
                {
                    model.bt_Body_Act = row["bt_Body_Act"].ToString();
                }
                if ((row["bt_State"] != null) && (row["bt_State"].ToString() != ""))
                {
                    model.bt_State = int.Parse(row["bt_State"].ToString());
                }
                if (row["bt_Refer"] != null)
                {
                    model.bt_Refer = row["bt_Refer"].ToString();
                }
                if ((row["bt_AddTime"] != null) && (row["bt_AddTime"].ToString() != ""))
                {
                    // The date is formatted to text and parsed back, both with the current
                    // culture, so the round trip relies on that culture reading its own format.
                    model.bt_AddTime = DateTime.Parse(row["bt_AddTime"].ToString());
                }
                if ((row["bt_FulTime"] != null) && (row["bt_FulTime"].ToString() != ""))
                {
                    model.bt_FulTime = DateTime.Parse(row["bt_FulTime"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// strWhere must not be null, since Trim is called on it. Blank text leaves out the where
        /// clause and returns every row; for example, "bt_State=1" filters to rows in that state.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bt_ID,bt_Gid,bt_Body,bt_Body_Id,bt_Body_Act,bt_State,bt_Refer,bt_AddTime,bt_FulTime ");
            builder.Append(" FROM dorbefen_BuildTask ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// A Top of 0 or less leaves out the top clause, so Top 0 returns all matching rows rather
        /// than none. The order by clause is always added, so filedOrder must name at least one
        /// column, for example "bt_ID desc".
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select ");
            if (Top > 0)
            {
                builder.Append(" top " + Top.ToString());
            }
            builder.Append(" bt_ID,bt_Gid,bt_Body,bt_Body_Id,bt_Body_Act,bt_State,bt_Refer,bt_AddTime,bt_FulTime ");
            builder.Append(" FROM dorbefen_BuildTask ");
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
            builder.Append("select count(1) FROM dorbefen_BuildTask ");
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
        /// Numbers the filtered rows from 1 with ROW_NUMBER and keeps those numbered startIndex
        /// through endIndex inclusive. For example, page 2 at 10 rows per page is 11 to 20. Each
        /// returned row carries an extra Row column. Neither orderby nor strWhere may be null,
        /// because Trim is called on both.
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("SELECT * FROM ( ");
            builder.Append(" SELECT ROW_NUMBER() OVER (");
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                // The T. prefix is added once, so only the first column name is qualified:
                // "bt_AddTime desc, bt_ID" becomes "order by T.bt_AddTime desc, bt_ID". A blank
                // orderby falls back to the highest id first.
                builder.Append("order by T." + orderby);
            }
            else
            {
                builder.Append("order by T.bt_ID desc");
            }
            builder.Append(")AS Row, T.*  from dorbefen_BuildTask T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                builder.Append(" WHERE " + strWhere);
            }
            builder.Append(" ) TT");
            builder.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(builder.ToString());
        }
    }
}
