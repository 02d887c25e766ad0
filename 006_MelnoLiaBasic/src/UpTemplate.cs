/*
 * Runs an UPDATE on dorbefen_Content. The set and WHERE texts are appended only when where is
 * non-empty; otherwise the bare "update dorbefen_Content" text is executed.
 */
using System.Text;
using MelnoLia.Utility;

namespace MelnoLia.Basic
{
    public class UpTemplate
    {
        public static void UpByWhere(string where, string set)
        {
            const string tsql = @"update dorbefen_Content";
            var strSql = new StringBuilder(tsql);
            if (!string.IsNullOrEmpty(where))
            {
                strSql.Append(" set " + set);
                strSql.Append(" WHERE " + where);
            }

            DbHelperSQL.ExecuteSql(strSql.ToString());
        }
    }
}
