/*
 * Reads and writes rows of the dorbefen_AdminInfo table on SQL Server through DbHelperSQL. The
 * single-row calls Exists, Add, Update, Delete and GetModel bind their values as SqlParameters.
 * The list, count and paging queries append caller-supplied where and order-by text to the
 * statement. Each row read is turned into a model by DataRowToModel, which GetModel uses and which
 * is public for mapping GetList rows. The class keeps no state between calls.
 */
namespace MelnoLia.Basic.DAL
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;
    using MelnoLia.Data.Model;
    using MelnoLia.Utility;

    public class dorbefen_AdminInfo
    {
        public dorbefen_AdminInfo()
        {
        }

        /// <summary>
        /// Hands the key column and table name to the shared helper; the result is whatever
        /// DbHelperSQL.GetMaxID computes for adm_ID.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("adm_ID", "dorbefen_AdminInfo");
        }

        public bool Exists(int adm_ID)
        {
            StringBuilder builder = new StringBuilder();
            // count(1) yields a single number, and DbHelperSQL.Exists decides from it whether the
            // id is present.
            builder.Append("select count(1) from dorbefen_AdminInfo");
            builder.Append(" where adm_ID=@adm_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@adm_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = adm_ID;
            return DbHelperSQL.Exists(builder.ToString(), parameterValues);
        }

        /// <summary>
        /// Inserts one administrator row and returns its new adm_ID. adm_ID is not in the column
        /// list, so the database supplies it.
        /// </summary>
        public int Add(MelnoLia.Data.Model.dorbefen_AdminInfo model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into dorbefen_AdminInfo(");
            builder.Append("adm_UName,adm_UPassword,adm_Unlock,adm_TrueName,adm_Email,adm_Mphone,adm_con1,adm_con2,adm_AddTime)");
            builder.Append(" values (");
            builder.Append("@adm_UName,@adm_UPassword,@adm_Unlock,@adm_TrueName,@adm_Email,@adm_Mphone,@adm_con1,@adm_con2,@adm_AddTime)");
            // Runs in the same batch as the insert, so the single value read back is the identity
            // the session just generated.
            builder.Append(";select @@IDENTITY");
            // The array order fixes the indexes used below, from @adm_UName at 0 to @adm_AddTime
            // at 8. A new column must be added to the column list, the values list, this array and
            // the assignments together.
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@adm_UName", SqlDbType.VarChar, 4000),
                new SqlParameter("@adm_UPassword", SqlDbType.VarChar, 4000),
                new SqlParameter("@adm_Unlock", SqlDbType.Bit, 1),
                new SqlParameter("@adm_TrueName", SqlDbType.VarChar, 4000),
                new SqlParameter("@adm_Email", SqlDbType.VarChar, 4000),
                new SqlParameter("@adm_Mphone", SqlDbType.VarChar, 4000),
                new SqlParameter("@adm_con1", SqlDbType.VarChar, 4000),
                new SqlParameter("@adm_con2", SqlDbType.VarChar, 4000),
                new SqlParameter("@adm_AddTime", SqlDbType.DateTime)
            };
            parameterValues[0].Value = model.adm_UName;
            parameterValues[1].Value = model.adm_UPassword;
            // adm_Unlock is sent as a Bit; DataRowToModel reads it back as a bool.
            parameterValues[2].Value = model.adm_Unlock;
            parameterValues[3].Value = model.adm_TrueName;
            parameterValues[4].Value = model.adm_Email;
            parameterValues[5].Value = model.adm_Mphone;
            parameterValues[6].Value = model.adm_con1;
            parameterValues[7].Value = model.adm_con2;
            parameterValues[8].Value = model.adm_AddTime;
            object single = DbHelperSQL.GetSingle(builder.ToString(), parameterValues);
            // A null scalar from GetSingle is reported as 0, so 0 stands for no identity returned.
            if (single == null)
            {
                return 0;
            }
            return Convert.ToInt32(single);
        }

        /// <summary>
        /// Overwrites every column of the row with the matching adm_ID, including adm_UPassword and
        /// adm_AddTime. The model must therefore carry all current values, for example one loaded
        /// by GetModel. Returns true only when at least one row changed, and false for an unknown
        /// id.
        /// </summary>
        public bool Update(MelnoLia.Data.Model.dorbefen_AdminInfo model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update dorbefen_AdminInfo set ");
            builder.Append("adm_UName=@adm_UName,");
            builder.Append("adm_UPassword=@adm_UPassword,");
            builder.Append("adm_Unlock=@adm_Unlock,");
            builder.Append("adm_TrueName=@adm_TrueName,");
            builder.Append("adm_Email=@adm_Email,");
            builder.Append("adm_Mphone=@adm_Mphone,");
            builder.Append("adm_con1=@adm_con1,");
            builder.Append("adm_con2=@adm_con2,");
            builder.Append("adm_AddTime=@adm_AddTime");
            builder.Append(" where adm_ID=@adm_ID");
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@adm_UName", SqlDbType.VarChar, 4000),
                new SqlParameter("@adm_UPassword", SqlDbType.VarChar, 4000),
                new SqlParameter("@adm_Unlock", SqlDbType.Bit, 1),
                new SqlParameter("@adm_TrueName", SqlDbType.VarChar, 4000),
                new SqlParameter("@adm_Email", SqlDbType.VarChar, 4000),
                new SqlParameter("@adm_Mphone", SqlDbType.VarChar, 4000),
                new SqlParameter("@adm_con1", SqlDbType.VarChar, 4000),
                new SqlParameter("@adm_con2", SqlDbType.VarChar, 4000),
                new SqlParameter("@adm_AddTime", SqlDbType.DateTime),
                new SqlParameter("@adm_ID", SqlDbType.Int, 4)
            };
            parameterValues[0].Value = model.adm_UName;
            parameterValues[1].Value = model.adm_UPassword;
            parameterValues[2].Value = model.adm_Unlock;
            parameterValues[3].Value = model.adm_TrueName;
            parameterValues[4].Value = model.adm_Email;
            parameterValues[5].Value = model.adm_Mphone;
            parameterValues[6].Value = model.adm_con1;
            parameterValues[7].Value = model.adm_con2;
            parameterValues[8].Value = model.adm_AddTime;
            // adm_ID is the last parameter and only feeds the where clause; it is never itself
            // updated.
            parameterValues[9].Value = model.adm_ID;
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Removes the row with the given adm_ID; returns true when a row was removed and false
        /// when none matched.
        /// </summary>
        public bool Delete(int adm_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from dorbefen_AdminInfo ");
            builder.Append(" where adm_ID=@adm_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@adm_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = adm_ID;
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// adm_IDlist is a comma-separated id list or a sub-query that selects ids; it is spliced into the SQL as given.
        /// </summary>
        public bool DeleteList(string adm_IDlist)
        {
            // Example: "3,5,9" builds delete from dorbefen_AdminInfo where adm_ID in (3,5,9). An
            // empty list leaves "in ()", which is not valid T-SQL, so at least one id is needed.
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from dorbefen_AdminInfo ");
            builder.Append(" where adm_ID in (" + adm_IDlist + ")  ");
            int num = DbHelperSQL.ExecuteSql(builder.ToString());
            // True when one or more rows were deleted; ids in the list that match no row do not
            // affect the statement.
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Loads one administrator by id with a parameterised query and maps it through
        /// DataRowToModel. Returns null when no row matches, so callers must check before use.
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_AdminInfo GetModel(int adm_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select  top 1 adm_ID,adm_UName,adm_UPassword,adm_Unlock,adm_TrueName,adm_Email,adm_Mphone,adm_con1,adm_con2,adm_AddTime from dorbefen_AdminInfo ");
            builder.Append(" where adm_ID=@adm_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@adm_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = adm_ID;
            DataSet dataSet = DbHelperSQL.Query(builder.ToString(), parameterValues);
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(dataSet.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Builds a model from a row that carries all ten adm_ columns, as GetModel and GetList
        /// return. Indexing a column the row lacks throws, so rows from narrower queries cannot be
        /// mapped. A null row yields a model with only its default values.
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_AdminInfo DataRowToModel(DataRow row)
        {
            MelnoLia.Data.Model.dorbefen_AdminInfo model = new MelnoLia.Data.Model.dorbefen_AdminInfo();
            if (row != null)
            {
                // A database NULL arrives as DBNull, whose ToString() is empty, so this check
                // skips the parse and leaves the model default; the null comparison alone never
                // catches DBNull.
                if ((row["adm_ID"] != null) && (row["adm_ID"].ToString() != ""))
                {
                    model.adm_ID = int.Parse(row["adm_ID"].ToString());
                }
                // Text columns have no empty check, so a NULL becomes an empty string rather than
                // null.
                if (row["adm_UName"] != null)
                {
                    model.adm_UName = row["adm_UName"].ToString();
                }
                if (row["adm_UPassword"] != null)
                {
                    model.adm_UPassword = row["adm_UPassword"].ToString();
                }
                if ((row["adm_Unlock"] != null) && (row["adm_Unlock"].ToString() != ""))
                {
                    // Accepts the bool that a bit column gives (its ToString "True" lowers to
                    // "true") as well as a stored "1". Any other non-empty value, such as "False"
                    // or "0", sets false.
                    if ((row["adm_Unlock"].ToString() == "1") || (row["adm_Unlock"].ToString().ToLower() == "true"))
                    {
                        model.adm_Unlock = true;
                    }
                    else
                    {
                        model.adm_Unlock = false;
                    }
                }
                if (row["adm_TrueName"] != null)
                {
                    model.adm_TrueName = row["adm_TrueName"].ToString();
                }
                if (row["adm_Email"] != null)
                {
                    model.adm_Email = row["adm_Email"].ToString();
                }
                if (row["adm_Mphone"] != null)
                {
                    model.adm_Mphone = row["adm_Mphone"].ToString();
                }
                if (row["adm_con1"] != null)
                {
                    model.adm_con1 = row["adm_con1"].ToString();
                }
                if (row["adm_con2"] != null)
                {
                    model.adm_con2 = row["adm_con2"].ToString();
                }
                if ((row["adm_AddTime"] != null) && (row["adm_AddTime"].ToString() != ""))
                {
                    // The date is round-tripped through text with ToString and DateTime.Parse,
                    // which both use the current culture.
                    model.adm_AddTime = DateTime.Parse(row["adm_AddTime"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Returns all ten columns for rows matching strWhere, appended after " where " as raw SQL
        /// text, e.g. "adm_Unlock=1". A blank clause returns every row, and a null one throws at
        /// Trim().
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select adm_ID,adm_UName,adm_UPassword,adm_Unlock,adm_TrueName,adm_Email,adm_Mphone,adm_con1,adm_con2,adm_AddTime ");
            builder.Append(" FROM dorbefen_AdminInfo ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// A Top of 0 or less omits the TOP clause, so it means no limit. filedOrder is always
        /// appended after " order by ", so it must hold a valid expression such as "adm_ID desc".
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select ");
            if (Top > 0)
            {
                builder.Append(" top " + Top.ToString());
            }
            builder.Append(" adm_ID,adm_UName,adm_UPassword,adm_Unlock,adm_TrueName,adm_Email,adm_Mphone,adm_con1,adm_con2,adm_AddTime ");
            builder.Append(" FROM dorbefen_AdminInfo ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            builder.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// Counts matching rows with the same where handling as GetList; a null scalar becomes 0.
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) FROM dorbefen_AdminInfo ");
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
        /// Numbers the matching rows with ROW_NUMBER(), starting at 1, and keeps those whose number
        /// lies between startIndex and endIndex inclusive. Example: page 3 at 10 rows a page needs
        /// startIndex 21 and endIndex 30.
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("SELECT * FROM ( ");
            builder.Append(" SELECT ROW_NUMBER() OVER (");
            // orderby gets a "T." prefix, which qualifies only its first column: "adm_AddTime
            // desc" becomes "order by T.adm_AddTime desc". A blank orderby falls back to highest
            // id first, and a null one throws at Trim().
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                builder.Append("order by T." + orderby);
            }
            else
            {
                builder.Append("order by T.adm_ID desc");
            }
            // T.* returns every table column after the Row number, so these rows carry one more
            // column than GetList rows.
            builder.Append(")AS Row, T.*  from dorbefen_AdminInfo T ");
            // The filter sits inside the subquery, before numbering, so row numbers count only
            // matching rows.
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                builder.Append(" WHERE " + strWhere);
            }
            builder.Append(" ) TT");
            // The two indexes are formatted into the text as plain integers, and both bounds are
            // inclusive.
            builder.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(builder.ToString());
        }
    }
}
