/*
 * Looks up translated field text stored in the dorbefen_Language table, keyed by source table,
 * field name, field id and language type. GetEnText reads one value straight through DbHelperSQL,
 * while GetLanguageData loads all rows for one table, id and language through the data-access
 * class. GetFieldValueByData then picks a single field's value out of such a table in memory.
 * String inputs pass through SqlEscape before they are placed inside quoted SQL literals.
 */
using System;
using System.Text;
using MelnoLia.Utility;
using MelnoLia.Data.Model;
using MelnoLia.Basic.BLL;
using System.Data;

namespace MelnoLia.Basic
{
    /// <summary>
    /// 多语言层
    /// </summary>
    public class LanguageServer
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil; null becomes an empty string.
        /// </summary>
        private static string SqlEscape(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        //获取
        public static string GetEnText(int language,string tablename,string field,string fieldid)
        {
            string str = string.Empty;
            System.Text.StringBuilder sb= new System.Text.StringBuilder();
            // The language argument is an int and goes into {3} unquoted; the three string
            // arguments are escaped and quoted.
            sb.Append("select FieldValue from dorbefen_Language where FromTable='{0}' and FieldName='{1}' and FieldId='{2}' and LanguageType={3}");

            DataSet ds= DbHelperSQL.Query(string.Format(sb.ToString(), SqlEscape(tablename), SqlEscape(field), SqlEscape(fieldid), language));

            // When several rows match, only the first row's value is returned; when none match,
            // the result is an empty string.
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                str = SafeConvert.ToString(ds.Tables[0].Rows[0][0]);
            }
            return str;
        }


        public static string GetFieldValueByData(DataTable dt, string fieldName)
        {
            string str = string.Empty;
            if (dt != null && dt.Rows.Count > 0 && !string.IsNullOrEmpty(fieldName))
            {
                // The filter runs in memory with DataTable.Select, so the table needs FieldName
                // and FieldValue columns, as GetLanguageData's result is expected to have.
                DataRow[] drs=dt.Select(string.Format("FieldName='{0}'",fieldName));
                if (drs != null && drs.Length > 0)
                {
                    str = drs[0]["FieldValue"].ToString();
                }
            }
            return str;
        }

        /// <summary>
        /// 字段名、类型id，表名
        /// </summary>
        /// <param name="key_table"></param>
        /// <param name="filedid"></param>
        /// <param name="languagetype"></param>
        /// <returns></returns>
        public static DataTable GetLanguageData(string key_table,string filedid, string languagetype) 
        {
            var sb = new System.Text.StringBuilder();
            // LanguageType is compared as a quoted string here, unlike the unquoted int in
            // GetEnText.
            sb.Append("FromTable='{0}' and LanguageType='{1}' and FieldId='{2}'");

            // If any argument is null or empty, no query runs and a new DataTable with no rows is
            // returned, for which GetFieldValueByData yields an empty string.
            if (!string.IsNullOrEmpty(key_table) && !string.IsNullOrEmpty(filedid) && !string.IsNullOrEmpty(languagetype))
            {
                return new MelnoLia.Basic.DAL.dorbefen_Language().GetList(string.Format(sb.ToString(), SqlEscape(key_table), SqlEscape(languagetype), SqlEscape(filedid))).Tables[0];
            }
            return new DataTable();
        }

    }
}
