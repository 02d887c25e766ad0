/*
 * Returns one row with the next TemplateProjectId (twoid) and Sort as max + 1 over
 * dorbefen_DataTemplate, optionally limited by a raw where clause. Both columns are NULL when no
 * rows match.
 */
using System.Text;
using MelnoLia.Utility;
using System.Data;

namespace MelnoLia.Basic
{
     public class SellTemplate
     {

        public static DataSet SelByWhere(string where)
        {
            const string tsql =
      @"SELECT Max(TemplateProjectId)+1 AS twoid, Max(Sort)+1 AS sort from dorbefen_DataTemplate";
            var strSql = new StringBuilder(tsql);

            if (!string.IsNullOrEmpty(where))
            {
                strSql.Append(" WHERE " + where);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }
       
     }
}
