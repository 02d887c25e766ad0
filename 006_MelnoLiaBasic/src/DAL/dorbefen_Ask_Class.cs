/*
 * Reads and writes rows of the dorbefen_Ask_Class table through the static DbHelperSQL helper and
 * maps them to and from the MelnoLia.Data.Model.dorbefen_Ask_Class entity. Exists, Add, Update,
 * Delete and GetModel pass their values as typed SqlParameters. The list, count, paging and
 * DeleteList methods instead append caller-built SQL fragments to the statement text. GetModel
 * hands its single fetched row to DataRowToModel, which callers can also apply to rows of the
 * DataSets from GetList and GetListByPage. The class keeps no state between calls, so the methods
 * can be called in any order.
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
    /// Holds no fields; each method builds a fresh StringBuilder and parameter array on every call,
    /// so one instance can serve any number of calls.
    /// </summary>
    public class dorbefen_Ask_Class
    {
        public dorbefen_Ask_Class()
        {
        }

        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("ask_Class_ID", "dorbefen_Ask_Class");
        }

        /// <summary>
        /// Counts the rows with the given id and returns the bool that DbHelperSQL.Exists produces
        /// from that count query.
        /// </summary>
        public bool Exists(int ask_Class_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) from dorbefen_Ask_Class");
            builder.Append(" where ask_Class_ID=@ask_Class_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@ask_Class_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = ask_Class_ID;
            return DbHelperSQL.Exists(builder.ToString(), parameterValues);
        }

        /// <summary>
        /// Inserts name, parent id and add time and returns the new row's id; ask_Class_ID is left
        /// out of the column list so the database assigns it.
        /// </summary>
        public int Add(MelnoLia.Data.Model.dorbefen_Ask_Class model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into dorbefen_Ask_Class(");
            builder.Append("ask_Class_Name,ask_Class_Parent_Id,ask_Class_AddTime)");
            builder.Append(" values (");
            builder.Append("@ask_Class_Name,@ask_Class_Parent_Id,@ask_Class_AddTime)");
            // Runs in the same batch as the insert, so the scalar that GetSingle reads is the
            // identity value @@IDENTITY reports for this session.
            builder.Append(";select @@IDENTITY");
            // The assignments below fill these entries by index 0 to 2 in this order, so a new
            // column needs both an entry here and a matching index.
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@ask_Class_Name", SqlDbType.VarChar, 4000),
                new SqlParameter("@ask_Class_Parent_Id", SqlDbType.VarChar, 4000),
                new SqlParameter("@ask_Class_AddTime", SqlDbType.DateTime)
            };
            parameterValues[0].Value = model.ask_Class_Name;
            parameterValues[1].Value = model.ask_Class_Parent_Id;
            parameterValues[2].Value = model.ask_Class_AddTime;
            object single = DbHelperSQL.GetSingle(builder.ToString(), parameterValues);
            // A null scalar is returned as 0, so callers can read 0 as no id; @@IDENTITY is
            // numeric, and Convert.ToInt32 throws OverflowException above int.MaxValue.
            if (single == null)
            {
                return 0;
            }
            return Convert.ToInt32(single);
        }

        /// <summary>
        /// Overwrites every column of the row whose ask_Class_ID equals model.ask_Class_ID, so the
        /// model should be fully loaded (for example from GetModel) or fields it left unset are
        /// written too; returns false when no row has that id.
        /// </summary>
        public bool Update(MelnoLia.Data.Model.dorbefen_Ask_Class model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update dorbefen_Ask_Class set ");
            builder.Append("ask_Class_Name=@ask_Class_Name,");
            builder.Append("ask_Class_Parent_Id=@ask_Class_Parent_Id,");
            builder.Append("ask_Class_AddTime=@ask_Class_AddTime");
            builder.Append(" where ask_Class_ID=@ask_Class_ID");
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@ask_Class_Name", SqlDbType.VarChar, 4000),
                new SqlParameter("@ask_Class_Parent_Id", SqlDbType.VarChar, 4000),
                new SqlParameter("@ask_Class_AddTime", SqlDbType.DateTime),
                new SqlParameter("@ask_Class_ID", SqlDbType.Int, 4)
            };
            parameterValues[0].Value = model.ask_Class_Name;
            parameterValues[1].Value = model.ask_Class_Parent_Id;
            parameterValues[2].Value = model.ask_Class_AddTime;
            parameterValues[3].Value = model.ask_Class_ID;
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true only when a row was removed; an id with no row gives false rather than an
        /// exception.
        /// </summary>
        public bool Delete(int ask_Class_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from dorbefen_Ask_Class ");
            builder.Append(" where ask_Class_ID=@ask_Class_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@ask_Class_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = ask_Class_ID;
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// ask_Class_IDlist is a comma-separated id list or a sub-query that selects ids; it is spliced into the SQL as given.
        /// </summary>
        public bool DeleteList(string ask_Class_IDlist)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from dorbefen_Ask_Class ");
            builder.Append(" where ask_Class_ID in (" + ask_Class_IDlist + ")  ");
            // Runs with no parameters; true means at least one listed id matched a row.
            int num = DbHelperSQL.ExecuteSql(builder.ToString());
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns null when no row has the id; otherwise the first row, mapped by DataRowToModel.
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_Ask_Class GetModel(int ask_Class_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select  top 1 ask_Class_ID,ask_Class_Name,ask_Class_Parent_Id,ask_Class_AddTime from dorbefen_Ask_Class ");
            builder.Append(" where ask_Class_ID=@ask_Class_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@ask_Class_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = ask_Class_ID;
            DataSet dataSet = DbHelperSQL.Query(builder.ToString(), parameterValues);
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(dataSet.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Builds a model from any row that carries these four columns; a null row yields a model
        /// with default property values, and a row lacking one of the columns makes the indexer
        /// throw ArgumentException.
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_Ask_Class DataRowToModel(DataRow row)
        {
            MelnoLia.Data.Model.dorbefen_Ask_Class model = new MelnoLia.Data.Model.dorbefen_Ask_Class();
            if (row != null)
            {
                // A database NULL arrives as DBNull.Value, which is not null but prints as an
                // empty string, so this empty-string test is what skips NULLs and leaves the
                // property at its default.
                if ((row["ask_Class_ID"] != null) && (row["ask_Class_ID"].ToString() != ""))
                {
                    model.ask_Class_ID = int.Parse(row["ask_Class_ID"].ToString());
                }
                // With only a null test, a NULL name becomes the empty string rather than null.
                if (row["ask_Class_Name"] != null)
                {
                    model.ask_Class_Name = row["ask_Class_Name"].ToString();
                }
                if (row["ask_Class_Parent_Id"] != null)
                {
                    model.ask_Class_Parent_Id = row["ask_Class_Parent_Id"].ToString();
                }
                // The date is rendered with ToString and read back with DateTime.Parse, both under
                // the current culture.
                if ((row["ask_Class_AddTime"] != null) && (row["ask_Class_AddTime"].ToString() != ""))
                {
                    model.ask_Class_AddTime = DateTime.Parse(row["ask_Class_AddTime"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// strWhere is SQL text placed after WHERE exactly as written; empty or whitespace returns
        /// every row, and null throws NullReferenceException at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select ask_Class_ID,ask_Class_Name,ask_Class_Parent_Id,ask_Class_AddTime ");
            builder.Append(" FROM dorbefen_Ask_Class ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// Top of 0 or less drops the TOP clause, and ORDER BY is always appended, so filedOrder
        /// must hold a sort expression; Top 10, strWhere "ask_Class_Parent_Id='0'" and filedOrder
        /// "ask_Class_AddTime desc" give the ten rows with that parent id and the latest add times.
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select ");
            if (Top > 0)
            {
                builder.Append(" top " + Top.ToString());
            }
            builder.Append(" ask_Class_ID,ask_Class_Name,ask_Class_Parent_Id,ask_Class_AddTime ");
            builder.Append(" FROM dorbefen_Ask_Class ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            builder.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// Applies the same filter rules as GetList(string); a null scalar gives 0.
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) FROM dorbefen_Ask_Class ");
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
        /// Numbers the filtered rows from 1 with ROW_NUMBER and keeps those whose Row lies between
        /// startIndex and endIndex inclusive; page 3 with 10 rows per page is startIndex 21,
        /// endIndex 30.
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("SELECT * FROM ( ");
            builder.Append(" SELECT ROW_NUMBER() OVER (");
            // orderby gets the prefix "T.", so it must begin with a column of the table:
            // "ask_Class_AddTime desc" becomes "order by T.ask_Class_AddTime desc"; an empty value
            // falls back to id descending.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                builder.Append("order by T." + orderby);
            }
            else
            {
                builder.Append("order by T.ask_Class_ID desc");
            }
            builder.Append(")AS Row, T.*  from dorbefen_Ask_Class T ");
            // The filter sits inside the subquery, so the numbering counts only matching rows;
            // each returned row carries the extra Row column beside T.*.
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
