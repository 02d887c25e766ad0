/*
 * Reads the SystemLogUnlock appSettings value as a raw string on first use; a missing key throws
 * during type initialization.
 */
using System.Configuration;

namespace MelnoLia.Config
{
    public class SystemLog
    {

        /// <summary>

        /// 是否记录系统日志

        /// </summary>

        public static string SystemLogUnlock = ConfigurationSettings.AppSettings["SystemLogUnlock"].ToString();

        public SystemLog()
        {
        }

    }

}
