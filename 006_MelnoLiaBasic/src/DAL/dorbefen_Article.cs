/*
 * Reads and writes rows of the dorbefen_Article table through the shared DbHelperSQL helper,
 * issuing one SQL batch per call, and maps result rows onto the Data.Model article object.
 * Single-row lookups and writes bind the article key or the model values as typed parameters,
 * while the list, count, paging and bulk-delete methods append caller-supplied SQL fragments to
 * the statement text. GetModel passes its one row to DataRowToModel, and rows from GetList or
 * GetListByPage can go through the same mapper because they carry the same column names. Add and
 * Update bind the same twenty-five columns in the same positional order. The class holds no state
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

    /// <summary>
    /// Stateless data-access class, so any instance can be shared or created per call; every method
    /// builds its SQL text in a StringBuilder and hands it to DbHelperSQL together with any
    /// parameters.
    /// </summary>
    public class dorbefen_Article
    {
        public dorbefen_Article()
        {
        }

        /// <summary>
        /// Returns the article's CustomClassId column as text, or an empty string when no article
        /// has that id.
        /// </summary>
        public string GetCustomClassIdById(int id)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select CustomClassId from dorbefen_Article where art_ID=@art_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@art_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = id;
            DataSet dataSet = DbHelperSQL.Query(builder.ToString(), parameterValues);
            string result = string.Empty;
            // Both checks guard the indexing below: with no table or no row, the method falls
            // through and returns string.Empty instead of throwing.
            if (dataSet.Tables.Count > 0 && dataSet.Tables[0].Rows.Count > 0)
            {
                // A NULL CustomClassId comes back as DBNull, whose ToString is empty, so callers
                // get "" both for a missing article and for a NULL class id.
                result = dataSet.Tables[0].Rows[0][0].ToString();
            }
            return result;
        }

        /// <summary>
        /// Resolves the template file path for an article by joining it to its custom class and
        /// then to the template rows named by the class's two template guids.
        /// </summary>
        public string GetTemPathById(int id)
        {
            StringBuilder builder = new StringBuilder();
            // The inner join to dorbefen_CustomClass means an article whose CustomClassId matches
            // no class yields no row, and the method then returns an empty string.
            builder.Append(" select T1.FilePath,T2.FilePath from dorbefen_Article A inner join dorbefen_CustomClass CC on A.CustomClassId=CC.cc_ID ");
            // Left joins keep the row even when a guid matches no template; the missing FilePath
            // then arrives as DBNull and reads as "".
            builder.Append(" left join dorbefen_Template T1 on T1.Guid=CC.cc_ContemplateGuid left join dorbefen_Template T2 on T2.Guid=CC.cc_TemplateGuid ");
            builder.Append(" where A.art_ID=@art_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@art_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = id;
            DataSet dataSet = DbHelperSQL.Query(builder.ToString(), parameterValues);
            string result = string.Empty;
            if (dataSet.Tables.Count > 0 && dataSet.Tables[0].Rows.Count > 0)
            {
                // The path from the cc_ContemplateGuid template (T1) takes precedence. Only when
                // it is empty or NULL is the cc_TemplateGuid path (T2) used, so if T1 is "a.html"
                // and T2 is "b.html" the result is "a.html", and if T1 is NULL the result is
                // "b.html".
                result = dataSet.Tables[0].Rows[0][0].ToString();
                if (result == "")
                {
                    result = dataSet.Tables[0].Rows[0][1].ToString();
                }
            }
            return result;
        }

        /// <summary>
        /// Delegates to the helper with the key column and table name; what is returned for an
        /// empty table depends on DbHelperSQL.GetMaxID.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("art_ID", "dorbefen_Article");
        }

        /// <summary>
        /// Builds a count(1) query on the key and lets DbHelperSQL.Exists turn the scalar result
        /// into a boolean.
        /// </summary>
        public bool Exists(int art_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) from dorbefen_Article");
            builder.Append(" where art_ID=@art_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@art_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = art_ID;
            return DbHelperSQL.Exists(builder.ToString(), parameterValues);
        }

        /// <summary>
        /// Inserts the model as a new row and returns the id read back by the trailing select, or 0
        /// when the batch yields no scalar value; art_ID itself is not inserted, since the identity
        /// value comes from the database.
        /// </summary>
        public int Add(MelnoLia.Data.Model.dorbefen_Article model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into dorbefen_Article(");
            builder.Append("art_Attribute,art_Title,art_AbTitle,art_TitleColor,art_Tags,art_From,art_Author,art_Pic,art_AbCon,art_Con,art_KeyWords,art_Description,art_HtmlFile,art_HrefUrl,art_Ato,art_Uid,CustomClassId,art_AudiTing,art_Views,art_PageWay,art_IsAllowComment,art_IsCreated,art_Build,art_UpDateTime,art_AddTime)");
            builder.Append(" values (");
            builder.Append("@art_Attribute,@art_Title,@art_AbTitle,@art_TitleColor,@art_Tags,@art_From,@art_Author,@art_Pic,@art_AbCon,@art_Con,@art_KeyWords,@art_Description,@art_HtmlFile,@art_HrefUrl,@art_Ato,@art_Uid,@CustomClassId,@art_AudiTing,@art_Views,@art_PageWay,@art_IsAllowComment,@art_IsCreated,@art_Build,@art_UpDateTime,@art_AddTime)");
            // Appending the select to the same batch makes DbHelperSQL.GetSingle receive the new
            // identity value as the first column of the first row.
            builder.Append(";select @@IDENTITY");
            // The array order is the contract with the assignments below: index 0 is art_Attribute
            // through index 24 art_AddTime, matching the column and value lists above. Inserting a
            // column in one place only shifts every later value into the wrong parameter.
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@art_Attribute", SqlDbType.VarChar, 4000),
                new SqlParameter("@art_Title", SqlDbType.VarChar, 4000),
                new SqlParameter("@art_AbTitle", SqlDbType.VarChar, 4000),
                new SqlParameter("@art_TitleColor", SqlDbType.VarChar, 4000),
                new SqlParameter("@art_Tags", SqlDbType.VarChar, 4000),
                new SqlParameter("@art_From", SqlDbType.VarChar, 4000),
                new SqlParameter("@art_Author", SqlDbType.VarChar, 4000),
                new SqlParameter("@art_Pic", SqlDbType.VarChar, 4000),
                new SqlParameter("@art_AbCon", SqlDbType.VarChar, 4000),
                new SqlParameter("@art_Con", SqlDbType.Text, int.MaxValue),
                new SqlParameter("@art_KeyWords", SqlDbType.VarChar, 4000),
                new SqlParameter("@art_Description", SqlDbType.VarChar, 4000),
                new SqlParameter("@art_HtmlFile", SqlDbType.VarChar, 4000),
                new SqlParameter("@art_HrefUrl", SqlDbType.VarChar, 4000),
                new SqlParameter("@art_Ato", SqlDbType.VarChar, 4000),
                new SqlParameter("@art_Uid", SqlDbType.Int, 4),
                new SqlParameter("@CustomClassId", SqlDbType.Int, 4),
                new SqlParameter("@art_AudiTing", SqlDbType.Int, 4),
                new SqlParameter("@art_Views", SqlDbType.Int, 4),
                new SqlParameter("@art_PageWay", SqlDbType.Bit, 1),
                new SqlParameter("@art_IsAllowComment", SqlDbType.Bit, 1),
                new SqlParameter("@art_IsCreated", SqlDbType.Bit, 1),
                new SqlParameter("@art_Build", SqlDbType.Bit, 1),
                new SqlParameter("@art_UpDateTime", SqlDbType.DateTime),
                new SqlParameter("@art_AddTime", SqlDbType.DateTime)
            };
            parameterValues[0].Value = model.art_Attribute;
            parameterValues[1].Value = model.art_Title;
            parameterValues[2].Value = model.art_AbTitle;
            parameterValues[3].Value = model.art_TitleColor;
            parameterValues[4].Value = model.art_Tags;
            parameterValues[5].Value = model.art_From;
            parameterValues[6].Value = model.art_Author;
            parameterValues[7].Value = model.art_Pic;
            parameterValues[8].Value = model.art_AbCon;
            parameterValues[9].Value = model.art_Con;
            parameterValues[10].Value = model.art_KeyWords;
            parameterValues[11].Value = model.art_Description;
            parameterValues[12].Value = model.art_HtmlFile;
            parameterValues[13].Value = model.art_HrefUrl;
            parameterValues[14].Value = model.art_Ato;
            parameterValues[15].Value = model.art_Uid;
            parameterValues[16].Value = model.CustomClassId;
            parameterValues[17].Value = model.art_AudiTing;
            parameterValues[18].Value = model.art_Views;
            parameterValues[19].Value = model.art_PageWay;
            parameterValues[20].Value = model.art_IsAllowComment;
            parameterValues[21].Value = model.art_IsCreated;
            parameterValues[22].Value = model.art_Build;
            parameterValues[23].Value = model.art_UpDateTime;
            parameterValues[24].Value = model.art_AddTime;
            // GetSingle runs the insert and the select together; its result is converted with
            // Convert.ToInt32 because the identity value is not necessarily returned as an int.
            object single = DbHelperSQL.GetSingle(builder.ToString(), parameterValues);
            if (single == null)
            {
                return 0;
            }
            return Convert.ToInt32(single);
        }

        /// <summary>
        /// Overwrites every column of the row whose art_ID equals model.art_ID with the model's
        /// values and returns true when at least one row was affected. Columns such as art_AddTime
        /// and art_Views are written too, so the model must carry current values for all fields,
        /// typically by loading it with GetModel first.
        /// </summary>
        public bool Update(MelnoLia.Data.Model.dorbefen_Article model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update dorbefen_Article set ");
            builder.Append("art_Attribute=@art_Attribute,");
            builder.Append("art_Title=@art_Title,");
            builder.Append("art_AbTitle=@art_AbTitle,");
            builder.Append("art_TitleColor=@art_TitleColor,");
            builder.Append("art_Tags=@art_Tags,");
            builder.Append("art_From=@art_From,");
            builder.Append("art_Author=@art_Author,");
            builder.Append("art_Pic=@art_Pic,");
            builder.Append("art_AbCon=@art_AbCon,");
            builder.Append("art_Con=@art_Con,");
            builder.Append("art_KeyWords=@art_KeyWords,");
            builder.Append("art_Description=@art_Description,");
            builder.Append("art_HtmlFile=@art_HtmlFile,");
            builder.Append("art_HrefUrl=@art_HrefUrl,");
            builder.Append("art_Ato=@art_Ato,");
            builder.Append("art_Uid=@art_Uid,");
            builder.Append("CustomClassId=@CustomClassId,");
            builder.Append("art_AudiTing=@art_AudiTing,");
            builder.Append("art_Views=@art_Views,");
            builder.Append("art_PageWay=@art_PageWay,");
            builder.Append("art_IsAllowComment=@art_IsAllowComment,");
            builder.Append("art_IsCreated=@art_IsCreated,");
            builder.Append("art_Build=@art_Build,");
            builder.Append("art_UpDateTime=@art_UpDateTime,");
            builder.Append("art_AddTime=@art_AddTime");
            // The key is the last placeholder and is bound at index 25, after the same twenty-five
            // column parameters used by Add.
            builder.Append(" where art_ID=@art_ID");
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@art_Attribute", SqlDbType.VarChar, 4000),
                new SqlParameter("@art_Title", SqlDbType.VarChar, 4000),
                new SqlParameter("@art_AbTitle", SqlDbType.VarChar, 4000),
                new SqlParameter("@art_TitleColor", SqlDbType.VarChar, 4000),
                new SqlParameter("@art_Tags", SqlDbType.VarChar, 4000),
                new SqlParameter("@art_From", SqlDbType.VarChar, 4000),
                new SqlParameter("@art_Author", SqlDbType.VarChar, 4000),
                new SqlParameter("@art_Pic", SqlDbType.VarChar, 4000),
                new SqlParameter("@art_AbCon", SqlDbType.VarChar, 4000),
                new SqlParameter("@art_Con", SqlDbType.Text, int.MaxValue),
                new SqlParameter("@art_KeyWords", SqlDbType.VarChar, 4000),
                new SqlParameter("@art_Description", SqlDbType.VarChar, 4000),
                new SqlParameter("@art_HtmlFile", SqlDbType.VarChar, 4000),
                new SqlParameter("@art_HrefUrl", SqlDbType.VarChar, 4000),
                new SqlParameter("@art_Ato", SqlDbType.VarChar, 4000),
                new SqlParameter("@art_Uid", SqlDbType.Int, 4),
                new SqlParameter("@CustomClassId", SqlDbType.Int, 4),
                new SqlParameter("@art_AudiTing", SqlDbType.Int, 4),
                new SqlParameter("@art_Views", SqlDbType.Int, 4),
                new SqlParameter("@art_PageWay", SqlDbType.Bit, 1),
                new SqlParameter("@art_IsAllowComment", SqlDbType.Bit, 1),
                new SqlParameter("@art_IsCreated", SqlDbType.Bit, 1),
                new SqlParameter("@art_Build", SqlDbType.Bit, 1),
                new SqlParameter("@art_UpDateTime", SqlDbType.DateTime),
                new SqlParameter("@art_AddTime", SqlDbType.DateTime),
                new SqlParameter("@art_ID", SqlDbType.Int, 4)
            };
            parameterValues[0].Value = model.art_Attribute;
            parameterValues[1].Value = model.art_Title;
            parameterValues[2].Value = model.art_AbTitle;
            parameterValues[3].Value = model.art_TitleColor;
            parameterValues[4].Value = model.art_Tags;
            parameterValues[5].Value = model.art_From;
            parameterValues[6].Value = model.art_Author;
            parameterValues[7].Value = model.art_Pic;
            parameterValues[8].Value = model.art_AbCon;
            parameterValues[9].Value = model.art_Con;
            parameterValues[10].Value = model.art_KeyWords;
            parameterValues[11].Value = model.art_Description;
            parameterValues[12].Value = model.art_HtmlFile;
            parameterValues[13].Value = model.art_HrefUrl;
            parameterValues[14].Value = model.art_Ato;
            parameterValues[15].Value = model.art_Uid;
            parameterValues[16].Value = model.CustomClassId;
            parameterValues[17].Value = model.art_AudiTing;
            parameterValues[18].Value = model.art_Views;
            parameterValues[19].Value = model.art_PageWay;
            parameterValues[20].Value = model.art_IsAllowComment;
            parameterValues[21].Value = model.art_IsCreated;
            parameterValues[22].Value = model.art_Build;
            parameterValues[23].Value = model.art_UpDateTime;
            parameterValues[24].Value = model.art_AddTime;
            parameterValues[25].Value = model.art_ID;
            // ExecuteSql returns the affected-row count; 0 means no article had that id, which the
            // method reports as false.
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Removes one article by key; returns false when nothing matched, so deleting the same id
        /// twice gives true and then false.
        /// </summary>
        public bool Delete(int art_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from dorbefen_Article ");
            builder.Append(" where art_ID=@art_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@art_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = art_ID;
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// art_IDlist is a comma-separated id list or a sub-query that selects ids; it is spliced into the SQL as given.
        /// </summary>
        public bool DeleteList(string art_IDlist)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from dorbefen_Article ");
            builder.Append(" where art_ID in (" + art_IDlist + ")  ");
            // Runs without parameters because the id list is part of the statement text; the
            // result is true when any listed id matched a row.
            int num = DbHelperSQL.ExecuteSql(builder.ToString());
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Loads one article by key into a model object, or returns null when no row matches.
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_Article GetModel(int art_ID)
        {
            StringBuilder builder = new StringBuilder();
            // The column list here matches the names DataRowToModel reads, so a column added to
            // the table also has to be added to this select and to the mapper.
            builder.Append("select  top 1 art_ID,art_Attribute,art_Title,art_AbTitle,art_TitleColor,art_Tags,art_From,art_Author,art_Pic,art_AbCon,art_Con,art_KeyWords,art_Description,art_HtmlFile,art_HrefUrl,art_Ato,art_Uid,CustomClassId,art_AudiTing,art_Views,art_PageWay,art_IsAllowComment,art_IsCreated,art_Build,art_UpDateTime,art_AddTime from dorbefen_Article ");
            builder.Append(" where art_ID=@art_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@art_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = art_ID;
            DataSet dataSet = DbHelperSQL.Query(builder.ToString(), parameterValues);
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(dataSet.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Copies one DataRow into a new model by column name. A null row yields a model with every
        /// field at its default. Database NULLs arrive as DBNull, whose ToString is "", so numeric,
        /// bit and date fields are only set when the text is non-empty and otherwise keep their
        /// defaults, while string fields receive "".
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_Article DataRowToModel(DataRow row)
        {
            MelnoLia.Data.Model.dorbefen_Article model = new MelnoLia.Data.Model.dorbefen_Article();
            if (row != null)
            {
                if ((row["art_ID"] != null) && (row["art_ID"].ToString() != ""))
                {
                    // Numbers are parsed from their text form, so the column must hold a value
                    // int.Parse accepts; anything else throws FormatException from this mapper.
                    model.art_ID = int.Parse(row["art_ID"].ToString());
                }
                if (row["art_Attribute"] != null)
                {
                    model.art_Attribute = row["art_Attribute"].ToString();
                }
                if (row["art_Title"] != null)
                {
                    model.art_Title = row["art_Title"].ToString();
                }
                if (row["art_AbTitle"] != null)
                {
                    model.art_AbTitle = row["art_AbTitle"].ToString();
                }
                if (row["art_TitleColor"] != null)
                {
                    model.art_TitleColor = row["art_TitleColor"].ToString();
                }
                if (row["art_Tags"] != null)
                {
                    model.art_Tags = row["art_Tags"].ToString();
                }
                if (row["art_From"] != null)
                {
                    model.art_From = row["art_From"].ToString();
                }
                if (row["art_Author"] != null)
                {
                    model.art_Author = row["art_Author"].ToString();
                }
                if (row["art_Pic"] != null)
                {
                    model.art_Pic = row["art_Pic"].ToString();
                }
                if (row["art_AbCon"] != null)
                {
                    model.art_AbCon = row["art_AbCon"].ToString();
                }
                if (row["art_Con"] != null)
                {
                    model.art_Con = row["art_Con"].ToString();
                }
                if (row["art_KeyWords"] != null)
                {
                    model.art_KeyWords = row["art_KeyWords"].ToString();
                }
                if (row["art_Description"] != null)
                {
                    model.art_Description = row["art_Description"].ToString();
                }
                if (row["art_HtmlFile"] != null)
                {
                    model.art_HtmlFile = row["art_HtmlFile"].ToString();
                }
                if (row["art_HrefUrl"] != null)
                {
                    model.art_HrefUrl = row["art_HrefUrl"].ToString();
                }
                if (row["art_Ato"] != null)
                {
                    model.art_Ato = row["art_Ato"].ToString();
                }
                if ((row["art_Uid"] != null) && (row["art_Uid"].ToString() != ""))
                {
                    model.art_Uid = int.Parse(row["art_Uid"].ToString());
                }
                if ((row["CustomClassId"] != null) && (row["CustomClassId"].ToString() != ""))
                {
                    model.CustomClassId = int.Parse(row["CustomClassId"].ToString());
                }
                if ((row["art_AudiTing"] != null) && (row["art_AudiTing"].ToString() != ""))
                {
                    model.art_AudiTing = int.Parse(row["art_AudiTing"].ToString());
                }
                if ((row["art_Views"] != null) && (row["art_Views"].ToString() != ""))
                {
                    model.art_Views = int.Parse(row["art_Views"].ToString());
                }
                if ((row["art_PageWay"] != null) && (row["art_PageWay"].ToString() != ""))
                {
                    // Bit columns come back as booleans whose text is "True" or "False", and the
                    // check also accepts "1" in case the value arrives as a number; any other
                    // non-empty text, such as "0" or "False", sets false.
                    if ((row["art_PageWay"].ToString() == "1") || (row["art_PageWay"].ToString().ToLower() == "true"))
                    {
                        model.art_PageWay = true;
                    }
                    else
                    {
                        model.art_PageWay = false;
                    }
                }
                if ((row["art_IsAllowComment"] != null) && (row["art_IsAllowComment"].ToString() != ""))
                {
                    if ((row["art_IsAllowComment"].ToString() == "1") || (row["art_IsAllowComment"].ToString().ToLower() == "true"))
                    {
                        model.art_IsAllowComment = true;
                    }
                    else
                    {
                        model.art_IsAllowComment = false;
                    }
                }
                if ((row["art_IsCreated"] != null) && (row["art_IsCreated"].ToString() != ""))
                {
                    if ((row["art_IsCreated"].ToString() == "1") || (row["art_IsCreated"].ToString().ToLower() == "true"))
                    {
                        model.art_IsCreated = true;
                    }
                    else
                    {
                        model.art_IsCreated = false;
                    }
                }
                if ((row["art_Build"] != null) && (row["art_Build"].ToString() != ""))
                {
                    if ((row["art_Build"].ToString() == "1") || (row["art_Build"].ToString().ToLower() == "true"))
                    {
                        model.art_Build = true;
                    }
                    else
                    {
                        model.art_Build = false;
                    }
                }
                if ((row["art_UpDateTime"] != null) && (row["art_UpDateTime"].ToString() != ""))
                {
                    // Dates round-trip through text using DateTime.Parse with the current culture,
                    // so the string produced by ToString is read back under the same culture
                    // settings.
                    model.art_UpDateTime = DateTime.Parse(row["art_UpDateTime"].ToString());
                }
                if ((row["art_AddTime"] != null) && (row["art_AddTime"].ToString() != ""))
                {
                    model.art_AddTime = DateTime.Parse(row["art_AddTime"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Returns all matching rows with the full column set; strWhere is a SQL condition without
        /// the where keyword, an empty or whitespace string selects the whole table, and a null
        /// strWhere throws at Trim before any query runs.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select art_ID,art_Attribute,art_Title,art_AbTitle,art_TitleColor,art_Tags,art_From,art_Author,art_Pic,art_AbCon,art_Con,art_KeyWords,art_Description,art_HtmlFile,art_HrefUrl,art_Ato,art_Uid,CustomClassId,art_AudiTing,art_Views,art_PageWay,art_IsAllowComment,art_IsCreated,art_Build,art_UpDateTime,art_AddTime ");
            builder.Append(" FROM dorbefen_Article ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// Like GetList(string) but with optional row limit and ordering. Top of 0 or less omits
        /// the top clause and returns every match; for example Top 5 with filedOrder "art_AddTime
        /// desc" yields the five newest articles. The order by clause is always appended, so
        /// filedOrder has to be a valid order expression.
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select ");
            if (Top > 0)
            {
                builder.Append(" top " + Top.ToString());
            }
            builder.Append(" art_ID,art_Attribute,art_Title,art_AbTitle,art_TitleColor,art_Tags,art_From,art_Author,art_Pic,art_AbCon,art_Con,art_KeyWords,art_Description,art_HtmlFile,art_HrefUrl,art_Ato,art_Uid,CustomClassId,art_AudiTing,art_Views,art_PageWay,art_IsAllowComment,art_IsCreated,art_Build,art_UpDateTime,art_AddTime ");
            builder.Append(" FROM dorbefen_Article ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            builder.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// Counts rows that satisfy the same kind of where fragment used by GetList, so list and
        /// count calls given the same strWhere describe the same set; a null scalar is reported as
        /// 0.
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) FROM dorbefen_Article ");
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
        /// Returns one page of rows numbered by ROW_NUMBER over the chosen order, keeping rows
        /// whose number lies between startIndex and endIndex inclusive. Numbering starts at 1, so
        /// with ten rows per page the third page is startIndex 21 and endIndex 30. The result has
        /// an extra Row column ahead of the article columns, which DataRowToModel ignores because
        /// it reads by name.
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("SELECT * FROM ( ");
            builder.Append(" SELECT ROW_NUMBER() OVER (");
            // The orderby text is prefixed with "T.", so "art_Views desc" becomes "order by
            // T.art_Views desc". Only the first column gets the alias prefix, and a null orderby
            // throws at Trim.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                builder.Append("order by T." + orderby);
            }
            else
            {
                // Without an explicit order, newest ids come first, which keeps page boundaries
                // stable because art_ID is unique.
                builder.Append("order by T.art_ID desc");
            }
            builder.Append(")AS Row, T.*  from dorbefen_Article T ");
            // The filter goes inside the derived table, so numbering is applied only to rows that
            // pass it; page 1 is therefore the first startIndex-to-endIndex slice of the filtered
            // set.
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                builder.Append(" WHERE " + strWhere);
            }
            builder.Append(" ) TT");
            // The numbers are formatted straight into the text. If startIndex is greater than
            // endIndex, the between test matches no row and an empty table comes back.
            builder.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(builder.ToString());
        }
    }
}
