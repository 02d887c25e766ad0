/*
 * Stores and reads rows of the dorbefen_Content table through DbHelperSQL: insert, full-row
 * update, delete by key or by id list, and fetch by key. It also has two key-based lookups, one
 * returning a content row's custom class id and one returning a template file path reached through
 * dorbefen_CustomClass and dorbefen_Template. Add and Update write the same 39 data columns in the
 * same order, GetModel reads those plus the ContentId key, and each parameter array is filled by
 * position. A column added to one of these methods must therefore be added to the others and to
 * DataRowToModel. No state is kept between calls.
 */
namespace MelnoLia.Basic.DAL
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;
    using MelnoLia.Data.Model;
    using MelnoLia.Utility;

    public class dorbefen_Content
    {
        public dorbefen_Content()
        {
        }

        /// <summary>
        /// Returns the CustomClassId of the content row as text, or an empty string when no row has
        /// that id. A NULL column also comes back empty, because DBNull.ToString() is "", so
        /// callers cannot tell a missing row from a row without a class.
        /// </summary>
        public string GetCustomClassIdById(int id)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select CustomClassId from dorbefen_Content where ContentId=@ContentId");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@ContentId", SqlDbType.Int, 4) };
            parameterValues[0].Value = id;
            DataSet dataSet = DbHelperSQL.Query(builder.ToString(), parameterValues);
            string result = string.Empty;
            // Both the table count and the row count are checked before indexing, so an empty
            // result returns "" here instead of throwing.
            if (dataSet.Tables.Count > 0 && dataSet.Tables[0].Rows.Count > 0)
            {
                // Only the first column of the first row is read; the key filter means at most one
                // row is expected.
                result = dataSet.Tables[0].Rows[0][0].ToString();
            }
            return result;
        }

        /// <summary>
        /// Finds the template file path for a content item. The inner join drops content whose
        /// CustomClassId matches no dorbefen_CustomClass row, giving an empty result and so "". The
        /// two left joins keep the row even when a template guid has no match, yielding NULL for
        /// that path.
        /// </summary>
        public string GetTemPathById(int id)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append(" select T1.FilePath,T2.FilePath from dorbefen_Content C inner join dorbefen_CustomClass CC on C.CustomClassId=CC.cc_ID ");
            // T1 is the template reached through cc_ContemplateGuid and T2 the one reached through
            // cc_TemplateGuid. Result columns 0 and 1 are their FilePath values, in that order.
            builder.Append(" left join dorbefen_Template T1 on T1.Guid=CC.cc_ContemplateGuid left join dorbefen_Template T2 on T2.Guid=CC.cc_TemplateGuid ");
            builder.Append(" where C.ContentId=@ContentId");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@ContentId", SqlDbType.Int, 4) };
            parameterValues[0].Value = id;
            DataSet dataSet = DbHelperSQL.Query(builder.ToString(), parameterValues);
            string result = string.Empty;
            if (dataSet.Tables.Count > 0 && dataSet.Tables[0].Rows.Count > 0)
            {
                // T1's path takes precedence. T2's path is used only when T1's is empty or NULL,
                // since DBNull renders as "". For example, with T1 unmatched and T2 holding a
                // path, T2's path is returned; with both unmatched, the result is "".
                result = dataSet.Tables[0].Rows[0][0].ToString();
                if (result == "")
                {
                    result = dataSet.Tables[0].Rows[0][1].ToString();
                }
            }
            return result;
        }

        public int Add(MelnoLia.Data.Model.dorbefen_Content model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into dorbefen_Content(");
            // This column list, the values list below, the parameter array and the index
            // assignments must all keep one order. SQL matches parameters by name, but the C# code
            // fills them by position.
            builder.Append("Attribute,Title,AbTitle,TitleColor,Tags,Pic,AbCon,Con,KeyWords,Description,HtmlFile,HrefUrl,Ato,Uid,CustomClassId,AudiTing,Views,PageWay,IsAllowComment,IsCreated,Build,TempleteId,Usual1,Usual2,Usual3,Usual4,Usual5,Usual6,Usual7,Usual8,Usual9,Usual10,Usual11,Usual12,Usual13,Usual14,Usual15,UpDateTime,AddTime)");
            builder.Append(" values (");
            builder.Append("@Attribute,@Title,@AbTitle,@TitleColor,@Tags,@Pic,@AbCon,@Con,@KeyWords,@Description,@HtmlFile,@HrefUrl,@Ato,@Uid,@CustomClassId,@AudiTing,@Views,@PageWay,@IsAllowComment,@IsCreated,@Build,@TempleteId,@Usual1,@Usual2,@Usual3,@Usual4,@Usual5,@Usual6,@Usual7,@Usual8,@Usual9,@Usual10,@Usual11,@Usual12,@Usual13,@Usual14,@Usual15,@UpDateTime,@AddTime)");
            builder.Append(";select @@IDENTITY");
            // Con and Usual1 to Usual15 are declared as Text with int.MaxValue as their size,
            // while the other string columns are VarChar with size 4000. Uid, CustomClassId,
            // AudiTing, Views and TempleteId are Int, and the four flags are Bit.
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@Attribute", SqlDbType.VarChar, 4000),
                new SqlParameter("@Title", SqlDbType.VarChar, 4000),
                new SqlParameter("@AbTitle", SqlDbType.VarChar, 4000),
                new SqlParameter("@TitleColor", SqlDbType.VarChar, 4000),
                new SqlParameter("@Tags", SqlDbType.VarChar, 4000),
                new SqlParameter("@Pic", SqlDbType.VarChar, 4000),
                new SqlParameter("@AbCon", SqlDbType.VarChar, 4000),
                new SqlParameter("@Con", SqlDbType.Text, int.MaxValue),
                new SqlParameter("@KeyWords", SqlDbType.VarChar, 4000),
                new SqlParameter("@Description", SqlDbType.VarChar, 4000),
                new SqlParameter("@HtmlFile", SqlDbType.VarChar, 4000),
                new SqlParameter("@HrefUrl", SqlDbType.VarChar, 4000),
                new SqlParameter("@Ato", SqlDbType.VarChar, 4000),
                new SqlParameter("@Uid", SqlDbType.Int, 4),
                new SqlParameter("@CustomClassId", SqlDbType.Int, 4),
                new SqlParameter("@AudiTing", SqlDbType.Int, 4),
                new SqlParameter("@Views", SqlDbType.Int, 4),
                new SqlParameter("@PageWay", SqlDbType.Bit, 1),
                new SqlParameter("@IsAllowComment", SqlDbType.Bit, 1),
                new SqlParameter("@IsCreated", SqlDbType.Bit, 1),
                new SqlParameter("@Build", SqlDbType.Bit, 1),
                new SqlParameter("@TempleteId", SqlDbType.Int, 4),
                new SqlParameter("@Usual1", SqlDbType.Text, int.MaxValue),
                new SqlParameter("@Usual2", SqlDbType.Text, int.MaxValue),
                new SqlParameter("@Usual3", SqlDbType.Text, int.MaxValue),
                new SqlParameter("@Usual4", SqlDbType.Text, int.MaxValue),
                new SqlParameter("@Usual5", SqlDbType.Text, int.MaxValue),
                new SqlParameter("@Usual6", SqlDbType.Text, int.MaxValue),
                new SqlParameter("@Usual7", SqlDbType.Text, int.MaxValue),
                new SqlParameter("@Usual8", SqlDbType.Text, int.MaxValue),
                new SqlParameter("@Usual9", SqlDbType.Text, int.MaxValue),
                new SqlParameter("@Usual10", SqlDbType.Text, int.MaxValue),
                new SqlParameter("@Usual11", SqlDbType.Text, int.MaxValue),
                new SqlParameter("@Usual12", SqlDbType.Text, int.MaxValue),
                new SqlParameter("@Usual13", SqlDbType.Text, int.MaxValue),
                new SqlParameter("@Usual14", SqlDbType.Text, int.MaxValue),
                new SqlParameter("@Usual15", SqlDbType.Text, int.MaxValue),
                new SqlParameter("@UpDateTime", SqlDbType.DateTime),
                new SqlParameter("@AddTime", SqlDbType.DateTime)
            };
            // Each index must equal the position of its parameter in the array above; for example,
            // index 7 is @Con and index 22 is @Usual1.
            parameterValues[0].Value = model.Attribute;
            parameterValues[1].Value = model.Title;
            parameterValues[2].Value = model.AbTitle;
            parameterValues[3].Value = model.TitleColor;
            parameterValues[4].Value = model.Tags;
            parameterValues[5].Value = model.Pic;
            parameterValues[6].Value = model.AbCon;
            parameterValues[7].Value = model.Con;
            parameterValues[8].Value = model.KeyWords;
            parameterValues[9].Value = model.Description;
            parameterValues[10].Value = model.HtmlFile;
            parameterValues[11].Value = model.HrefUrl;
            parameterValues[12].Value = model.Ato;
            parameterValues[13].Value = model.Uid;
            parameterValues[14].Value = model.CustomClassId;
            parameterValues[15].Value = model.AudiTing;
            parameterValues[16].Value = model.Views;
            // The bool model values go to the Bit parameters, which store true as 1 and false as
            // 0.
            parameterValues[17].Value = model.PageWay;
            parameterValues[18].Value = model.IsAllowComment;
            parameterValues[19].Value = model.IsCreated;
            parameterValues[20].Value = model.Build;
            parameterValues[21].Value = model.TempleteId;
            parameterValues[22].Value = model.Usual1;
            parameterValues[23].Value = model.Usual2;
            parameterValues[24].Value = model.Usual3;
            parameterValues[25].Value = model.Usual4;
            parameterValues[26].Value = model.Usual5;
            parameterValues[27].Value = model.Usual6;
            parameterValues[28].Value = model.Usual7;
            parameterValues[29].Value = model.Usual8;
            parameterValues[30].Value = model.Usual9;
            parameterValues[31].Value = model.Usual10;
            parameterValues[32].Value = model.Usual11;
            parameterValues[33].Value = model.Usual12;
            parameterValues[34].Value = model.Usual13;
            parameterValues[35].Value = model.Usual14;
            parameterValues[36].Value = model.Usual15;
            // Both timestamps are sent as the model holds them; nothing here sets them to the
            // current time, so the caller supplies UpDateTime and AddTime.
            parameterValues[37].Value = model.UpDateTime;
            parameterValues[38].Value = model.AddTime;
            object single = DbHelperSQL.GetSingle(builder.ToString(), parameterValues);
            // A null scalar gives 0, which callers can treat as a failed insert.
            if (single == null)
            {
                return 0;
            }
            return Convert.ToInt32(single);
        }

        /// <summary>
        /// Writes every data column, AddTime included, to the row whose ContentId matches the
        /// model's, so a partly filled model overwrites stored values. The safe pattern is to load
        /// the row with GetModel, change it, and pass it back. Returns true only for a positive
        /// count from ExecuteSql, so an unknown ContentId gives false rather than an error.
        /// </summary>
        public bool Update(MelnoLia.Data.Model.dorbefen_Content model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update dorbefen_Content set ");
            builder.Append("Attribute=@Attribute,");
            builder.Append("Title=@Title,");
            builder.Append("AbTitle=@AbTitle,");
            builder.Append("TitleColor=@TitleColor,");
            builder.Append("Tags=@Tags,");
            builder.Append("Pic=@Pic,");
            builder.Append("AbCon=@AbCon,");
            builder.Append("Con=@Con,");
            builder.Append("KeyWords=@KeyWords,");
            builder.Append("Description=@Description,");
            builder.Append("HtmlFile=@HtmlFile,");
            builder.Append("HrefUrl=@HrefUrl,");
            builder.Append("Ato=@Ato,");
            builder.Append("Uid=@Uid,");
            builder.Append("CustomClassId=@CustomClassId,");
            builder.Append("AudiTing=@AudiTing,");
            builder.Append("Views=@Views,");
            builder.Append("PageWay=@PageWay,");
            builder.Append("IsAllowComment=@IsAllowComment,");
            builder.Append("IsCreated=@IsCreated,");
            builder.Append("Build=@Build,");
            builder.Append("TempleteId=@TempleteId,");
            builder.Append("Usual1=@Usual1,");
            builder.Append("Usual2=@Usual2,");
            builder.Append("Usual3=@Usual3,");
            builder.Append("Usual4=@Usual4,");
            builder.Append("Usual5=@Usual5,");
            builder.Append("Usual6=@Usual6,");
            builder.Append("Usual7=@Usual7,");
            builder.Append("Usual8=@Usual8,");
            builder.Append("Usual9=@Usual9,");
            builder.Append("Usual10=@Usual10,");
            builder.Append("Usual11=@Usual11,");
            builder.Append("Usual12=@Usual12,");
            builder.Append("Usual13=@Usual13,");
            builder.Append("Usual14=@Usual14,");
            builder.Append("Usual15=@Usual15,");
            builder.Append("UpDateTime=@UpDateTime,");
            builder.Append("AddTime=@AddTime");
            // ContentId is not in the set list; it only selects the row, and its parameter is
            // bound last, at index 39.
            builder.Append(" where ContentId=@ContentId");
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@Attribute", SqlDbType.VarChar, 4000),
                new SqlParameter("@Title", SqlDbType.VarChar, 4000),
                new SqlParameter("@AbTitle", SqlDbType.VarChar, 4000),
                new SqlParameter("@TitleColor", SqlDbType.VarChar, 4000),
                new SqlParameter("@Tags", SqlDbType.VarChar, 4000),
                new SqlParameter("@Pic", SqlDbType.VarChar, 4000),
                new SqlParameter("@AbCon", SqlDbType.VarChar, 4000),
                new SqlParameter("@Con", SqlDbType.Text, int.MaxValue),
                new SqlParameter("@KeyWords", SqlDbType.VarChar, 4000),
                new SqlParameter("@Description", SqlDbType.VarChar, 4000),
                new SqlParameter("@HtmlFile", SqlDbType.VarChar, 4000),
                new SqlParameter("@HrefUrl", SqlDbType.VarChar, 4000),
                new SqlParameter("@Ato", SqlDbType.VarChar, 4000),
                new SqlParameter("@Uid", SqlDbType.Int, 4),
                new SqlParameter("@CustomClassId", SqlDbType.Int, 4),
                new SqlParameter("@AudiTing", SqlDbType.Int, 4),
                new SqlParameter("@Views", SqlDbType.Int, 4),
                new SqlParameter("@PageWay", SqlDbType.Bit, 1),
                new SqlParameter("@IsAllowComment", SqlDbType.Bit, 1),
                new SqlParameter("@IsCreated", SqlDbType.Bit, 1),
                new SqlParameter("@Build", SqlDbType.Bit, 1),
                new SqlParameter("@TempleteId", SqlDbType.Int, 4),
                new SqlParameter("@Usual1", SqlDbType.Text, int.MaxValue),
                new SqlParameter("@Usual2", SqlDbType.Text, int.MaxValue),
                new SqlParameter("@Usual3", SqlDbType.Text, int.MaxValue),
                new SqlParameter("@Usual4", SqlDbType.Text, int.MaxValue),
                new SqlParameter("@Usual5", SqlDbType.Text, int.MaxValue),
                new SqlParameter("@Usual6", SqlDbType.Text, int.MaxValue),
                new SqlParameter("@Usual7", SqlDbType.Text, int.MaxValue),
                new SqlParameter("@Usual8", SqlDbType.Text, int.MaxValue),
                new SqlParameter("@Usual9", SqlDbType.Text, int.MaxValue),
                new SqlParameter("@Usual10", SqlDbType.Text, int.MaxValue),
                new SqlParameter("@Usual11", SqlDbType.Text, int.MaxValue),
                new SqlParameter("@Usual12", SqlDbType.Text, int.MaxValue),
                new SqlParameter("@Usual13", SqlDbType.Text, int.MaxValue),
                new SqlParameter("@Usual14", SqlDbType.Text, int.MaxValue),
                new SqlParameter("@Usual15", SqlDbType.Text, int.MaxValue),
                new SqlParameter("@UpDateTime", SqlDbType.DateTime),
                new SqlParameter("@AddTime", SqlDbType.DateTime),
                new SqlParameter("@ContentId", SqlDbType.Int, 4)
            };
            parameterValues[0].Value = model.Attribute;
            parameterValues[1].Value = model.Title;
            parameterValues[2].Value = model.AbTitle;
            parameterValues[3].Value = model.TitleColor;
            parameterValues[4].Value = model.Tags;
            parameterValues[5].Value = model.Pic;
            parameterValues[6].Value = model.AbCon;
            parameterValues[7].Value = model.Con;
            parameterValues[8].Value = model.KeyWords;
            parameterValues[9].Value = model.Description;
            parameterValues[10].Value = model.HtmlFile;
            parameterValues[11].Value = model.HrefUrl;
            parameterValues[12].Value = model.Ato;
            parameterValues[13].Value = model.Uid;
            parameterValues[14].Value = model.CustomClassId;
            parameterValues[15].Value = model.AudiTing;
            parameterValues[16].Value = model.Views;
            parameterValues[17].Value = model.PageWay;
            parameterValues[18].Value = model.IsAllowComment;
            parameterValues[19].Value = model.IsCreated;
            parameterValues[20].Value = model.Build;
            parameterValues[21].Value = model.TempleteId;
            parameterValues[22].Value = model.Usual1;
            parameterValues[23].Value = model.Usual2;
            parameterValues[24].Value = model.Usual3;
            parameterValues[25].Value = model.Usual4;
            parameterValues[26].Value = model.Usual5;
            parameterValues[27].Value = model.Usual6;
            parameterValues[28].Value = model.Usual7;
            parameterValues[29].Value = model.Usual8;
            parameterValues[30].Value = model.Usual9;
            parameterValues[31].Value = model.Usual10;
            parameterValues[32].Value = model.Usual11;
            parameterValues[33].Value = model.Usual12;
            parameterValues[34].Value = model.Usual13;
            parameterValues[35].Value = model.Usual14;
            parameterValues[36].Value = model.Usual15;
            parameterValues[37].Value = model.UpDateTime;
            parameterValues[38].Value = model.AddTime;
            parameterValues[39].Value = model.ContentId;
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns false when no row has the given key, and true once a row is removed.
        /// </summary>
        public bool Delete(int ContentId)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from dorbefen_Content ");
            builder.Append(" where ContentId=@ContentId");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@ContentId", SqlDbType.Int, 4) };
            parameterValues[0].Value = ContentId;
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// ContentIdlist is a comma-separated id list or a sub-query that selects ids; it is spliced into the SQL as given.
        /// </summary>
        public bool DeleteList(string ContentIdlist)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from dorbefen_Content ");
            builder.Append(" where ContentId in (" + ContentIdlist + ")  ");
            // Returns true when at least one row was removed; ids in the list that match nothing
            // are simply ignored.
            int num = DbHelperSQL.ExecuteSql(builder.ToString());
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reads the 40 columns DataRowToModel expects for one content row. Returns null when the
        /// id matches no row, so callers must check before use.
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_Content GetModel(int ContentId)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select  top 1 ContentId,Attribute,Title,AbTitle,TitleColor,Tags,Pic,AbCon,Con,KeyWords,Description,HtmlFile,HrefUrl,Ato,Uid,CustomClassId,AudiTing,Views,PageWay,IsAllowComment,IsCreated,Build,TempleteId,Usual1,Usual2,Usual3,Usual4,Usual5,Usual6,Usual7,Usual8,Usual9,Usual10,Usual11,Usual12,Usual13,Usual14,Usual15,UpDateTime,AddTime from dorbefen_Content ");
            builder.Append(" where ContentId=@ContentId");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@ContentId", SqlDbType.Int, 4) };
            parameterValues[0].Value = ContentId;
            DataSet dataSet = DbHelperSQL.Query(builder.ToString(), parameterValues);
            // Only Rows[0] is mapped; the top 1 and the key filter already limit the result to one
            // row.
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(dataSet.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Builds a model from a row carrying all 40 columns that GetModel selects; DataRow throws
        /// ArgumentException for a column name the row lacks. A null row gives an empty model, not
        /// null. Database NULLs arrive as DBNull.Value, so the != null checks do not filter them;
        /// the != "" checks skip NULL numbers, flags and dates, leaving those fields at their
        /// initial values.
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_Content DataRowToModel(DataRow row)
        {
            MelnoLia.Data.Model.dorbefen_Content model = new MelnoLia.Data.Model.dorbefen_Content();
            if (row != null)
            {
                // Integer columns are formatted to text and parsed back. int.Parse throws
                // FormatException for text that is not a whole number, for example a decimal value
                // such as "12.5".
                if ((row["ContentId"] != null) && (row["ContentId"].ToString() != ""))
                {
                    model.ContentId = int.Parse(row["ContentId"].ToString());
                }
                // Text columns are copied with ToString, so a NULL becomes "" rather than null.
                // Passing the model back to Update then stores "" where the column held NULL.
                if (row["Attribute"] != null)
                {
                    model.Attribute = row["Attribute"].ToString();
                }
                if (row["Title"] != null)
                {
                    model.Title = row["Title"].ToString();
                }
                if (row["AbTitle"] != null)
                {
                    model.AbTitle = row["AbTitle"].ToString();
                }
                if (row["TitleColor"] != null)
                {
                    model.TitleColor = row["TitleColor"].ToString();
                }
                if (row["Tags"] != null)
                {
                    model.Tags = row["Tags"].ToString();
                }
                if (row["Pic"] != null)
                {
                    model.Pic = row["Pic"].ToString();
                }
                if (row["AbCon"] != null)
                {
                    model.AbCon = row["AbCon"].ToString();
                }
                if (row["Con"] != null)
                {
                    model.Con = row["Con"].ToString();
                }
                if (row["KeyWords"] != null)
                {
                    model.KeyWords = row["KeyWords"].ToString();
                }
                if (row["Description"] != null)
                {
                    model.Description = row["Description"].ToString();
                }
                if (row["HtmlFile"] != null)
                {
                    model.HtmlFile = row["HtmlFile"].ToString();
                }
                if (row["HrefUrl"] != null)
                {
                    model.HrefUrl = row["HrefUrl"].ToString();
                }
                if (row["Ato"] != null)
                {
                    model.Ato = row["Ato"].ToString();
                }
                // Uid, CustomClassId, AudiTing and Views keep the model's initial values when
                // NULL, so after mapping, a NULL cannot be told apart from that initial value.
                if ((row["Uid"] != null) && (row["Uid"].ToString() != ""))
                {
                    model.Uid = int.Parse(row["Uid"].ToString());
                }
                if ((row["CustomClassId"] != null) && (row["CustomClassId"].ToString() != ""))
                {
                    model.CustomClassId = int.Parse(row["CustomClassId"].ToString());
                }
                if ((row["AudiTing"] != null) && (row["AudiTing"].ToString() != ""))
                {
                    model.AudiTing = int.Parse(row["AudiTing"].ToString());
                }
                if ((row["Views"] != null) && (row["Views"].ToString() != ""))
                {
                    model.Views = int.Parse(row["Views"].ToString());
                }
                // A flag is true for the text "1" or any casing of "true". Any other non-empty
                // text, such as "0" or "False", gives false. A bit column renders as "True" or
                // "False", which the ToLower comparison handles.
                if ((row["PageWay"] != null) && (row["PageWay"].ToString() != ""))
                {
                    if ((row["PageWay"].ToString() == "1") || (row["PageWay"].ToString().ToLower() == "true"))
                    {
                        model.PageWay = true;
                    }
                    else
                    {
                        model.PageWay = false;
                    }
                }
                if ((row["IsAllowComment"] != null) && (row["IsAllowComment"].ToString() != ""))
                {
                    if ((row["IsAllowComment"].ToString() == "1") || (row["IsAllowComment"].ToString().ToLower() == "true"))
                    {
                        model.IsAllowComment = true;
                    }
                    else
                    {
                        model.IsAllowComment = false;
                    }
                }
                if ((row["IsCreated"] != null) && (row["IsCreated"].ToString() != ""))
                {
                    if ((row["IsCreated"].ToString() == "1") || (row["IsCreated"].ToString().ToLower() == "true"))
                    {
                        model.IsCreated = true;
                    }
                    else
                    {
                        model.IsCreated = false;
                    }
                }
                // Build follows the same flag rule, and a NULL leaves the field at its initial
                // value.
                if ((row["Build"] != null) && (row["Build"].ToString() != ""))
                {
                    if ((row["Build"].ToString() == "1") || (row["Build"].ToString().ToLower() == "true"))
                    {
                        model.Build = true;
                    }
                    else
                    {
                        model.Build = false;
                    }
                }
                // TempleteId is parsed like the other integer columns above.
                if ((row["TempleteId"] != null) && (row["TempleteId"].ToString() != ""))
                {
                    model.TempleteId = int.Parse(row["TempleteId"].ToString());
                }
                // Usual1 to Usual15 follow the text rule, so a NULL in any of them comes back as
                // "".
                if (row["Usual1"] != null)
                {
                    model.Usual1 = row["Usual1"].ToString();
                }
                if (row["Usual2"] != null)
                {
                    model.Usual2 = row["Usual2"].ToString();
                }
                if (row["Usual3"] != null)
                {
                    model.Usual3 = row["Usual3"].ToString();
                }
                if (row["Usual4"] != null)
                {
                    model.Usual4 = row["Usual4"].ToString();
                }
                if (row["Usual5"] != null)
                {
                    model.Usual5 = row["Usual5"].ToString();
                }
                if (row["Usual6"] != null)
                {
                    model.Usual6 = row["Usual6"].ToString();
                }
                if (row["Usual7"] != null)
                {
                    model.Usual7 = row["Usual7"].ToString();
                }
                if (row["Usual8"] != null)
                {
                    model.Usual8 = row["Usual8"].ToString();
                }
                if (row["Usual9"] != null)
                {
                    model.Usual9 = row["Usual9"].ToString();
                }
                if (row["Usual10"] != null)
                {
                    model.Usual10 = row["Usual10"].ToString();
                }
                if (row["Usual11"] != null)
                {
                    model.Usual11 = row["Usual11"].ToString();
                }
                if (row["Usual12"] != null)
                {
                    model.Usual12 = row["Usual12"].ToString();
                }
                if (row["Usual13"] != null)
                {
                    model.Usual13 = row["Usual13"].ToString();
                }
                if (row["Usual14"] != null)
                {
                    model.Usual14 = row["Usual14"].ToString();
                }
                if (row["Usual15"] != null)
                {
                    model.Usual15 = row["Usual15"].ToString();
                }
                // The dates are formatted and parsed with the current culture, so both steps must
                // share its settings. A NULL date is skipped, and the model keeps its initial
                // value.
                if ((row["UpDateTime"] != null) && (row["UpDateTime"].ToString() != ""))
                {
                    model.UpDateTime = DateTime.Parse(row["UpDateTime"].ToString());
                }
                if ((row["AddTime"] != null) && (row["AddTime"].ToString() != ""))
                {
                    model.AddTime = DateTime.Parse(row["AddTime"].ToString());
                }
            }
            return model;
        }
    }
}
