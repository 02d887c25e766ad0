/*
 * Deletes rows from dorbefen_System_Log matching a caller-supplied WHERE text appended as given; a
 * null or empty condition deletes all rows.
 */
using System.Data.SqlClient;

namespace MelnoLia.Basic
{
    /// <summary>
    /// 业务逻辑类DevSystem_Log 的摘要说明
    /// </summary>
    public class DevSystem_Log
    {
        #region 扩展
        /// <summary>
        /// 按照条件删除
        /// </summary>
        public static void DelByWhere(string where)
        {
            string xyStrSql = "DELETE FROM [dorbefen_System_Log] ";

            if (!string.IsNullOrEmpty(where))
            {
                xyStrSql += " WHERE " + where;
            }

            Utility.DbHelperSQL.ExecuteSql(xyStrSql);
        }
        #endregion
    }
}
