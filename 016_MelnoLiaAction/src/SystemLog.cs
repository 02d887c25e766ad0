using System;

namespace MelnoLia.Action
{
    /// <summary>
    /// 系统日志: entries written on behalf of the site itself (Global.asax's error log).
    /// </summary>
    public static class SystemLog
    {
        /// <summary>
        /// 添加错误日志 (LogList.aspx?type=2)
        /// </summary>
        /// <param name="cli_name">客户端名称</param>
        /// <param name="ip">客户端IP</param>
        /// <param name="url">触发日志的URL</param>
        /// <param name="logcon">日志内容</param>
        public static void Add(string cli_name, string ip, string url, string logcon)
        {
            MelnoLia.Data.Model.dorbefen_System_Log log = new MelnoLia.Data.Model.dorbefen_System_Log();
            log.sys_Log_Type = 2;
            log.sys_Log_Cli_Name = cli_name;
            log.sys_Log_Cli_Ip = ip;
            log.sys_Log_Url = url;
            log.sys_Log_Username = string.Empty;
            log.sys_Log_Logcon = logcon;
            log.sys_Log_Addtime = DateTime.Now;
            new MelnoLia.Basic.BLL.dorbefen_System_Log().Add(log);
        }
    }
}
