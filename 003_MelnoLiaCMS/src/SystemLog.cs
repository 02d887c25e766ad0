/*
 * Writes entries to the system log table only when the log setting allows it. Both Add overloads
 * first call GetSystemLogUnlock and then pass a log model to the log BLL. Each returns 1 if the
 * BLL reports at least one stored row and 0 otherwise. The second overload builds the model itself
 * from the user name, IP, URL and text.
 */
using System;
using MelnoLia.BLL;
using MelnoLia.Model;
using MelnoLia.Config;


namespace MelnoLia.CMS
{
    public static class SystemLog
    {
        /// <summary>
        ///读取系统日志是否开启锁定
        /// </summary>
        /// <returns>返回是否锁定</returns>
        public static bool GetSystemLogUnlock()
        {
            bool bol = false;
            // A null or empty setting leaves the result false, which keeps logging off.
            if (Config.SystemLog.SystemLogUnlock != null && Config.SystemLog.SystemLogUnlock != "")
                {
                     // Only the value no, in any letter case, turns logging on. For example, "No"
                     // or "NO" give true, and "yes" gives false.
                     if (Config.SystemLog.SystemLogUnlock.ToLower() == "no")
                     {
                         bol = true;
                     }
                }
            return bol;
        }

        /// <summary>
        /// 添加系统日志
        /// </summary>
        /// <param name="mdl_log">日志对象</param>
        /// <returns></returns>
        public static int Add(Model.dorbefen_System_Log mdl_log)
        {
            int n = 0;
            // When logging is off, the method returns 0 without touching the BLL.
            if (GetSystemLogUnlock())
            {
                BLL.dorbefen_System_Log SystemLogBll = new BLL.dorbefen_System_Log();
                // Any exception from the insert is caught and dropped, so the method returns 0 and
                // the caller's work goes on.
                try
                {
                    if (SystemLogBll.Add(mdl_log) >= 1)
                    {
                        n = 1;
                    }
                }
                catch
                { }
                finally
                { }
            }

            return n;
        }
        /// <summary>
        /// 添加系统日志重载
        /// </summary>
        /// <param name="cli_name">日志用户名</param>
        /// <param name="ip">日志用户IP</param>
        /// <param name="url">触发日志的URL</param>
        /// <param name="logcon">日志内容</param>
        /// <returns></returns>
        public static int Add(string cli_name, string ip, string url, string logcon)
        {
            int n = 0;
            if (GetSystemLogUnlock())
            {
                BLL.dorbefen_System_Log SystemLogBll = new BLL.dorbefen_System_Log();
                Model.dorbefen_System_Log mdl_log = new Model.dorbefen_System_Log();
                // The type is fixed to the 操作 member, so this overload records every entry with
                // that type; the other overload keeps whatever type the caller set.
                mdl_log.sys_Log_Type =(int)Model.CMS.SystemLog.SystemLogType.操作;
                mdl_log.sys_Log_Url = url;
                mdl_log.sys_Log_Logcon = logcon;
                mdl_log.sys_Log_Cli_Ip = ip;
                mdl_log.sys_Log_Cli_Name = cli_name;
                try
                {
                    if (SystemLogBll.Add(mdl_log) >= 1)
                    {
                        n = 1;
                    }
                }
                catch
                { }
                finally
                { }
            }

            return n;
        }

    }
}
