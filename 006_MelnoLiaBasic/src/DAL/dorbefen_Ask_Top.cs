/*
 * Reads and writes rows of the dorbefen_Ask_Top table through the static DbHelperSQL helper and
 * maps them to and from the MelnoLia.Data.Model.dorbefen_Ask_Top entity. Exists, Add, Update,
 * Delete and GetModel bind their values as typed SqlParameters. GetList, GetRecordCount,
 * GetListByPage and DeleteList concatenate caller-supplied SQL fragments into the statement.
 * GetModel passes its one result row to DataRowToModel, which also works on rows of the list
 * DataSets. GetRecordCount and GetListByPage share the same WHERE handling, so a caller can count
 * matches first and then page through them.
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
    /// Keeps no fields: each method assembles its own SQL text and parameters per call and runs
    /// them through DbHelperSQL.
    /// </summary>
    public class dorbefen_Ask_Top
    {
        public dorbefen_Ask_Top()
        {
        }

        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("ask_Top_ID", "dorbefen_Ask_Top");
        }

        /// <summary>
        /// Returns DbHelperSQL.Exists's verdict on the count of rows carrying this ask_Top_ID.
        /// </summary>
        public bool Exists(int ask_Top_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) from dorbefen_Ask_Top");
            builder.Append(" where ask_Top_ID=@ask_Top_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@ask_Top_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = ask_Top_ID;
            return DbHelperSQL.Exists(builder.ToString(), parameterValues);
        }

        /// <summary>
        /// Inserts the ten data columns and returns the new ask_Top_ID, which the database supplies
        /// because the id column is absent from the insert list.
        /// </summary>
        public int Add(MelnoLia.Data.Model.dorbefen_Ask_Top model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into dorbefen_Ask_Top(");
            builder.Append("ask_Top_Title,ask_Top_Con,ask_Author,ask_Pv,ask_State,ask_Int,ask_Cla_Id,ask_Ar,ask_Cip,ask_Top_AddTime)");
            builder.Append(" values (");
            builder.Append("@ask_Top_Title,@ask_Top_Con,@ask_Author,@ask_Pv,@ask_State,@ask_Int,@ask_Cla_Id,@ask_Ar,@ask_Cip,@ask_Top_AddTime)");
            // Sharing the batch with the insert makes the scalar GetSingle reads the identity
            // value @@IDENTITY reports for this session.
            builder.Append(";select @@IDENTITY");
            // The ten entries are filled by index 0 to 9 below in this same order; a column added
            // to the SQL text needs an entry here and an assignment at the matching index.
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@ask_Top_Title", SqlDbType.VarChar, 4000),
                new SqlParameter("@ask_Top_Con", SqlDbType.VarChar, 4000),
                new SqlParameter("@ask_Author", SqlDbType.VarChar, 4000),
                new SqlParameter("@ask_Pv", SqlDbType.Int, 4),
                new SqlParameter("@ask_State", SqlDbType.Int, 4),
                new SqlParameter("@ask_Int", SqlDbType.Int, 4),
                new SqlParameter("@ask_Cla_Id", SqlDbType.Int, 4),
                new SqlParameter("@ask_Ar", SqlDbType.Int, 4),
                new SqlParameter("@ask_Cip", SqlDbType.VarChar, 4000),
                new SqlParameter("@ask_Top_AddTime", SqlDbType.DateTime)
            };
            parameterValues[0].Value = model.ask_Top_Title;
            parameterValues[1].Value = model.ask_Top_Con;
            parameterValues[2].Value = model.ask_Author;
            parameterValues[3].Value = model.ask_Pv;
            parameterValues[4].Value = model.ask_State;
            parameterValues[5].Value = model.ask_Int;
            parameterValues[6].Value = model.ask_Cla_Id;
            parameterValues[7].Value = model.ask_Ar;
            parameterValues[8].Value = model.ask_Cip;
            parameterValues[9].Value = model.ask_Top_AddTime;
            object single = DbHelperSQL.GetSingle(builder.ToString(), parameterValues);
            // A missing scalar becomes 0, which callers can read as no id; a value beyond
            // int.MaxValue makes Convert.ToInt32 throw OverflowException.
            if (single == null)
            {
                return 0;
            }
            return Convert.ToInt32(single);
        }

        /// <summary>
        /// Writes all ten data columns from the model onto the row keyed by model.ask_Top_ID, so
        /// the model should hold the full current row or unset fields overwrite stored ones; false
        /// means no row matched.
        /// </summary>
        public bool Update(MelnoLia.Data.Model.dorbefen_Ask_Top model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update dorbefen_Ask_Top set ");
            builder.Append("ask_Top_Title=@ask_Top_Title,");
            builder.Append("ask_Top_Con=@ask_Top_Con,");
            builder.Append("ask_Author=@ask_Author,");
            builder.Append("ask_Pv=@ask_Pv,");
            builder.Append("ask_State=@ask_State,");
            builder.Append("ask_Int=@ask_Int,");
            builder.Append("ask_Cla_Id=@ask_Cla_Id,");
            builder.Append("ask_Ar=@ask_Ar,");
            builder.Append("ask_Cip=@ask_Cip,");
            builder.Append("ask_Top_AddTime=@ask_Top_AddTime");
            builder.Append(" where ask_Top_ID=@ask_Top_ID");
            // ask_Top_ID comes last, at index 10, for the WHERE clause; indexes 0 to 9 match the
            // SET list in order.
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@ask_Top_Title", SqlDbType.VarChar, 4000),
                new SqlParameter("@ask_Top_Con", SqlDbType.VarChar, 4000),
                new SqlParameter("@ask_Author", SqlDbType.VarChar, 4000),
                new SqlParameter("@ask_Pv", SqlDbType.Int, 4),
                new SqlParameter("@ask_State", SqlDbType.Int, 4),
                new SqlParameter("@ask_Int", SqlDbType.Int, 4),
                new SqlParameter("@ask_Cla_Id", SqlDbType.Int, 4),
                new SqlParameter("@ask_Ar", SqlDbType.Int, 4),
                new SqlParameter("@ask_Cip", SqlDbType.VarChar, 4000),
                new SqlParameter("@ask_Top_AddTime", SqlDbType.DateTime),
                new SqlParameter("@ask_Top_ID", SqlDbType.Int, 4)
            };
            parameterValues[0].Value = model.ask_Top_Title;
            parameterValues[1].Value = model.ask_Top_Con;
            parameterValues[2].Value = model.ask_Author;
            parameterValues[3].Value = model.ask_Pv;
            parameterValues[4].Value = model.ask_State;
            parameterValues[5].Value = model.ask_Int;
            parameterValues[6].Value = model.ask_Cla_Id;
            parameterValues[7].Value = model.ask_Ar;
            parameterValues[8].Value = model.ask_Cip;
            parameterValues[9].Value = model.ask_Top_AddTime;
            parameterValues[10].Value = model.ask_Top_ID;
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true only when the id matched a row that was deleted; an unknown id gives false.
        /// </summary>
        public bool Delete(int ask_Top_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from dorbefen_Ask_Top ");
            builder.Append(" where ask_Top_ID=@ask_Top_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@ask_Top_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = ask_Top_ID;
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// ask_Top_IDlist is a comma-separated id list or a sub-query that selects ids; it is spliced into the SQL as given.
        /// </summary>
        public bool DeleteList(string ask_Top_IDlist)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from dorbefen_Ask_Top ");
            builder.Append(" where ask_Top_ID in (" + ask_Top_IDlist + ")  ");
            // Executed without bound parameters; the result is true as soon as any listed id
            // removed a row.
            int num = DbHelperSQL.ExecuteSql(builder.ToString());
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// null for an id with no row; otherwise the first returned row, converted by
        /// DataRowToModel.
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_Ask_Top GetModel(int ask_Top_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select  top 1 ask_Top_ID,ask_Top_Title,ask_Top_Con,ask_Author,ask_Pv,ask_State,ask_Int,ask_Cla_Id,ask_Ar,ask_Cip,ask_Top_AddTime from dorbefen_Ask_Top ");
            builder.Append(" where ask_Top_ID=@ask_Top_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@ask_Top_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = ask_Top_ID;
            DataSet dataSet = DbHelperSQL.Query(builder.ToString(), parameterValues);
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(dataSet.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Builds a model from the eleven named columns of any row; a null row returns a model with
        /// default values, and a row missing a named column makes the indexer throw
        /// ArgumentException.
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_Ask_Top DataRowToModel(DataRow row)
        {
            MelnoLia.Data.Model.dorbefen_Ask_Top model = new MelnoLia.Data.Model.dorbefen_Ask_Top();
            if (row != null)
            {
                // DBNull.Value passes the null test but prints as "", so the empty-string test is
                // what stops NULLs reaching int.Parse.
                if ((row["ask_Top_ID"] != null) && (row["ask_Top_ID"].ToString() != ""))
                {
                    model.ask_Top_ID = int.Parse(row["ask_Top_ID"].ToString());
                }
                // ask_Top_Title, ask_Top_Con, ask_Author and ask_Cip are tested only for null, so
                // a database NULL in them ends up as the empty string.
                if (row["ask_Top_Title"] != null)
                {
                    model.ask_Top_Title = row["ask_Top_Title"].ToString();
                }
                if (row["ask_Top_Con"] != null)
                {
                    model.ask_Top_Con = row["ask_Top_Con"].ToString();
                }
                if (row["ask_Author"] != null)
                {
                    model.ask_Author = row["ask_Author"].ToString();
                }
                // The int columns ask_Pv, ask_State, ask_Int, ask_Cla_Id and ask_Ar all follow
                // this pattern: NULL keeps the model default, and any other value is printed and
                // parsed back, so 42 becomes "42" and then 42.
                if ((row["ask_Pv"] != null) && (row["ask_Pv"].ToString() != ""))
                {
                    model.ask_Pv = int.Parse(row["ask_Pv"].ToString());
                }
                if ((row["ask_State"] != null) && (row["ask_State"].ToString() != ""))
                {
                    model.ask_State = int.Parse(row["ask_State"].ToString());
                }
                if ((row["ask_Int"] != null) && (row["ask_Int"].ToString() != ""))
                {
                    model.ask_Int = int.Parse(row["ask_Int"].ToString());
                }
                if ((row["ask_Cla_Id"] != null) && (row["ask_Cla_Id"].ToString() != ""))
                {
                    model.ask_Cla_Id = int.Parse(row["ask_Cla_Id"].ToString());
                }
                if ((row["ask_Ar"] != null) && (row["ask_Ar"].ToString() != ""))
                {
                    model.ask_Ar = int.Parse(row["ask_Ar"].ToString());
                }
                if (row["ask_Cip"] != null)
                {
                    model.ask_Cip = row["ask_Cip"].ToString();
                }
                // The date goes through ToString and DateTime.Parse, both under the current
                // culture; NULL leaves the property unchanged.
                if ((row["ask_Top_AddTime"] != null) && (row["ask_Top_AddTime"].ToString() != ""))
                {
                    model.ask_Top_AddTime = DateTime.Parse(row["ask_Top_AddTime"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// strWhere is appended after WHERE verbatim; empty or whitespace lists the whole table,
        /// and null throws NullReferenceException at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select ask_Top_ID,ask_Top_Title,ask_Top_Con,ask_Author,ask_Pv,ask_State,ask_Int,ask_Cla_Id,ask_Ar,ask_Cip,ask_Top_AddTime ");
            builder.Append(" FROM dorbefen_Ask_Top ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// Top of 0 or less drops TOP, and ORDER BY is always appended, so filedOrder must be a
        /// sort expression; Top 5, strWhere "ask_Cla_Id=3" and filedOrder "ask_Pv desc" return up
        /// to five rows with ask_Cla_Id 3, highest ask_Pv first.
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select ");
            if (Top > 0)
            {
                builder.Append(" top " + Top.ToString());
            }
            builder.Append(" ask_Top_ID,ask_Top_Title,ask_Top_Con,ask_Author,ask_Pv,ask_State,ask_Int,ask_Cla_Id,ask_Ar,ask_Cip,ask_Top_AddTime ");
            builder.Append(" FROM dorbefen_Ask_Top ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            builder.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// Uses the same WHERE handling as GetListByPage, so its count sizes the pages; a null
        /// scalar gives 0.
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) FROM dorbefen_Ask_Top ");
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
        /// Rows that pass strWhere are numbered from 1 and kept when Row lies between startIndex
        /// and endIndex inclusive; with 45 matching rows and pages of 10, page 5 is startIndex 41,
        /// endIndex 50 and returns 5 rows.
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("SELECT * FROM ( ");
            builder.Append(" SELECT ROW_NUMBER() OVER (");
            // orderby is written after "T.", so "ask_Top_AddTime desc" yields "order by
            // T.ask_Top_AddTime desc"; an empty value orders by ask_Top_ID descending.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                builder.Append("order by T." + orderby);
            }
            else
            {
                builder.Append("order by T.ask_Top_ID desc");
            }
            builder.Append(")AS Row, T.*  from dorbefen_Ask_Top T ");
            // Because the filter is inside the subquery, Row numbers only the matching rows;
            // output rows hold the Row column plus all of T.*.
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                builder.Append(" WHERE " + strWhere);
            }
            builder.Append(" ) TT");
            // The bounds are formatted straight into the text; a startIndex greater than endIndex
            // matches no Row and returns an empty table.
            builder.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(builder.ToString());
        }
    }
}
