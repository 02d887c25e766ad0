namespace MelnoLia.Model.CMS
{
    /// <summary>
    /// 系统日志
    /// </summary>
    public static class SystemLog
    {
        /// <summary>
        /// 日志类型, dorbefen_System_Log.sys_Log_Type (日志列表: 1 登录日志, 2 错误日志)
        /// </summary>
        public enum SystemLogType
        {
            /// <summary>
            /// 站点运行中记下的错误与提示, 列在错误日志中
            /// </summary>
            操作 = 2
        }
    }
}
