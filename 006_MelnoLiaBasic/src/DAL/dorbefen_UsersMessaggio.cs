/*
 * Stores and loads dorbefen_UsersMessaggio rows through a shared SQL helper, converting each row
 * to and from the model type with the same name. The class holds no state; every method builds one
 * statement, runs it and returns a bool, an int, a DataSet or a model. Calls keyed by m_ID bind
 * typed parameters, while filter, order and id-list arguments are joined into the statement text.
 * DataRowToModel is the single place where column text becomes m_Title, m_Con, the two Uid fields,
 * m_State and m_AddTime, and GetModel relies on it.
 */
namespace MelnoLia.Basic.DAL
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;
    using MelnoLia.Data.Model;
    using MelnoLia.Utility;

    public class dorbefen_UsersMessaggio
    {
        public dorbefen_UsersMessaggio()
        {
        }

        /// <summary>
        /// Gives the helper m_ID and the table name; the calculation happens there.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("m_ID", "dorbefen_UsersMessaggio");
        }

        public bool Exists(int m_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) from dorbefen_UsersMessaggio");
            builder.Append(" where m_ID=@m_ID");
            // Bound as a 4-byte int parameter matching the key column's type.
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@m_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = m_ID;
            return DbHelperSQL.Exists(builder.ToString(), parameterValues);
        }

        public int Add(MelnoLia.Data.Model.dorbefen_UsersMessaggio model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into dorbefen_UsersMessaggio(");
            // m_ID is not inserted; the table generates it, and the select @@IDENTITY that follows
            // in the batch returns it to this method.
            builder.Append("m_Title,m_Con,m_Send_Uid,m_Post_Uid,m_State,m_AddTime)");
            builder.Append(" values (");
            builder.Append("@m_Title,@m_Con,@m_Send_Uid,@m_Post_Uid,@m_State,@m_AddTime)");
            builder.Append(";select @@IDENTITY");
            // Six parameters in a fixed order: m_Title, m_Con, m_Send_Uid, m_Post_Uid, m_State,
            // m_AddTime; the Value lines below index into this order, so a new column must shift
            // them.
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@m_Title", SqlDbType.VarChar, 4000),
                new SqlParameter("@m_Con", SqlDbType.VarChar, 4000),
                new SqlParameter("@m_Send_Uid", SqlDbType.Int, 4),
                new SqlParameter("@m_Post_Uid", SqlDbType.Int, 4),
                new SqlParameter("@m_State", SqlDbType.Int, 4),
                new SqlParameter("@m_AddTime", SqlDbType.DateTime)
            };
            parameterValues[0].Value = model.m_Title;
            parameterValues[1].Value = model.m_Con;
            parameterValues[2].Value = model.m_Send_Uid;
            parameterValues[3].Value = model.m_Post_Uid;
            parameterValues[4].Value = model.m_State;
            parameterValues[5].Value = model.m_AddTime;
            // The identity value arrives as a decimal and is narrowed to int; a null result is
            // reported as 0.
            object single = DbHelperSQL.GetSingle(builder.ToString(), parameterValues);
            if (single == null)
            {
                return 0;
            }
            return Convert.ToInt32(single);
        }

        public bool Update(MelnoLia.Data.Model.dorbefen_UsersMessaggio model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update dorbefen_UsersMessaggio set ");
            builder.Append("m_Title=@m_Title,");
            builder.Append("m_Con=@m_Con,");
            builder.Append("m_Send_Uid=@m_Send_Uid,");
            builder.Append("m_Post_Uid=@m_Post_Uid,");
            builder.Append("m_State=@m_State,");
            builder.Append("m_AddTime=@m_AddTime");
            builder.Append(" where m_ID=@m_ID");
            // @m_ID at index 6 appears only in the where clause, so an update never alters the
            // key.
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@m_Title", SqlDbType.VarChar, 4000),
                new SqlParameter("@m_Con", SqlDbType.VarChar, 4000),
                new SqlParameter("@m_Send_Uid", SqlDbType.Int, 4),
                new SqlParameter("@m_Post_Uid", SqlDbType.Int, 4),
                new SqlParameter("@m_State", SqlDbType.Int, 4),
                new SqlParameter("@m_AddTime", SqlDbType.DateTime),
                new SqlParameter("@m_ID", SqlDbType.Int, 4)
            };
            parameterValues[0].Value = model.m_Title;
            parameterValues[1].Value = model.m_Con;
            parameterValues[2].Value = model.m_Send_Uid;
            parameterValues[3].Value = model.m_Post_Uid;
            parameterValues[4].Value = model.m_State;
            parameterValues[5].Value = model.m_AddTime;
            parameterValues[6].Value = model.m_ID;
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            // True only when a row with this m_ID existed and was updated.
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        public bool Delete(int m_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from dorbefen_UsersMessaggio ");
            builder.Append(" where m_ID=@m_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@m_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = m_ID;
            // An id with no row, or a second delete of the same id, returns false.
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// m_IDlist is a comma-separated id list or a sub-query that selects ids; it is spliced into the SQL as given.
        /// </summary>
        public bool DeleteList(string m_IDlist)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from dorbefen_UsersMessaggio ");
            // "4,8" expands to "where m_ID in (4,8)", and the method reports true once any of
            // those rows is deleted.
            builder.Append(" where m_ID in (" + m_IDlist + ")  ");
            int num = DbHelperSQL.ExecuteSql(builder.ToString());
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        public MelnoLia.Data.Model.dorbefen_UsersMessaggio GetModel(int m_ID)
        {
            StringBuilder builder = new StringBuilder();
            // These column names must match the ones DataRowToModel reads.
            builder.Append("select  top 1 m_ID,m_Title,m_Con,m_Send_Uid,m_Post_Uid,m_State,m_AddTime from dorbefen_UsersMessaggio ");
            builder.Append(" where m_ID=@m_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@m_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = m_ID;
            DataSet dataSet = DbHelperSQL.Query(builder.ToString(), parameterValues);
            // With no matching row the caller gets null, not an empty model.
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(dataSet.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// A null row produces a model whose fields all keep their defaults.
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_UsersMessaggio DataRowToModel(DataRow row)
        {
            MelnoLia.Data.Model.dorbefen_UsersMessaggio model = new MelnoLia.Data.Model.dorbefen_UsersMessaggio();
            if (row != null)
            {
                // DBNull's text is empty, so a NULL numeric column skips int.Parse and the field
                // keeps its default.
                if ((row["m_ID"] != null) && (row["m_ID"].ToString() != ""))
                {
                    model.m_ID = int.Parse(row["m_ID"].ToString());
                }
                // m_Title and m_Con take the text unchecked, so NULL becomes an empty string.
                if (row["m_Title"] != null)
                {
                    model.m_Title = row["m_Title"].ToString();
                }
                if (row["m_Con"] != null)
                {
                    model.m_Con = row["m_Con"].ToString();
                }
                if ((row["m_Send_Uid"] != null) && (row["m_Send_Uid"].ToString() != ""))
                {
                    model.m_Send_Uid = int.Parse(row["m_Send_Uid"].ToString());
                }
                if ((row["m_Post_Uid"] != null) && (row["m_Post_Uid"].ToString() != ""))
                {
                    model.m_Post_Uid = int.Parse(row["m_Post_Uid"].ToString());
                }
                // m_State is parsed like the other ints; a NULL state leaves the model's default.
                if ((row["m_State"] != null) && (row["m_State"].ToString() != ""))
                {
                    model.m_State = int.Parse(row["m_State"].ToString());
                }
                if ((row["m_AddTime"] != null) && (row["m_AddTime"].ToString() != ""))
                {
                    // The date round-trips through text, so ToString and DateTime.Parse both use
                    // the current culture.
                    model.m_AddTime = DateTime.Parse(row["m_AddTime"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// strWhere must not be null because Trim is called on it; a blank string returns all rows.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select m_ID,m_Title,m_Con,m_Send_Uid,m_Post_Uid,m_State,m_AddTime ");
            builder.Append(" FROM dorbefen_UsersMessaggio ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// A Top of 0 or less omits the limit and returns all matching rows.
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select ");
            if (Top > 0)
            {
                builder.Append(" top " + Top.ToString());
            }
            builder.Append(" m_ID,m_Title,m_Con,m_Send_Uid,m_Post_Uid,m_State,m_AddTime ");
            builder.Append(" FROM dorbefen_UsersMessaggio ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            // Added in every case, so filedOrder must hold a column, for example "m_AddTime desc".
            builder.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// Counts rows with the same raw filter text as GetList and returns 0 when the helper gives
        /// null.
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) FROM dorbefen_UsersMessaggio ");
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
        /// Inclusive 1-based bounds: startIndex 21 and endIndex 30 return the third page of ten,
        /// plus a Row column on each record.
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("SELECT * FROM ( ");
            builder.Append(" SELECT ROW_NUMBER() OVER (");
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                // Only the first column receives the T. prefix; a blank orderby sorts by highest
                // m_ID first.
                builder.Append("order by T." + orderby);
            }
            else
            {
                builder.Append("order by T.m_ID desc");
            }
            builder.Append(")AS Row, T.*  from dorbefen_UsersMessaggio T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                // The filter applies before ROW_NUMBER, so numbering covers only matching rows.
                builder.Append(" WHERE " + strWhere);
            }
            builder.Append(" ) TT");
            // The two ints are formatted straight into the text, so endIndex below startIndex
            // simply returns no rows.
            builder.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(builder.ToString());
        }
    }
}
