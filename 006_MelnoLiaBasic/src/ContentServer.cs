/*
 * Static helpers that run SQL through DbHelperSQL against dorbefen_DataTemplate and
 * dorbefen_Content and hand back the raw DataSet or DataTable.
 */
using System.Text;
using MelnoLia.Utility;
using System.Data;
using MelnoLia.Basic.BLL;

namespace MelnoLia.Basic
{
    /// <summary>
    /// 内容管理模型
    /// </summary>
    public class ContentServer
    {
        #region  存储过程执行方法

        /// <summary>
        /// 获得数据列表 存储过程DataTemplate
        /// </summary>
        public static DataTable GetDT()
        {
            StringBuilder strSql = new StringBuilder();
            // Only data templates that belong to no template project (TemplateProjectId 0) are
            // returned.
            strSql.Append("select * from dorbefen_DataTemplate where  TemplateProjectId=0 ");
            DataSet ds = DbHelperSQL.Query(strSql.ToString());
            return ds.Tables[0];
        }

        /// <summary>
        /// 获得数据列表 排序
        /// </summary>
        public static DataSet GetDataTemplateByDtid(int dtid)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from dorbefen_DataTemplate where TemplateId=" + dtid);
            DataSet ds = DbHelperSQL.Query(strSql.ToString());
            return ds;
        }
        #endregion

        #region  扩展方法

        /// <summary>
        /// 通过id获取自定义Pid
        /// </summary>
        /// <param name="id"></param>        
        public static string GetCustomClassIdById(int id)
        {
            StringBuilder strSql = new StringBuilder();
            // The integer id is concatenated straight into the query text.
            strSql.Append("select CustomClassId from dorbefen_Content where ContentId=" + id);
            DataSet ds = DbHelperSQL.Query(strSql.ToString());
            string CustomClassId = string.Empty;
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                // Returns an empty string when the content row does not exist.
                CustomClassId = ds.Tables[0].Rows[0][0].ToString();
            }
            return CustomClassId;
        }
        #endregion

        public static DataSet SelByWhere(string where)
        {
            // Yields one row with the next TemplateId and Sort as max + 1. On an empty table, or
            // when where matches no rows, MAX is NULL, so both columns are NULL.
            const string tsql = @"select max(TemplateId)+1 as TemplateId,max(Sort)+1 as Sort from dorbefen_DataTemplate";
            var strSql = new StringBuilder(tsql);

            if (!string.IsNullOrEmpty(where))
            {
                // The where text is appended raw and narrows the rows that the maximums are taken
                // over.
                strSql.Append(" WHERE " + where);
            }

            return DbHelperSQL.Query(strSql.ToString());
        }
    }
}
