namespace MelnoLia.Basic
{
    /// <summary>
    /// 业务逻辑类SystemLog 的摘要说明
    /// </summary>
    public class SystemLog
    {
        /// <summary>
        /// 清空
        /// </summary>
        public static void DeleteAll()
        {
            // Deletes every row of dorbefen_System_Log.
            string xyStrSql = "DELETE FROM [dorbefen_System_Log] ";

            Utility.DbHelperSQL.ExecuteSql(xyStrSql);
        }

    }
}
