/*
 * Fetches update information as JSON from the address in the UpService app setting and maps it
 * onto UpInfo.
 */
using System.Configuration;
using MelnoLia.Utility.Web;
using Newtonsoft.Json;

namespace MelnoLia.Utility.Data
{
    /// <summary>
    /// 检查新版本：从 appSettings "UpService" 所指的地址读取 {"version":..,"context":..,"downdurl":..}。
    /// 未设置地址时没有可用的新版本(版本为 "0.0.0")。
    /// </summary>
    public class CMSUpService
    {
        public class UpInfo
        {
            /// <summary>
            /// These defaults are returned when no address is configured. Fields absent from the
            /// JSON also keep these values.
            /// </summary>
            public string version = "0.0.0";
            public string context = string.Empty;
            public string downdurl = string.Empty;
        }

        public UpInfo GetUpInfo()
        {
            string url = ConfigurationManager.AppSettings["UpService"];
            if (string.IsNullOrEmpty(url))
            {
                return new UpInfo();
            }
            // The whole response body must be JSON matching UpInfo's field names.
            return JsonConvert.DeserializeObject<UpInfo>(Post.GetPage(url, "utf-8", string.Empty));
        }
    }
}
