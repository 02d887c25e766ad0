/*
 * Holds site-wide settings read from web.config appSettings and from the current request, and
 * lazily caches the site and build configuration models. Static fields are initialized in
 * declaration order before first use, so ConfigPath is built after SiteRootPath and
 * ConfigFileName. That first use must run inside a request, because SiteRootPath reads
 * HttpContext.Current. BuildInfo and DiscuzApiData use ConfigPath as the folder for their XML
 * files, and FileChoose and TemFileChooseByGuid map configured virtual folders to physical paths.
 */
using System;
using System.Text;
using System.Web;
using System.Configuration;
using MelnoLia.Data.Build;

namespace MelnoLia.Config
{
    public static class Basic
    {
        /// <summary>
        /// 获取站点配置的XML文件
        /// </summary>
        private static MelnoLia.Data.Build.SiteInfo _getModelSiteInfo;

        /// <summary>
        /// Loads on the first read and keeps the result in _getModelSiteInfo; assigning null, as
        /// DiscuzApiData.SetInfo does after saving, makes the next read call SiteInfo.GetSiteInfo
        /// again.
        /// </summary>
        public static MelnoLia.Data.Build.SiteInfo GetModelSiteInfo
        {
            get 
            {
                if (_getModelSiteInfo==null)
                {
                    _getModelSiteInfo = SiteInfo.GetSiteInfo();
                }
                return _getModelSiteInfo;
            }
            set
            {
                _getModelSiteInfo = value;
            }
        }
        /// <summary>
        /// 获取生成相关配置
        /// </summary>
        private static MelnoLia.Data.Build.BuildInfo _getBuildInfo;

        /// <summary>
        /// Same lazy pattern without a setter; BuildInfo resolves to MelnoLia.Config.BuildInfo,
        /// which returns null when bulid.config is missing, and a null result is not kept, so each
        /// read checks the file again.
        /// </summary>
        public static MelnoLia.Data.Build.BuildInfo GetBuildInfo
        {
            get 
            {
                if (_getBuildInfo == null)
                {
                    _getBuildInfo = BuildInfo.GetBuildInfo();
                    
                }
                return _getBuildInfo;
            }
        }

        public const string Version = "3.1.3";
        /// <summary>
        /// The setting is parsed as an integer and cast to the enum, so "1" selects the member with
        /// value 1; a missing key gives ZH_CN, and a non-numeric value makes int.Parse throw while
        /// the class initializes.
        /// </summary>
        public static Language DefualtLanguag = System.Configuration.ConfigurationManager.AppSettings["Language"] != null ? (Language)int.Parse(System.Configuration.ConfigurationManager.AppSettings["Language"]) : Language.ZH_CN;
        /// <summary>
        /// Drops the last character of the physical application path, its trailing backslash, so
        /// "D:\site\" becomes "D:\site".
        /// </summary>
        public static string SiteRootPath = HttpContext.Current.Request.PhysicalApplicationPath.Substring(0, HttpContext.Current.Request.PhysicalApplicationPath.Length - 1).ToString();
        public static string Encoding = System.Configuration.ConfigurationManager.AppSettings["Encoding"] != null ? System.Configuration.ConfigurationManager.AppSettings["Encoding"].ToString() : "utf-8";
        /// <summary>
        /// The config key is required: without it ToString is called on null and class
        /// initialization fails.
        /// </summary>
        public static string ConfigFileName = System.Configuration.ConfigurationManager.AppSettings["config"].ToString();
        public static string SafetyKey = System.Configuration.ConfigurationManager.AppSettings["safetykey"] != null ? System.Configuration.ConfigurationManager.AppSettings["safetykey"].ToString() : string.Empty;
        /// <summary>
        /// Must stay below SiteRootPath and ConfigFileName, since initializers run top to bottom;
        /// "D:\site" and "Config" give "D:\site\Config", to which other classes append
        /// "\bulid.config" or "\dnt.config".
        /// </summary>
        public static string ConfigPath = SiteRootPath + "\\" + ConfigFileName;
        /// <summary>
        /// 文件配置选择
        /// </summary>
        /// <param name="filetype"></param>
        /// <returns></returns>
        public static string FileChoose(string filetype)
        {
            string path = "UserFile";
            // Three fixed names map to their own folders; any other value, without "..", is appended
            // to the upload folder, so "img/" maps "~/upload/img/".
            switch (filetype)
            {
                case "TemFile":
                    path = HttpContext.Current.Server.MapPath(FileRex.TemplatePath);
                    break;
                case "UserFile":
                    path = HttpContext.Current.Server.MapPath(FileRex.FielRex_UserField);
                    break;
                case "PlugFile":
                    path = HttpContext.Current.Server.MapPath(FileRex.PlugPath);
                    break;
                default:
                    path = HttpContext.Current.Server.MapPath(FileRex.FielRex_UserField + (filetype ?? string.Empty).Replace("..", string.Empty));
                    break;
            }
            return path;
        }
        /// <summary>
        /// 模板文件路径
        /// </summary>
        /// <param name="guid"></param>
        /// <returns></returns>
        public static string TemFileChooseByGuid( string guid)
        {
            // The guid is appended as-is to Template.TemplatePath before mapping, so that path has
            // to end with its own separator.
            return HttpContext.Current.Server.MapPath(Template.TemplatePath + guid);
        }
    }
}
