/*
 * Maps the dorbefen_CustomClass table to its model with SQL built in a StringBuilder and run by
 * DbHelperSQL. Exists, Add, Update, Delete and GetModel work on single rows and pass their values
 * as bound parameters keyed by cc_ID. The list, count, bulk-delete and paging queries instead
 * append caller-supplied condition and ordering text directly into the statement. DataRowToModel
 * turns rows read back into models; GetModel uses it, and callers can apply it to rows from
 * GetList or GetListByPage. The class holds no fields, so each call is independent of the others.
 */
namespace MelnoLia.Basic.DAL
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;
    using MelnoLia.Data.Model;
    using MelnoLia.Utility;

    public class dorbefen_CustomClass
    {
        public dorbefen_CustomClass()
        {
        }

        /// <summary>
        /// Passes the key column name and the table name to the shared helper, which computes the
        /// value.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("cc_ID", "dorbefen_CustomClass");
        }

        public bool Exists(int cc_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) from dorbefen_CustomClass");
            builder.Append(" where cc_ID=@cc_ID");
            // The id is bound as an Int parameter, and the helper's Exists turns the result of
            // this count query into the boolean.
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@cc_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = cc_ID;
            return DbHelperSQL.Exists(builder.ToString(), parameterValues);
        }

        public int Add(MelnoLia.Data.Model.dorbefen_CustomClass model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into dorbefen_CustomClass(");
            builder.Append("cc_TemplateGroup,cc_Guid,cc_Name,cc_P_id,cc_PGuid,cc_Dirname,cc_HtmlFile,cc_Link,cc_Tax,cc_Display,cc_DataTid,cc_ConTable,cc_TemplateGuid,cc_ContemplateGuid,cc_InputTemplateGuid,cc_Type,cc_Domain,cc_Title,cc_KeyWords,cc_Description,cc_Con,cc_Pic,cc_Target,cc_UpTime,cc_AddTime)");
            builder.Append(" values (");
            builder.Append("@cc_TemplateGroup,@cc_Guid,@cc_Name,@cc_P_id,@cc_PGuid,@cc_Dirname,@cc_HtmlFile,@cc_Link,@cc_Tax,@cc_Display,@cc_DataTid,@cc_ConTable,@cc_TemplateGuid,@cc_ContemplateGuid,@cc_InputTemplateGuid,@cc_Type,@cc_Domain,@cc_Title,@cc_KeyWords,@cc_Description,@cc_Con,@cc_Pic,@cc_Target,@cc_UpTime,@cc_AddTime)");
            builder.Append(";select @@IDENTITY");
            // Text columns are declared as VarChar of size 4000 and integer columns as Int of size
            // 4. The order declared here fixes which index each value below must use.
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@cc_TemplateGroup", SqlDbType.VarChar, 4000),
                new SqlParameter("@cc_Guid", SqlDbType.VarChar, 4000),
                new SqlParameter("@cc_Name", SqlDbType.VarChar, 4000),
                new SqlParameter("@cc_P_id", SqlDbType.Int, 4),
                new SqlParameter("@cc_PGuid", SqlDbType.VarChar, 4000),
                new SqlParameter("@cc_Dirname", SqlDbType.VarChar, 4000),
                new SqlParameter("@cc_HtmlFile", SqlDbType.VarChar, 4000),
                new SqlParameter("@cc_Link", SqlDbType.VarChar, 4000),
                new SqlParameter("@cc_Tax", SqlDbType.Int, 4),
                new SqlParameter("@cc_Display", SqlDbType.VarChar, 4000),
                new SqlParameter("@cc_DataTid", SqlDbType.Int, 4),
                new SqlParameter("@cc_ConTable", SqlDbType.VarChar, 4000),
                new SqlParameter("@cc_TemplateGuid", SqlDbType.VarChar, 4000),
                new SqlParameter("@cc_ContemplateGuid", SqlDbType.VarChar, 4000),
                new SqlParameter("@cc_InputTemplateGuid", SqlDbType.VarChar, 4000),
                new SqlParameter("@cc_Type", SqlDbType.Int, 4),
                new SqlParameter("@cc_Domain", SqlDbType.VarChar, 4000),
                new SqlParameter("@cc_Title", SqlDbType.VarChar, 4000),
                new SqlParameter("@cc_KeyWords", SqlDbType.VarChar, 4000),
                new SqlParameter("@cc_Description", SqlDbType.VarChar, 4000),
                new SqlParameter("@cc_Con", SqlDbType.VarChar, 4000),
                new SqlParameter("@cc_Pic", SqlDbType.VarChar, 4000),
                new SqlParameter("@cc_Target", SqlDbType.VarChar, 4000),
                new SqlParameter("@cc_UpTime", SqlDbType.DateTime),
                new SqlParameter("@cc_AddTime", SqlDbType.DateTime)
            };
            // Indexes 0 to 24 follow the declaration order exactly. A new column must be added to
            // both SQL lists, the array and this block, with the array and this block kept in
            // step.
            parameterValues[0].Value = model.cc_TemplateGroup;
            parameterValues[1].Value = model.cc_Guid;
            parameterValues[2].Value = model.cc_Name;
            parameterValues[3].Value = model.cc_P_id;
            parameterValues[4].Value = model.cc_PGuid;
            parameterValues[5].Value = model.cc_Dirname;
            parameterValues[6].Value = model.cc_HtmlFile;
            parameterValues[7].Value = model.cc_Link;
            parameterValues[8].Value = model.cc_Tax;
            parameterValues[9].Value = model.cc_Display;
            parameterValues[10].Value = model.cc_DataTid;
            parameterValues[11].Value = model.cc_ConTable;
            parameterValues[12].Value = model.cc_TemplateGuid;
            parameterValues[13].Value = model.cc_ContemplateGuid;
            parameterValues[14].Value = model.cc_InputTemplateGuid;
            parameterValues[15].Value = model.cc_Type;
            parameterValues[16].Value = model.cc_Domain;
            parameterValues[17].Value = model.cc_Title;
            parameterValues[18].Value = model.cc_KeyWords;
            parameterValues[19].Value = model.cc_Description;
            parameterValues[20].Value = model.cc_Con;
            parameterValues[21].Value = model.cc_Pic;
            parameterValues[22].Value = model.cc_Target;
            parameterValues[23].Value = model.cc_UpTime;
            parameterValues[24].Value = model.cc_AddTime;
            object single = DbHelperSQL.GetSingle(builder.ToString(), parameterValues);
            if (single == null)
            {
                return 0;
            }
            return Convert.ToInt32(single);
        }

        /// <summary>
        /// Overwrites all 25 data columns, cc_AddTime included, on the row whose cc_ID matches.
        /// When only some fields change, the model should still hold the row's current values, for
        /// example as loaded by GetModel.
        /// </summary>
        public bool Update(MelnoLia.Data.Model.dorbefen_CustomClass model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update dorbefen_CustomClass set ");
            builder.Append("cc_TemplateGroup=@cc_TemplateGroup,");
            builder.Append("cc_Guid=@cc_Guid,");
            builder.Append("cc_Name=@cc_Name,");
            builder.Append("cc_P_id=@cc_P_id,");
            builder.Append("cc_PGuid=@cc_PGuid,");
            builder.Append("cc_Dirname=@cc_Dirname,");
            builder.Append("cc_HtmlFile=@cc_HtmlFile,");
            builder.Append("cc_Link=@cc_Link,");
            builder.Append("cc_Tax=@cc_Tax,");
            builder.Append("cc_Display=@cc_Display,");
            builder.Append("cc_DataTid=@cc_DataTid,");
            builder.Append("cc_ConTable=@cc_ConTable,");
            builder.Append("cc_TemplateGuid=@cc_TemplateGuid,");
            builder.Append("cc_ContemplateGuid=@cc_ContemplateGuid,");
            builder.Append("cc_InputTemplateGuid=@cc_InputTemplateGuid,");
            builder.Append("cc_Type=@cc_Type,");
            builder.Append("cc_Domain=@cc_Domain,");
            builder.Append("cc_Title=@cc_Title,");
            builder.Append("cc_KeyWords=@cc_KeyWords,");
            builder.Append("cc_Description=@cc_Description,");
            builder.Append("cc_Con=@cc_Con,");
            builder.Append("cc_Pic=@cc_Pic,");
            builder.Append("cc_Target=@cc_Target,");
            builder.Append("cc_UpTime=@cc_UpTime,");
            builder.Append("cc_AddTime=@cc_AddTime");
            builder.Append(" where cc_ID=@cc_ID");
            // cc_ID is declared last, at index 25, and feeds only the where clause, not the set
            // list.
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@cc_TemplateGroup", SqlDbType.VarChar, 4000),
                new SqlParameter("@cc_Guid", SqlDbType.VarChar, 4000),
                new SqlParameter("@cc_Name", SqlDbType.VarChar, 4000),
                new SqlParameter("@cc_P_id", SqlDbType.Int, 4),
                new SqlParameter("@cc_PGuid", SqlDbType.VarChar, 4000),
                new SqlParameter("@cc_Dirname", SqlDbType.VarChar, 4000),
                new SqlParameter("@cc_HtmlFile", SqlDbType.VarChar, 4000),
                new SqlParameter("@cc_Link", SqlDbType.VarChar, 4000),
                new SqlParameter("@cc_Tax", SqlDbType.Int, 4),
                new SqlParameter("@cc_Display", SqlDbType.VarChar, 4000),
                new SqlParameter("@cc_DataTid", SqlDbType.Int, 4),
                new SqlParameter("@cc_ConTable", SqlDbType.VarChar, 4000),
                new SqlParameter("@cc_TemplateGuid", SqlDbType.VarChar, 4000),
                new SqlParameter("@cc_ContemplateGuid", SqlDbType.VarChar, 4000),
                new SqlParameter("@cc_InputTemplateGuid", SqlDbType.VarChar, 4000),
                new SqlParameter("@cc_Type", SqlDbType.Int, 4),
                new SqlParameter("@cc_Domain", SqlDbType.VarChar, 4000),
                new SqlParameter("@cc_Title", SqlDbType.VarChar, 4000),
                new SqlParameter("@cc_KeyWords", SqlDbType.VarChar, 4000),
                new SqlParameter("@cc_Description", SqlDbType.VarChar, 4000),
                new SqlParameter("@cc_Con", SqlDbType.VarChar, 4000),
                new SqlParameter("@cc_Pic", SqlDbType.VarChar, 4000),
                new SqlParameter("@cc_Target", SqlDbType.VarChar, 4000),
                new SqlParameter("@cc_UpTime", SqlDbType.DateTime),
                new SqlParameter("@cc_AddTime", SqlDbType.DateTime),
                new SqlParameter("@cc_ID", SqlDbType.Int, 4)
            };
            parameterValues[0].Value = model.cc_TemplateGroup;
            parameterValues[1].Value = model.cc_Guid;
            parameterValues[2].Value = model.cc_Name;
            parameterValues[3].Value = model.cc_P_id;
            parameterValues[4].Value = model.cc_PGuid;
            parameterValues[5].Value = model.cc_Dirname;
            parameterValues[6].Value = model.cc_HtmlFile;
            parameterValues[7].Value = model.cc_Link;
            parameterValues[8].Value = model.cc_Tax;
            parameterValues[9].Value = model.cc_Display;
            parameterValues[10].Value = model.cc_DataTid;
            parameterValues[11].Value = model.cc_ConTable;
            parameterValues[12].Value = model.cc_TemplateGuid;
            parameterValues[13].Value = model.cc_ContemplateGuid;
            parameterValues[14].Value = model.cc_InputTemplateGuid;
            parameterValues[15].Value = model.cc_Type;
            parameterValues[16].Value = model.cc_Domain;
            parameterValues[17].Value = model.cc_Title;
            parameterValues[18].Value = model.cc_KeyWords;
            parameterValues[19].Value = model.cc_Description;
            parameterValues[20].Value = model.cc_Con;
            parameterValues[21].Value = model.cc_Pic;
            parameterValues[22].Value = model.cc_Target;
            parameterValues[23].Value = model.cc_UpTime;
            parameterValues[24].Value = model.cc_AddTime;
            parameterValues[25].Value = model.cc_ID;
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            // Gives true when at least one row changed; a cc_ID that matches nothing gives false
            // rather than an error.
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Deletes by a bound cc_ID and gives true only when a row was removed.
        /// </summary>
        public bool Delete(int cc_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from dorbefen_CustomClass ");
            builder.Append(" where cc_ID=@cc_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@cc_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = cc_ID;
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// cc_IDlist is a comma-separated id list or a sub-query that selects ids; it is spliced into the SQL as given.
        /// </summary>
        public bool DeleteList(string cc_IDlist)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from dorbefen_CustomClass ");
            // The list text becomes the body of an IN clause; for example, "3,5,8" yields "where
            // cc_ID in (3,5,8)".
            builder.Append(" where cc_ID in (" + cc_IDlist + ")  ");
            int num = DbHelperSQL.ExecuteSql(builder.ToString());
            // Gives true when any listed row was removed, even if other listed ids matched
            // nothing.
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Looks up one row by a bound cc_ID, with "top 1" limiting the result to a single row. An
        /// empty result table gives null instead of a model, so callers must check for null.
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_CustomClass GetModel(int cc_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select  top 1 cc_ID,cc_TemplateGroup,cc_Guid,cc_Name,cc_P_id,cc_PGuid,cc_Dirname,cc_HtmlFile,cc_Link,cc_Tax,cc_Display,cc_DataTid,cc_ConTable,cc_TemplateGuid,cc_ContemplateGuid,cc_InputTemplateGuid,cc_Type,cc_Domain,cc_Title,cc_KeyWords,cc_Description,cc_Con,cc_Pic,cc_Target,cc_UpTime,cc_AddTime from dorbefen_CustomClass ");
            builder.Append(" where cc_ID=@cc_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@cc_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = cc_ID;
            DataSet dataSet = DbHelperSQL.Query(builder.ToString(), parameterValues);
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(dataSet.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Builds a model from a row that holds all 26 columns read below; a missing column makes
        /// the DataRow indexer throw. A null row gives back a model with only its default values.
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_CustomClass DataRowToModel(DataRow row)
        {
            MelnoLia.Data.Model.dorbefen_CustomClass model = new MelnoLia.Data.Model.dorbefen_CustomClass();
            if (row != null)
            {
                // A database NULL comes back as DBNull, whose ToString is empty. The empty-string
                // test therefore skips NULL integer and date columns and leaves the model's
                // default in place; non-numeric text would make int.Parse throw.
                if ((row["cc_ID"] != null) && (row["cc_ID"].ToString() != ""))
                {
                    model.cc_ID = int.Parse(row["cc_ID"].ToString());
                }
                // The indexer returns DBNull rather than null for a NULL column, so this test
                // passes for NULL values too and they become empty strings.
                if (row["cc_TemplateGroup"] != null)
                {
                    model.cc_TemplateGroup = row["cc_TemplateGroup"].ToString();
                }
                if (row["cc_Guid"] != null)
                {
                    model.cc_Guid = row["cc_Guid"].ToString();
                }
                if (row["cc_Name"] != null)
                {
                    model.cc_Name = row["cc_Name"].ToString();
                }
                if ((row["cc_P_id"] != null) && (row["cc_P_id"].ToString() != ""))
                {
                    model.cc_P_id = int.Parse(row["cc_P_id"].ToString());
                }
                if (row["cc_PGuid"] != null)
                {
                    model.cc_PGuid = row["cc_PGuid"].ToString();
                }
                if (row["cc_Dirname"] != null)
                {
                    model.cc_Dirname = row["cc_Dirname"].ToString();
                }
                if (row["cc_HtmlFile"] != null)
                {
                    model.cc_HtmlFile = row["cc_HtmlFile"].ToString();
                }
                if (row["cc_Link"] != null)
                {
                    model.cc_Link = row["cc_Link"].ToString();
                }
                if ((row["cc_Tax"] != null) && (row["cc_Tax"].ToString() != ""))
                {
                    model.cc_Tax = int.Parse(row["cc_Tax"].ToString());
                }
                if (row["cc_Display"] != null)
                {
                    model.cc_Display = row["cc_Display"].ToString();
                }
                if ((row["cc_DataTid"] != null) && (row["cc_DataTid"].ToString() != ""))
                {
                    model.cc_DataTid = int.Parse(row["cc_DataTid"].ToString());
                }
                if (row["cc_ConTable"] != null)
                {
                    model.cc_ConTable = row["cc_ConTable"].ToString();
                }
                if (row["cc_TemplateGuid"] != null)
                {
                    model.cc_TemplateGuid = row["cc_TemplateGuid"].ToString();
                }
                if (row["cc_ContemplateGuid"] != null)
                {
                    model.cc_ContemplateGuid = row["cc_ContemplateGuid"].ToString();
                }
                if (row["cc_InputTemplateGuid"] != null)
                {
                    model.cc_InputTemplateGuid = row["cc_InputTemplateGuid"].ToString();
                }
                if ((row["cc_Type"] != null) && (row["cc_Type"].ToString() != ""))
                {
                    model.cc_Type = int.Parse(row["cc_Type"].ToString());
                }
                if (row["cc_Domain"] != null)
                {
                    model.cc_Domain = row["cc_Domain"].ToString();
                }
                if (row["cc_Title"] != null)
                {
                    model.cc_Title = row["cc_Title"].ToString();
                }
                if (row["cc_KeyWords"] != null)
                {
                    model.cc_KeyWords = row["cc_KeyWords"].ToString();
                }
                if (row["cc_Description"] != null)
                {
                    model.cc_Description = row["cc_Description"].ToString();
                }
                if (row["cc_Con"] != null)
                {
                    model.cc_Con = row["cc_Con"].ToString();
                }
                if (row["cc_Pic"] != null)
                {
                    model.cc_Pic = row["cc_Pic"].ToString();
                }
                if (row["cc_Target"] != null)
                {
                    model.cc_Target = row["cc_Target"].ToString();
                }
                // The date is turned into text and parsed back with DateTime.Parse, and both steps
                // use the current culture. A value that does not parse throws.
                if ((row["cc_UpTime"] != null) && (row["cc_UpTime"].ToString() != ""))
                {
                    model.cc_UpTime = DateTime.Parse(row["cc_UpTime"].ToString());
                }
                if ((row["cc_AddTime"] != null) && (row["cc_AddTime"].ToString() != ""))
                {
                    model.cc_AddTime = DateTime.Parse(row["cc_AddTime"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Returns every column for the rows matching strWhere, which is appended after WHERE as
        /// SQL text. An empty or whitespace-only condition returns the whole table, and a null one
        /// throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select cc_ID,cc_TemplateGroup,cc_Guid,cc_Name,cc_P_id,cc_PGuid,cc_Dirname,cc_HtmlFile,cc_Link,cc_Tax,cc_Display,cc_DataTid,cc_ConTable,cc_TemplateGuid,cc_ContemplateGuid,cc_InputTemplateGuid,cc_Type,cc_Domain,cc_Title,cc_KeyWords,cc_Description,cc_Con,cc_Pic,cc_Target,cc_UpTime,cc_AddTime ");
            builder.Append(" FROM dorbefen_CustomClass ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// A Top above 0 adds a top clause; for example, 10 gives "select  top 10 ...". A Top of 0
        /// or less returns all matching rows.
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select ");
            if (Top > 0)
            {
                builder.Append(" top " + Top.ToString());
            }
            builder.Append(" cc_ID,cc_TemplateGroup,cc_Guid,cc_Name,cc_P_id,cc_PGuid,cc_Dirname,cc_HtmlFile,cc_Link,cc_Tax,cc_Display,cc_DataTid,cc_ConTable,cc_TemplateGuid,cc_ContemplateGuid,cc_InputTemplateGuid,cc_Type,cc_Domain,cc_Title,cc_KeyWords,cc_Description,cc_Con,cc_Pic,cc_Target,cc_UpTime,cc_AddTime ");
            builder.Append(" FROM dorbefen_CustomClass ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            // filedOrder is always appended, so it must hold a non-empty ordering such as "cc_Tax
            // asc".
            builder.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// Counts the rows matching the same kind of condition text that GetList takes.
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) FROM dorbefen_CustomClass ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            // A null result from the helper is reported as 0 rows.
            object single = DbHelperSQL.GetSingle(builder.ToString());
            if (single == null)
            {
                return 0;
            }
            return Convert.ToInt32(single);
        }

        /// <summary>
        /// Numbers the matching rows with ROW_NUMBER, starting at 1, in the requested order. It
        /// then keeps the rows whose number lies between startIndex and endIndex inclusive; with
        /// pages of 10, page 2 is startIndex 11 and endIndex 20. Each result row also carries an
        /// extra Row column in front of the table's columns.
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("SELECT * FROM ( ");
            builder.Append(" SELECT ROW_NUMBER() OVER (");
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                // orderby is prefixed with "T.", so it must begin with a column of the table; for
                // example, "cc_Tax asc" becomes "order by T.cc_Tax asc". A null orderby throws at
                // the Trim above.
                builder.Append("order by T." + orderby);
            }
            else
            {
                // With an empty or whitespace orderby, numbering runs from the highest cc_ID down.
                builder.Append("order by T.cc_ID desc");
            }
            builder.Append(")AS Row, T.*  from dorbefen_CustomClass T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                // The filter sits inside the subquery, so numbering covers only the matching rows
                // and the page bounds count filtered rows, not table rows.
                builder.Append(" WHERE " + strWhere);
            }
            builder.Append(" ) TT");
            // The bounds are formatted into the text as integers. When startIndex is greater than
            // endIndex, BETWEEN matches nothing and the result set is empty.
            builder.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(builder.ToString());
        }
    }
}
