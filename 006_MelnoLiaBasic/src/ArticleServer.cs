/*
 * Two lookups on dorbefen_Article by art_ID. One reads an article's CustomClassId as text. The
 * other returns the current view count and writes back that count plus one.
 */
using System.Linq;
using System.Text;
using MelnoLia.Utility;
using System.Data;

namespace MelnoLia.Basic
{
   public class ArticleServer
    {
        /// <summary>
        /// 根据ID获取自定义分类ID	
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static string GetCustomClassIdById(int id)
        {
            StringBuilder xyStrSql = new StringBuilder();
            // id is an int, so the concatenation yields a numeric literal. The method returns ""
            // when no row exists, and a DBNull value also gives "".
            xyStrSql.Append("select CustomClassId from dorbefen_Article where art_ID=" + id);
            DataSet xyDataSet = DbHelperSQL.Query(xyStrSql.ToString());
            string returnstr = string.Empty;
            if (xyDataSet.Tables.Count > 0 && xyDataSet.Tables[0].Rows.Count > 0)
            {
                returnstr = xyDataSet.Tables[0].Rows[0][0].ToString();
            }
            return returnstr;
        }

        /// <summary>
        /// Returns the count read before the increment. Examples: stored 5 returns "5" and stores
        /// 6; stored 0 returns "1" and stores 1. A missing row or a failed query returns "10", with
        /// exceptions swallowed.
        /// </summary>
        public static string GetViews(int id)
        {
            int viewsCount = 10;
            try
            {
                StringBuilder xyStrSql = new StringBuilder();
                xyStrSql.Append("select art_Views from dorbefen_Article where art_ID=" + id);

                DataSet xyDataSet = DbHelperSQL.Query(xyStrSql.ToString());
                if (xyDataSet.Tables.Count > 0 && xyDataSet.Tables[0].Rows.Count > 0)
                {
                    viewsCount = SafeConvert.ToInt(xyDataSet.Tables[0].Rows[0][0].ToString());
                    int kwks = SafeConvert.ToInt(viewsCount) + 1;

                    // The read and the write are separate statements, with the new value computed
                    // in memory.
                    string updateStrSql = string.Format(" update dorbefen_Article set art_Views={0} where art_ID={1}", kwks, id);
                    DbHelperSQL.ExecuteSql(updateStrSql);

                }

            }
            catch
            {

            }
            if (viewsCount == 0)
            {
                viewsCount = 1;
            }
            return viewsCount.ToString();

        }
    }
}
