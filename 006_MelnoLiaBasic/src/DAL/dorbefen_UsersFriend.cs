/*
 * Provides create, read, update and delete access to the dorbefen_UsersFriend table, whose rows
 * link uf_Uid to uf_Friend_Uid with a state and a time. The single-row methods key on uf_ID and
 * bind their values as SqlParameters. The list, count and paging methods splice caller text into
 * the statement. GetModel converts its row with DataRowToModel, which reads exactly the columns
 * the selects return, and paging and counting accept the same filter.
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
    /// Has no fields. State lives only in the database, reached through the static DbHelperSQL.
    /// </summary>
    public class dorbefen_UsersFriend
    {
        public dorbefen_UsersFriend()
        {
        }

        /// <summary>
        /// Delegates to DbHelperSQL.GetMaxID with this table's key column and name. Add lets the
        /// database assign uf_ID instead.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("uf_ID", "dorbefen_UsersFriend");
        }

        /// <summary>
        /// Counts rows whose key equals uf_ID and leaves DbHelperSQL.Exists to turn the count into
        /// true or false.
        /// </summary>
        public bool Exists(int uf_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) from dorbefen_UsersFriend");
            builder.Append(" where uf_ID=@uf_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@uf_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = uf_ID;
            return DbHelperSQL.Exists(builder.ToString(), parameterValues);
        }

        public int Add(MelnoLia.Data.Model.dorbefen_UsersFriend model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into dorbefen_UsersFriend(");
            builder.Append("uf_Friend_Uid,uf_Uid,uf_Friend_Cid,uf_State,uf_AddTime)");
            builder.Append(" values (");
            builder.Append("@uf_Friend_Uid,@uf_Uid,@uf_Friend_Cid,@uf_State,@uf_AddTime)");
            builder.Append(";select @@IDENTITY");
            // Parameter order must match the positional Value assignments that follow.
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@uf_Friend_Uid", SqlDbType.Int, 4),
                new SqlParameter("@uf_Uid", SqlDbType.Int, 4),
                new SqlParameter("@uf_Friend_Cid", SqlDbType.Int, 4),
                new SqlParameter("@uf_State", SqlDbType.Int, 4),
                new SqlParameter("@uf_AddTime", SqlDbType.DateTime)
            };
            parameterValues[0].Value = model.uf_Friend_Uid;
            parameterValues[1].Value = model.uf_Uid;
            parameterValues[2].Value = model.uf_Friend_Cid;
            parameterValues[3].Value = model.uf_State;
            parameterValues[4].Value = model.uf_AddTime;
            object single = DbHelperSQL.GetSingle(builder.ToString(), parameterValues);
            if (single == null)
            {
                return 0;
            }
            return Convert.ToInt32(single);
        }

        /// <summary>
        /// Overwrites all five data columns from the model, so unset fields are stored as defaults.
        /// It returns false when no row has model.uf_ID.
        /// </summary>
        public bool Update(MelnoLia.Data.Model.dorbefen_UsersFriend model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update dorbefen_UsersFriend set ");
            builder.Append("uf_Friend_Uid=@uf_Friend_Uid,");
            builder.Append("uf_Uid=@uf_Uid,");
            builder.Append("uf_Friend_Cid=@uf_Friend_Cid,");
            builder.Append("uf_State=@uf_State,");
            builder.Append("uf_AddTime=@uf_AddTime");
            builder.Append(" where uf_ID=@uf_ID");
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@uf_Friend_Uid", SqlDbType.Int, 4),
                new SqlParameter("@uf_Uid", SqlDbType.Int, 4),
                new SqlParameter("@uf_Friend_Cid", SqlDbType.Int, 4),
                new SqlParameter("@uf_State", SqlDbType.Int, 4),
                new SqlParameter("@uf_AddTime", SqlDbType.DateTime),
                new SqlParameter("@uf_ID", SqlDbType.Int, 4)
            };
            parameterValues[0].Value = model.uf_Friend_Uid;
            parameterValues[1].Value = model.uf_Uid;
            parameterValues[2].Value = model.uf_Friend_Cid;
            parameterValues[3].Value = model.uf_State;
            parameterValues[4].Value = model.uf_AddTime;
            // The sixth parameter is the key used in the WHERE clause, so the update never changes
            // uf_ID.
            parameterValues[5].Value = model.uf_ID;
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true only when a row with that key was removed; a missing key gives false.
        /// </summary>
        public bool Delete(int uf_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from dorbefen_UsersFriend ");
            builder.Append(" where uf_ID=@uf_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@uf_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = uf_ID;
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// uf_IDlist is a comma-separated id list or a sub-query that selects ids; it is spliced into the SQL as given.
        /// </summary>
        public bool DeleteList(string uf_IDlist)
        {
            // Returns true when the delete affected one or more rows.
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from dorbefen_UsersFriend ");
            builder.Append(" where uf_ID in (" + uf_IDlist + ")  ");
            int num = DbHelperSQL.ExecuteSql(builder.ToString());
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// top 1 with an equality test on the key yields at most one row, converted through
        /// DataRowToModel. No match returns null.
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_UsersFriend GetModel(int uf_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select  top 1 uf_ID,uf_Friend_Uid,uf_Uid,uf_Friend_Cid,uf_State,uf_AddTime from dorbefen_UsersFriend ");
            builder.Append(" where uf_ID=@uf_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@uf_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = uf_ID;
            DataSet dataSet = DbHelperSQL.Query(builder.ToString(), parameterValues);
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(dataSet.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// A null row gives a model with default fields. Every column here is numeric or a date, so
        /// a NULL value, read as "" through DBNull.Value.ToString(), leaves that field at its
        /// default instead of reaching Parse.
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_UsersFriend DataRowToModel(DataRow row)
        {
            MelnoLia.Data.Model.dorbefen_UsersFriend model = new MelnoLia.Data.Model.dorbefen_UsersFriend();
            if (row != null)
            {
                if ((row["uf_ID"] != null) && (row["uf_ID"].ToString() != ""))
                {
                    model.uf_ID = int.Parse(row["uf_ID"].ToString());
                }
                if ((row["uf_Friend_Uid"] != null) && (row["uf_Friend_Uid"].ToString() != ""))
                {
                    // Non-empty text that is not an integer makes int.Parse throw FormatException.
                    model.uf_Friend_Uid = int.Parse(row["uf_Friend_Uid"].ToString());
                }
                if ((row["uf_Uid"] != null) && (row["uf_Uid"].ToString() != ""))
                {
                    model.uf_Uid = int.Parse(row["uf_Uid"].ToString());
                }
                if ((row["uf_Friend_Cid"] != null) && (row["uf_Friend_Cid"].ToString() != ""))
                {
                    model.uf_Friend_Cid = int.Parse(row["uf_Friend_Cid"].ToString());
                }
                if ((row["uf_State"] != null) && (row["uf_State"].ToString() != ""))
                {
                    model.uf_State = int.Parse(row["uf_State"].ToString());
                }
                if ((row["uf_AddTime"] != null) && (row["uf_AddTime"].ToString() != ""))
                {
                    // The date is round-tripped as current-culture text, which keeps whole seconds
                    // only.
                    model.uf_AddTime = DateTime.Parse(row["uf_AddTime"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// strWhere is a predicate without WHERE, for example "uf_Uid=3 and uf_State=1". Blank
        /// returns all rows, and null throws on Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select uf_ID,uf_Friend_Uid,uf_Uid,uf_Friend_Cid,uf_State,uf_AddTime ");
            builder.Append(" FROM dorbefen_UsersFriend ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// Top of 0 or less selects all matching rows. filedOrder is appended unconditionally after
        /// " order by ", so it must name at least one column. For example, Top 10 with "uf_AddTime
        /// desc" returns the ten most recent matches.
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select ");
            if (Top > 0)
            {
                builder.Append(" top " + Top.ToString());
            }
            builder.Append(" uf_ID,uf_Friend_Uid,uf_Uid,uf_Friend_Cid,uf_State,uf_AddTime ");
            builder.Append(" FROM dorbefen_UsersFriend ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            builder.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// Counts rows that match the same kind of filter. A null scalar becomes 0.
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) FROM dorbefen_UsersFriend ");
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
        /// Numbers the filtered rows from 1 in the given order and returns numbers startIndex
        /// through endIndex, both inclusive. Pages of 20 give page 2 as rows 21 to 40.
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("SELECT * FROM ( ");
            builder.Append(" SELECT ROW_NUMBER() OVER (");
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                // Only the first term gets the "T." prefix, so orderby such as "uf_AddTime desc"
                // must begin with a column name. A null value throws on Trim.
                builder.Append("order by T." + orderby);
            }
            else
            {
                // Without an order, rows are numbered by descending uf_ID, so the highest key is
                // row 1.
                builder.Append("order by T.uf_ID desc");
            }
            // The outer SELECT * returns the extra Row column along with every table column.
            builder.Append(")AS Row, T.*  from dorbefen_UsersFriend T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                // The filter is applied before numbering, so row numbers count only matching rows
                // and agree with GetRecordCount on the same strWhere.
                builder.Append(" WHERE " + strWhere);
            }
            builder.Append(" ) TT");
            // A range that starts past the last row number returns an empty table rather than
            // failing.
            builder.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(builder.ToString());
        }
    }
}
