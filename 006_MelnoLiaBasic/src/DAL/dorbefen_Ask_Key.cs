/*
 * Reads and writes rows of the dorbefen_Ask_Key table through the static DbHelperSQL helper and
 * maps them to and from the MelnoLia.Data.Model.dorbefen_Ask_Key entity. Exists, Add, Update,
 * Delete and GetModel send their values as typed SqlParameters. GetList, GetRecordCount,
 * GetListByPage and DeleteList append caller-supplied SQL fragments to the statement text.
 * GetModel turns its single result row into an entity through DataRowToModel, which also accepts
 * rows from the list DataSets. No fields are kept, so calls do not depend on one another.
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
    /// Stateless: every call builds its own SQL text and parameter array and goes straight to
    /// DbHelperSQL.
    /// </summary>
    public class dorbefen_Ask_Key
    {
        public dorbefen_Ask_Key()
        {
        }

        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("ask_Key_ID", "dorbefen_Ask_Key");
        }

        /// <summary>
        /// Returns the bool that DbHelperSQL.Exists derives from the count of rows with this
        /// ask_Key_ID.
        /// </summary>
        public bool Exists(int ask_Key_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) from dorbefen_Ask_Key");
            builder.Append(" where ask_Key_ID=@ask_Key_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@ask_Key_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = ask_Key_ID;
            return DbHelperSQL.Exists(builder.ToString(), parameterValues);
        }

        /// <summary>
        /// Inserts the seven data columns and returns the new ask_Key_ID, which the database
        /// assigns because the id column is not in the insert list.
        /// </summary>
        public int Add(MelnoLia.Data.Model.dorbefen_Ask_Key model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into dorbefen_Ask_Key(");
            builder.Append("ask_Key_Con,ask_Key_Top_Id,ask_Key_Author,ask_Key_State,ask_Key_Ar,ask_Key_Cip,ask_Key_AddiTme)");
            builder.Append(" values (");
            builder.Append("@ask_Key_Con,@ask_Key_Top_Id,@ask_Key_Author,@ask_Key_State,@ask_Key_Ar,@ask_Key_Cip,@ask_Key_AddiTme)");
            // Because it shares the batch with the insert, the single value GetSingle reads back
            // is the identity @@IDENTITY reports for this session.
            builder.Append(";select @@IDENTITY");
            // Indexes 0 to 6 below match these seven entries in order; adding or moving a column
            // means changing the SQL text, this array and the index assignments together.
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@ask_Key_Con", SqlDbType.VarChar, 4000),
                new SqlParameter("@ask_Key_Top_Id", SqlDbType.Int, 4),
                new SqlParameter("@ask_Key_Author", SqlDbType.VarChar, 4000),
                new SqlParameter("@ask_Key_State", SqlDbType.Int, 4),
                new SqlParameter("@ask_Key_Ar", SqlDbType.Int, 4),
                new SqlParameter("@ask_Key_Cip", SqlDbType.VarChar, 4000),
                new SqlParameter("@ask_Key_AddiTme", SqlDbType.DateTime)
            };
            parameterValues[0].Value = model.ask_Key_Con;
            parameterValues[1].Value = model.ask_Key_Top_Id;
            parameterValues[2].Value = model.ask_Key_Author;
            parameterValues[3].Value = model.ask_Key_State;
            parameterValues[4].Value = model.ask_Key_Ar;
            parameterValues[5].Value = model.ask_Key_Cip;
            parameterValues[6].Value = model.ask_Key_AddiTme;
            object single = DbHelperSQL.GetSingle(builder.ToString(), parameterValues);
            // No scalar gives 0, so 0 means no id came back; a value above int.MaxValue makes
            // Convert.ToInt32 throw OverflowException.
            if (single == null)
            {
                return 0;
            }
            return Convert.ToInt32(single);
        }

        /// <summary>
        /// Writes all seven data columns from the model onto the row keyed by model.ask_Key_ID, so
        /// fields the model leaves unset are stored as well; false means no row had that id.
        /// </summary>
        public bool Update(MelnoLia.Data.Model.dorbefen_Ask_Key model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update dorbefen_Ask_Key set ");
            builder.Append("ask_Key_Con=@ask_Key_Con,");
            builder.Append("ask_Key_Top_Id=@ask_Key_Top_Id,");
            builder.Append("ask_Key_Author=@ask_Key_Author,");
            builder.Append("ask_Key_State=@ask_Key_State,");
            builder.Append("ask_Key_Ar=@ask_Key_Ar,");
            builder.Append("ask_Key_Cip=@ask_Key_Cip,");
            builder.Append("ask_Key_AddiTme=@ask_Key_AddiTme");
            builder.Append(" where ask_Key_ID=@ask_Key_ID");
            // The key parameter is last, at index 7, matching the WHERE clause, while indexes 0 to
            // 6 follow the SET list.
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@ask_Key_Con", SqlDbType.VarChar, 4000),
                new SqlParameter("@ask_Key_Top_Id", SqlDbType.Int, 4),
                new SqlParameter("@ask_Key_Author", SqlDbType.VarChar, 4000),
                new SqlParameter("@ask_Key_State", SqlDbType.Int, 4),
                new SqlParameter("@ask_Key_Ar", SqlDbType.Int, 4),
                new SqlParameter("@ask_Key_Cip", SqlDbType.VarChar, 4000),
                new SqlParameter("@ask_Key_AddiTme", SqlDbType.DateTime),
                new SqlParameter("@ask_Key_ID", SqlDbType.Int, 4)
            };
            parameterValues[0].Value = model.ask_Key_Con;
            parameterValues[1].Value = model.ask_Key_Top_Id;
            parameterValues[2].Value = model.ask_Key_Author;
            parameterValues[3].Value = model.ask_Key_State;
            parameterValues[4].Value = model.ask_Key_Ar;
            parameterValues[5].Value = model.ask_Key_Cip;
            parameterValues[6].Value = model.ask_Key_AddiTme;
            parameterValues[7].Value = model.ask_Key_ID;
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// true only when a row with this id existed and was removed.
        /// </summary>
        public bool Delete(int ask_Key_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from dorbefen_Ask_Key ");
            builder.Append(" where ask_Key_ID=@ask_Key_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@ask_Key_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = ask_Key_ID;
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// ask_Key_IDlist is a comma-separated id list or a sub-query that selects ids; it is spliced into the SQL as given.
        /// </summary>
        public bool DeleteList(string ask_Key_IDlist)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from dorbefen_Ask_Key ");
            builder.Append(" where ask_Key_ID in (" + ask_Key_IDlist + ")  ");
            // No parameters are bound; true once any listed id removed a row.
            int num = DbHelperSQL.ExecuteSql(builder.ToString());
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The parameterised TOP 1 lookup yields null for an unknown id, otherwise the mapped first
        /// row.
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_Ask_Key GetModel(int ask_Key_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select  top 1 ask_Key_ID,ask_Key_Con,ask_Key_Top_Id,ask_Key_Author,ask_Key_State,ask_Key_Ar,ask_Key_Cip,ask_Key_AddiTme from dorbefen_Ask_Key ");
            builder.Append(" where ask_Key_ID=@ask_Key_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@ask_Key_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = ask_Key_ID;
            DataSet dataSet = DbHelperSQL.Query(builder.ToString(), parameterValues);
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(dataSet.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Maps the eight named columns of any row into a new model; a null row returns the model
        /// with its defaults, and a row missing a named column makes the indexer throw
        /// ArgumentException.
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_Ask_Key DataRowToModel(DataRow row)
        {
            MelnoLia.Data.Model.dorbefen_Ask_Key model = new MelnoLia.Data.Model.dorbefen_Ask_Key();
            if (row != null)
            {
                // DBNull.Value passes the null test but prints as an empty string, so the
                // empty-string test is what keeps NULL ids from reaching int.Parse.
                if ((row["ask_Key_ID"] != null) && (row["ask_Key_ID"].ToString() != ""))
                {
                    model.ask_Key_ID = int.Parse(row["ask_Key_ID"].ToString());
                }
                // The string columns ask_Key_Con, ask_Key_Author and ask_Key_Cip check only for
                // null, so a database NULL is stored as the empty string.
                if (row["ask_Key_Con"] != null)
                {
                    model.ask_Key_Con = row["ask_Key_Con"].ToString();
                }
                // ask_Key_Top_Id, ask_Key_State and ask_Key_Ar follow the same rule: a NULL keeps
                // the model default, and any other value goes through int.Parse of its text, so 5
                // prints as "5" and parses back to 5.
                if ((row["ask_Key_Top_Id"] != null) && (row["ask_Key_Top_Id"].ToString() != ""))
                {
                    model.ask_Key_Top_Id = int.Parse(row["ask_Key_Top_Id"].ToString());
                }
                if (row["ask_Key_Author"] != null)
                {
                    model.ask_Key_Author = row["ask_Key_Author"].ToString();
                }
                if ((row["ask_Key_State"] != null) && (row["ask_Key_State"].ToString() != ""))
                {
                    model.ask_Key_State = int.Parse(row["ask_Key_State"].ToString());
                }
                if ((row["ask_Key_Ar"] != null) && (row["ask_Key_Ar"].ToString() != ""))
                {
                    model.ask_Key_Ar = int.Parse(row["ask_Key_Ar"].ToString());
                }
                if (row["ask_Key_Cip"] != null)
                {
                    model.ask_Key_Cip = row["ask_Key_Cip"].ToString();
                }
                // ToString and DateTime.Parse both use the current culture for the date round
                // trip; a NULL date leaves the model value untouched.
                if ((row["ask_Key_AddiTme"] != null) && (row["ask_Key_AddiTme"].ToString() != ""))
                {
                    model.ask_Key_AddiTme = DateTime.Parse(row["ask_Key_AddiTme"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// strWhere goes after WHERE as written; an empty or whitespace value returns all rows, and
        /// null throws NullReferenceException at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select ask_Key_ID,ask_Key_Con,ask_Key_Top_Id,ask_Key_Author,ask_Key_State,ask_Key_Ar,ask_Key_Cip,ask_Key_AddiTme ");
            builder.Append(" FROM dorbefen_Ask_Key ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// Top of 0 or less removes TOP, and ORDER BY is always appended, so filedOrder cannot be
        /// empty; Top 20, strWhere "ask_Key_State=1" and filedOrder "ask_Key_AddiTme desc" give at
        /// most 20 rows with state 1, latest ask_Key_AddiTme first.
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select ");
            if (Top > 0)
            {
                builder.Append(" top " + Top.ToString());
            }
            builder.Append(" ask_Key_ID,ask_Key_Con,ask_Key_Top_Id,ask_Key_Author,ask_Key_State,ask_Key_Ar,ask_Key_Cip,ask_Key_AddiTme ");
            builder.Append(" FROM dorbefen_Ask_Key ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            builder.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// Counts with the same WHERE handling as GetList(string) and returns 0 when no scalar
        /// comes back.
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) FROM dorbefen_Ask_Key ");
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
        /// ROW_NUMBER numbers the filtered rows from 1, and the outer query keeps Row from
        /// startIndex to endIndex inclusive; 10 rows per page makes page 2 startIndex 11, endIndex
        /// 20.
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("SELECT * FROM ( ");
            builder.Append(" SELECT ROW_NUMBER() OVER (");
            // "T." is put in front of orderby, so "ask_Key_State asc" becomes "order by
            // T.ask_Key_State asc"; an empty value sorts by ask_Key_ID descending.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                builder.Append("order by T." + orderby);
            }
            else
            {
                builder.Append("order by T.ask_Key_ID desc");
            }
            builder.Append(")AS Row, T.*  from dorbefen_Ask_Key T ");
            // Filtering inside the subquery means Row counts only the matching rows; the result
            // has the Row column plus every table column from T.*.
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
