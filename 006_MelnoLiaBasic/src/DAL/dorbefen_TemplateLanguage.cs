/*
 * Reads the dorbefen_TemplateLanguage table. GetList selects every column with an optional filter,
 * and DataRowToModel converts one returned row into a model. GetList's column list is the same set
 * DataRowToModel reads, so its rows convert without a missing-column error.
 */
namespace MelnoLia.Basic.DAL
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;
    using MelnoLia.Data.Model;
    using MelnoLia.Utility;

    public class dorbefen_TemplateLanguage
    {
        public dorbefen_TemplateLanguage()
        {
        }

        /// <summary>
        /// A null row returns a default model. Numeric and date columns holding NULL keep their
        /// defaults, because DBNull.Value.ToString() is "" and fails the empty-string test.
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_TemplateLanguage DataRowToModel(DataRow row)
        {
            MelnoLia.Data.Model.dorbefen_TemplateLanguage model = new MelnoLia.Data.Model.dorbefen_TemplateLanguage();
            if (row != null)
            {
                if ((row["Id"] != null) && (row["Id"].ToString() != ""))
                {
                    model.Id = int.Parse(row["Id"].ToString());
                }
                if ((row["TemId"] != null) && (row["TemId"].ToString() != ""))
                {
                    model.TemId = int.Parse(row["TemId"].ToString());
                }
                // The text columns skip the empty-string test, so a NULL value comes through as
                // "".
                if (row["ChineseValue"] != null)
                {
                    model.ChineseValue = row["ChineseValue"].ToString();
                }
                if (row["TraditionalChineseValue"] != null)
                {
                    model.TraditionalChineseValue = row["TraditionalChineseValue"].ToString();
                }
                if (row["EnglishValue"] != null)
                {
                    model.EnglishValue = row["EnglishValue"].ToString();
                }
                if (row["JapaneseValue"] != null)
                {
                    model.JapaneseValue = row["JapaneseValue"].ToString();
                }
                if (row["KoreanValue"] != null)
                {
                    model.KoreanValue = row["KoreanValue"].ToString();
                }
                if (row["OtherValue"] != null)
                {
                    model.OtherValue = row["OtherValue"].ToString();
                }
                if ((row["Uid"] != null) && (row["Uid"].ToString() != ""))
                {
                    model.Uid = int.Parse(row["Uid"].ToString());
                }
                if ((row["UpTime"] != null) && (row["UpTime"].ToString() != ""))
                {
                    // The date is round-tripped through text with DateTime.Parse, which drops any
                    // fraction of a second.
                    model.UpTime = DateTime.Parse(row["UpTime"].ToString());
                }
                if ((row["AddTime"] != null) && (row["AddTime"].ToString() != ""))
                {
                    model.AddTime = DateTime.Parse(row["AddTime"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// strWhere is appended after " where " as written; blank returns all rows and null throws
        /// on Trim. Rows come back in the order the server chooses.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select Id,TemId,ChineseValue,TraditionalChineseValue,EnglishValue,JapaneseValue,KoreanValue,OtherValue,Uid,UpTime,AddTime ");
            builder.Append(" FROM dorbefen_TemplateLanguage ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
    }
}
