/*
 * Reads and writes the dorbefen_FriLink table, whose key column is fri_ID, for
 * MelnoLia.Data.Model.dorbefen_FriLink objects through DbHelperSQL. Add and Update bind every
 * model property to a SqlParameter at a fixed index. Exists, Delete and GetModel bind only fri_ID.
 * The list, count, paging and DeleteList calls instead build their SQL from caller strings.
 * GetModel passes its single row to DataRowToModel, which callers can also apply to each row from
 * GetList or GetListByPage. The class holds no fields, so calls do not depend on one another's
 * order.
 */
namespace MelnoLia.Basic.DAL
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;
    using MelnoLia.Data.Model;
    using MelnoLia.Utility;

    public class dorbefen_FriLink
    {
        public dorbefen_FriLink()
        {
        }

        /// <summary>
        /// Passes the fri_ID column name and the table name to DbHelperSQL.GetMaxID and returns
        /// whatever it gives back.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("fri_ID", "dorbefen_FriLink");
        }

        /// <summary>
        /// Builds a count(1) query on fri_ID with a typed Int parameter; DbHelperSQL.Exists decides
        /// how that count becomes true or false.
        /// </summary>
        public bool Exists(int fri_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) from dorbefen_FriLink");
            builder.Append(" where fri_ID=@fri_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@fri_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = fri_ID;
            return DbHelperSQL.Exists(builder.ToString(), parameterValues);
        }

        /// <summary>
        /// Inserts the link and returns the identity the database assigned, or 0 when the trailing
        /// select yields null. fri_ID is left out of the insert, so its value on the model has no
        /// effect.
        /// </summary>
        public int Add(MelnoLia.Data.Model.dorbefen_FriLink model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into dorbefen_FriLink(");
            builder.Append("fri_SiteName,fri_Url,fri_Target,fri_Images,fri_UnLock,fri_TureName,fri_Email,fri_SiteCon,fri_Sort,fri_AddTime)");
            builder.Append(" values (");
            builder.Append("@fri_SiteName,@fri_Url,@fri_Target,@fri_Images,@fri_UnLock,@fri_TureName,@fri_Email,@fri_SiteCon,@fri_Sort,@fri_AddTime)");
            // Reading @@IDENTITY in the same batch ties the returned value to this insert's
            // session.
            builder.Append(";select @@IDENTITY");
            // Ten parameters, each matching by index the column list above and the assignments
            // below. fri_Sort is the only Int and fri_AddTime the only DateTime; every other
            // field, fri_UnLock included, is VarChar with a fixed Size of 4000, which cuts longer
            // text to 4000 characters.
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@fri_SiteName", SqlDbType.VarChar, 4000),
                new SqlParameter("@fri_Url", SqlDbType.VarChar, 4000),
                new SqlParameter("@fri_Target", SqlDbType.VarChar, 4000),
                new SqlParameter("@fri_Images", SqlDbType.VarChar, 4000),
                new SqlParameter("@fri_UnLock", SqlDbType.VarChar, 4000),
                new SqlParameter("@fri_TureName", SqlDbType.VarChar, 4000),
                new SqlParameter("@fri_Email", SqlDbType.VarChar, 4000),
                new SqlParameter("@fri_SiteCon", SqlDbType.VarChar, 4000),
                new SqlParameter("@fri_Sort", SqlDbType.Int, 4),
                new SqlParameter("@fri_AddTime", SqlDbType.DateTime)
            };
            parameterValues[0].Value = model.fri_SiteName;
            parameterValues[1].Value = model.fri_Url;
            parameterValues[2].Value = model.fri_Target;
            parameterValues[3].Value = model.fri_Images;
            parameterValues[4].Value = model.fri_UnLock;
            parameterValues[5].Value = model.fri_TureName;
            parameterValues[6].Value = model.fri_Email;
            parameterValues[7].Value = model.fri_SiteCon;
            parameterValues[8].Value = model.fri_Sort;
            parameterValues[9].Value = model.fri_AddTime;
            object single = DbHelperSQL.GetSingle(builder.ToString(), parameterValues);
            if (single == null)
            {
                return 0;
            }
            // The identity arrives as a numeric (decimal) scalar, which Convert.ToInt32 turns into
            // an int; for example, 108M becomes 108.
            return Convert.ToInt32(single);
        }

        /// <summary>
        /// Replaces all ten data columns, fri_AddTime among them, on the row whose fri_ID equals
        /// model.fri_ID, so a model built from scratch would overwrite stored values with its
        /// defaults. Returns true when at least one row changed and false when the fri_ID matched
        /// nothing.
        /// </summary>
        public bool Update(MelnoLia.Data.Model.dorbefen_FriLink model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update dorbefen_FriLink set ");
            builder.Append("fri_SiteName=@fri_SiteName,");
            builder.Append("fri_Url=@fri_Url,");
            builder.Append("fri_Target=@fri_Target,");
            builder.Append("fri_Images=@fri_Images,");
            builder.Append("fri_UnLock=@fri_UnLock,");
            builder.Append("fri_TureName=@fri_TureName,");
            builder.Append("fri_Email=@fri_Email,");
            builder.Append("fri_SiteCon=@fri_SiteCon,");
            builder.Append("fri_Sort=@fri_Sort,");
            builder.Append("fri_AddTime=@fri_AddTime");
            builder.Append(" where fri_ID=@fri_ID");
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@fri_SiteName", SqlDbType.VarChar, 4000),
                new SqlParameter("@fri_Url", SqlDbType.VarChar, 4000),
                new SqlParameter("@fri_Target", SqlDbType.VarChar, 4000),
                new SqlParameter("@fri_Images", SqlDbType.VarChar, 4000),
                new SqlParameter("@fri_UnLock", SqlDbType.VarChar, 4000),
                new SqlParameter("@fri_TureName", SqlDbType.VarChar, 4000),
                new SqlParameter("@fri_Email", SqlDbType.VarChar, 4000),
                new SqlParameter("@fri_SiteCon", SqlDbType.VarChar, 4000),
                new SqlParameter("@fri_Sort", SqlDbType.Int, 4),
                new SqlParameter("@fri_AddTime", SqlDbType.DateTime),
                new SqlParameter("@fri_ID", SqlDbType.Int, 4)
            };
            parameterValues[0].Value = model.fri_SiteName;
            parameterValues[1].Value = model.fri_Url;
            parameterValues[2].Value = model.fri_Target;
            parameterValues[3].Value = model.fri_Images;
            parameterValues[4].Value = model.fri_UnLock;
            parameterValues[5].Value = model.fri_TureName;
            parameterValues[6].Value = model.fri_Email;
            parameterValues[7].Value = model.fri_SiteCon;
            parameterValues[8].Value = model.fri_Sort;
            parameterValues[9].Value = model.fri_AddTime;
            // fri_ID binds the eleventh parameter, used only by the where clause; changing the
            // order of the array would bind values to the wrong columns.
            parameterValues[10].Value = model.fri_ID;
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Deletes by fri_ID. Returns true when a row was removed and false otherwise, so a
        /// repeated call with the same fri_ID returns false the second time.
        /// </summary>
        public bool Delete(int fri_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from dorbefen_FriLink ");
            builder.Append(" where fri_ID=@fri_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@fri_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = fri_ID;
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// fri_IDlist is a comma-separated id list or a sub-query that selects ids; it is spliced into the SQL as given.
        /// </summary>
        public bool DeleteList(string fri_IDlist)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from dorbefen_FriLink ");
            builder.Append(" where fri_ID in (" + fri_IDlist + ")  ");
            // The text goes straight into the statement without parameters: "4,6" yields "where
            // fri_ID in (4,6)". Returns true if at least one listed row was deleted.
            int num = DbHelperSQL.ExecuteSql(builder.ToString());
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Fetches one link by fri_ID and returns it as a model, or null when no row has that key.
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_FriLink GetModel(int fri_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select  top 1 fri_ID,fri_SiteName,fri_Url,fri_Target,fri_Images,fri_UnLock,fri_TureName,fri_Email,fri_SiteCon,fri_Sort,fri_AddTime from dorbefen_FriLink ");
            builder.Append(" where fri_ID=@fri_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@fri_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = fri_ID;
            DataSet dataSet = DbHelperSQL.Query(builder.ToString(), parameterValues);
            // An empty first table in the DataSet means no match.
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(dataSet.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Creates a model and copies each column in when it holds a value. A null row returns a
        /// model with all defaults.
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_FriLink DataRowToModel(DataRow row)
        {
            MelnoLia.Data.Model.dorbefen_FriLink model = new MelnoLia.Data.Model.dorbefen_FriLink();
            if (row != null)
            {
                // A NULL cell is DBNull.Value, whose ToString() is empty, so the empty-string test
                // keeps int.Parse from running on it and fri_ID stays at its default.
                if ((row["fri_ID"] != null) && (row["fri_ID"].ToString() != ""))
                {
                    model.fri_ID = int.Parse(row["fri_ID"].ToString());
                }
                // The text fields only check for null, so a NULL in any of them becomes "" on the
                // model rather than null.
                if (row["fri_SiteName"] != null)
                {
                    model.fri_SiteName = row["fri_SiteName"].ToString();
                }
                if (row["fri_Url"] != null)
                {
                    model.fri_Url = row["fri_Url"].ToString();
                }
                if (row["fri_Target"] != null)
                {
                    model.fri_Target = row["fri_Target"].ToString();
                }
                if (row["fri_Images"] != null)
                {
                    model.fri_Images = row["fri_Images"].ToString();
                }
                if (row["fri_UnLock"] != null)
                {
                    model.fri_UnLock = row["fri_UnLock"].ToString();
                }
                if (row["fri_TureName"] != null)
                {
                    model.fri_TureName = row["fri_TureName"].ToString();
                }
                if (row["fri_Email"] != null)
                {
                    model.fri_Email = row["fri_Email"].ToString();
                }
                if (row["fri_SiteCon"] != null)
                {
                    model.fri_SiteCon = row["fri_SiteCon"].ToString();
                }
                if ((row["fri_Sort"] != null) && (row["fri_Sort"].ToString() != ""))
                {
                    model.fri_Sort = int.Parse(row["fri_Sort"].ToString());
                }
                // The date is rebuilt from its string form with DateTime.Parse, which follows the
                // current culture.
                if ((row["fri_AddTime"] != null) && (row["fri_AddTime"].ToString() != ""))
                {
                    model.fri_AddTime = DateTime.Parse(row["fri_AddTime"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Returns every column of the rows matching strWhere, in no set order. strWhere is SQL
        /// text placed after "where"; it must not be null, and a blank string returns all rows.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select fri_ID,fri_SiteName,fri_Url,fri_Target,fri_Images,fri_UnLock,fri_TureName,fri_Email,fri_SiteCon,fri_Sort,fri_AddTime ");
            builder.Append(" FROM dorbefen_FriLink ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// A Top of 0 or less drops the top clause, so GetList(0, "", "fri_Sort") returns every row
        /// ordered by fri_Sort. filedOrder is always appended and must name at least one column.
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select ");
            if (Top > 0)
            {
                builder.Append(" top " + Top.ToString());
            }
            builder.Append(" fri_ID,fri_SiteName,fri_Url,fri_Target,fri_Images,fri_UnLock,fri_TureName,fri_Email,fri_SiteCon,fri_Sort,fri_AddTime ");
            builder.Append(" FROM dorbefen_FriLink ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            builder.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// Uses the same filter rules as GetList and returns 0 when the count scalar is null.
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) FROM dorbefen_FriLink ");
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
        /// Pages through the table with ROW_NUMBER, which counts from 1, and keeps rows startIndex
        /// through endIndex inclusive. With 20 rows per page, page 2 is startIndex 21 and endIndex
        /// 40. Each returned row gains a leading Row column.
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("SELECT * FROM ( ");
            builder.Append(" SELECT ROW_NUMBER() OVER (");
            // orderby must be non-null and is written after "T.", so "fri_Sort asc" becomes "order
            // by T.fri_Sort asc". A second comma-separated term would not receive the alias.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                builder.Append("order by T." + orderby);
            }
            else
            {
                // A blank orderby numbers the rows by fri_ID from highest to lowest.
                builder.Append("order by T.fri_ID desc");
            }
            builder.Append(")AS Row, T.*  from dorbefen_FriLink T ");
            // Filtering happens inside the subquery, so the page numbers count only rows that pass
            // strWhere.
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                builder.Append(" WHERE " + strWhere);
            }
            builder.Append(" ) TT");
            // The bounds are formatted into the text as plain integers and compared to the Row
            // alias of the outer query.
            builder.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(builder.ToString());
        }
    }
}
