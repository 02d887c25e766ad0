/*
 * Handles dorbefen_SinglePage rows, each a titled page with body content, SEO keywords and
 * description, a custom class id and an add time. Add, Update, Delete and GetModel work on a page
 * keyed by sp_ID. Two lookups serve other code: one returns a page's sp_CustomClassId as text, and
 * the other follows that class to its template rows and returns a file path. Every query goes
 * through DbHelperSQL with typed parameters, and GetModel relies on DataRowToModel for column
 * conversion.
 */
namespace MelnoLia.Basic.DAL
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;
    using MelnoLia.Data.Model;
    using MelnoLia.Utility;

    public class dorbefen_SinglePage
    {
        public dorbefen_SinglePage()
        {
        }

        /// <summary>
        /// Returns the first column of the first row as text. A missing page and a DBNull class id
        /// both give string.Empty, so callers cannot tell them apart from the result alone.
        /// </summary>
        public string GetCustomClassIdById(int id)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select sp_CustomClassId from dorbefen_SinglePage where sp_ID=@sp_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@sp_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = id;
            DataSet dataSet = DbHelperSQL.Query(builder.ToString(), parameterValues);
            string result = string.Empty;
            // Both the table count and the row count are checked, so an empty result of either
            // kind falls through to string.Empty.
            if (dataSet.Tables.Count > 0 && dataSet.Tables[0].Rows.Count > 0)
            {
                result = dataSet.Tables[0].Rows[0][0].ToString();
            }
            return result;
        }

        public string GetTemPathById(int id)
        {
            StringBuilder builder = new StringBuilder();
            // The inner join means a page whose sp_CustomClassId matches no dorbefen_CustomClass
            // row returns no row, and the method returns "". The left joins then look up two
            // templates: T1 by cc_ContemplateGuid and T2 by cc_TemplateGuid.
            builder.Append(" select T1.FilePath,T2.FilePath from dorbefen_SinglePage SP inner join dorbefen_CustomClass CC on SP.sp_CustomClassId=CC.cc_ID ");
            builder.Append(" left join dorbefen_Template T1 on T1.Guid=CC.cc_ContemplateGuid left join dorbefen_Template T2 on T2.Guid=CC.cc_TemplateGuid ");
            builder.Append(" where SP.sp_ID=@sp_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@sp_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = id;
            DataSet dataSet = DbHelperSQL.Query(builder.ToString(), parameterValues);
            string result = string.Empty;
            if (dataSet.Tables.Count > 0 && dataSet.Tables[0].Rows.Count > 0)
            {
                // Both selected columns are named FilePath, so they are read by position: index 0
                // is T1's path and index 1 is T2's.
                result = dataSet.Tables[0].Rows[0][0].ToString();
                // T1's path wins whenever it is non-empty. An unmatched left join gives DBNull,
                // which ToString turns into "", so with T1 missing and T2 holding path P the
                // result is P. With both missing the result is "".
                if (result == "")
                {
                    result = dataSet.Tables[0].Rows[0][1].ToString();
                }
            }
            return result;
        }

        public int Add(MelnoLia.Data.Model.dorbefen_SinglePage model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into dorbefen_SinglePage(");
            builder.Append("sp_Title,sp_Con,sp_Seo_Keywords,sp_Seo_Description,sp_CustomClassId,sp_AddTime)");
            builder.Append(" values (");
            builder.Append("@sp_Title,@sp_Con,@sp_Seo_Keywords,@sp_Seo_Description,@sp_CustomClassId,@sp_AddTime)");
            builder.Append(";select @@IDENTITY");
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@sp_Title", SqlDbType.VarChar, 4000),
                new SqlParameter("@sp_Con", SqlDbType.Text, int.MaxValue),
                new SqlParameter("@sp_Seo_Keywords", SqlDbType.VarChar, 4000),
                new SqlParameter("@sp_Seo_Description", SqlDbType.VarChar, 4000),
                new SqlParameter("@sp_CustomClassId", SqlDbType.Int, 4),
                new SqlParameter("@sp_AddTime", SqlDbType.DateTime)
            };
            parameterValues[0].Value = model.sp_Title;
            parameterValues[1].Value = model.sp_Con;
            parameterValues[2].Value = model.sp_Seo_Keywords;
            parameterValues[3].Value = model.sp_Seo_Description;
            parameterValues[4].Value = model.sp_CustomClassId;
            parameterValues[5].Value = model.sp_AddTime;
            object single = DbHelperSQL.GetSingle(builder.ToString(), parameterValues);
            if (single == null)
            {
                return 0;
            }
            return Convert.ToInt32(single);
        }

        /// <summary>
        /// Replaces all six content columns, sp_AddTime included, on the row whose sp_ID equals
        /// model.sp_ID. A partially filled model therefore overwrites the missing fields. Returns
        /// true when a row matched.
        /// </summary>
        public bool Update(MelnoLia.Data.Model.dorbefen_SinglePage model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update dorbefen_SinglePage set ");
            builder.Append("sp_Title=@sp_Title,");
            builder.Append("sp_Con=@sp_Con,");
            builder.Append("sp_Seo_Keywords=@sp_Seo_Keywords,");
            builder.Append("sp_Seo_Description=@sp_Seo_Description,");
            builder.Append("sp_CustomClassId=@sp_CustomClassId,");
            builder.Append("sp_AddTime=@sp_AddTime");
            builder.Append(" where sp_ID=@sp_ID");
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@sp_Title", SqlDbType.VarChar, 4000),
                new SqlParameter("@sp_Con", SqlDbType.Text, int.MaxValue),
                new SqlParameter("@sp_Seo_Keywords", SqlDbType.VarChar, 4000),
                new SqlParameter("@sp_Seo_Description", SqlDbType.VarChar, 4000),
                new SqlParameter("@sp_CustomClassId", SqlDbType.Int, 4),
                new SqlParameter("@sp_AddTime", SqlDbType.DateTime),
                new SqlParameter("@sp_ID", SqlDbType.Int, 4)
            };
            parameterValues[0].Value = model.sp_Title;
            parameterValues[1].Value = model.sp_Con;
            parameterValues[2].Value = model.sp_Seo_Keywords;
            parameterValues[3].Value = model.sp_Seo_Description;
            parameterValues[4].Value = model.sp_CustomClassId;
            parameterValues[5].Value = model.sp_AddTime;
            // @sp_ID is the seventh parameter at index 6, matching the position of the where
            // clause's value in the array.
            parameterValues[6].Value = model.sp_ID;
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns false when no page has this sp_ID, because ExecuteSql then reports 0 affected
        /// rows.
        /// </summary>
        public bool Delete(int sp_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from dorbefen_SinglePage ");
            builder.Append(" where sp_ID=@sp_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@sp_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = sp_ID;
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns null when no page has this sp_ID; otherwise the single "top 1" row goes through
        /// DataRowToModel.
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_SinglePage GetModel(int sp_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select  top 1 sp_ID,sp_Title,sp_Con,sp_Seo_Keywords,sp_Seo_Description,sp_CustomClassId,sp_AddTime from dorbefen_SinglePage ");
            builder.Append(" where sp_ID=@sp_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@sp_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = sp_ID;
            DataSet dataSet = DbHelperSQL.Query(builder.ToString(), parameterValues);
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(dataSet.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Integer and date columns are parsed only when their text is non-empty, so DBNull leaves
        /// those properties as the constructor set them. The four string columns are only
        /// null-checked, so a DBNull title or body becomes "".
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_SinglePage DataRowToModel(DataRow row)
        {
            MelnoLia.Data.Model.dorbefen_SinglePage model = new MelnoLia.Data.Model.dorbefen_SinglePage();
            if (row != null)
            {
                if ((row["sp_ID"] != null) && (row["sp_ID"].ToString() != ""))
                {
                    model.sp_ID = int.Parse(row["sp_ID"].ToString());
                }
                if (row["sp_Title"] != null)
                {
                    model.sp_Title = row["sp_Title"].ToString();
                }
                if (row["sp_Con"] != null)
                {
                    model.sp_Con = row["sp_Con"].ToString();
                }
                if (row["sp_Seo_Keywords"] != null)
                {
                    model.sp_Seo_Keywords = row["sp_Seo_Keywords"].ToString();
                }
                if (row["sp_Seo_Description"] != null)
                {
                    model.sp_Seo_Description = row["sp_Seo_Description"].ToString();
                }
                if ((row["sp_CustomClassId"] != null) && (row["sp_CustomClassId"].ToString() != ""))
                {
                    model.sp_CustomClassId = int.Parse(row["sp_CustomClassId"].ToString());
                }
                if ((row["sp_AddTime"] != null) && (row["sp_AddTime"].ToString() != ""))
                {
                    model.sp_AddTime = DateTime.Parse(row["sp_AddTime"].ToString());
                }
            }
            return model;
        }
    }
}
