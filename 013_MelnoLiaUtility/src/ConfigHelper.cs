/*
 * Reads integer settings from appSettings and falls back to 0.
 */
using System.Configuration;

namespace MelnoLia.Utility
{
    /// <summary>
    /// 读取 Web.config appSettings
    /// </summary>
    public static class ConfigHelper
    {
        /// <summary>
        /// 读取整数设置，不存在或不是整数时为 0
        /// </summary>
        public static int GetConfigInt(string key)
        {
            int value;
            // A missing key yields null, which TryParse rejects, so absent values and text such as
            // "12abc" both give 0.
            return int.TryParse(ConfigurationManager.AppSettings[key], out value) ? value : 0;
        }
    }
}
