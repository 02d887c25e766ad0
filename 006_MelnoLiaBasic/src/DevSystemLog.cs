/*
 * Deletes rows from dorbefen_System_Log: DelByWhere appends the caller's text as the WHERE clause,
 * and DeleteAll removes every row.
 */
namespace MelnoLia.Basic
{
    /// <summary>
    /// 业务逻辑类DevSystemLog 的摘要说明
    /// </summary>
   public class DevSystemLog
   {
        /// <summary>
        /// 按照条件删除
        /// </summary>
        public static void DelByWhere(string where)
        {
            string xyStrSql = "DELETE FROM [dorbefen_System_Log] ";
  
            // A null or empty condition deletes every row, the same as DeleteAll.
            if (!string.IsNullOrEmpty(where))
            {
                xyStrSql += " WHERE " + where;
            }

            Utility.DbHelperSQL.ExecuteSql(xyStrSql);
        }

        /// <summary>
        /// 清空
        /// </summary>
        public static void DeleteAll()
        {
            string xyStrSql = "DELETE FROM [dorbefen_System_Log] ";

            Utility.DbHelperSQL.ExecuteSql(xyStrSql);
        }
   }
}
