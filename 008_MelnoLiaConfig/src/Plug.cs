/*
 * Resolves plugin file locations in a chain. appSettings give the plugin root folder and the
 * registry file name. The registry XML names each plugin's own config file, and that config names
 * its front-end and admin template folders and pages. Each method calls the previous step and maps
 * the result with the current request's Server.MapPath, so every lookup starts again from the
 * settings.
 */
using System.Configuration;
using MelnoLia.Utility;

namespace MelnoLia.Config
{
    public class Plug
    {
        /// <summary>
        /// 获取插件文件夹
        /// </summary>
        /// <returns></returns>
        public static string GetPlugFile()
        {
            string path = string.Empty;
            // Returns empty when PlugFile is unset; the folder is created when it is missing.
            if (ConfigurationSettings.AppSettings["PlugFile"]!=null)
            {
                string soucepath = ConfigurationSettings.AppSettings["PlugFile"].ToString();
                if (!System.IO.Directory.Exists(System.Web.HttpContext.Current.Server.MapPath(soucepath)))
                {
                     System.IO.Directory.CreateDirectory(System.Web.HttpContext.Current.Server.MapPath(soucepath));
                }
                path = soucepath;
            }

            return path;
        }
        /// <summary>
        /// 获取插件配置文件名称
        /// </summary>
        /// <returns></returns>
        public static string GetPlugConfig()
        {
            string result = "";
            // An unset PlugConfig yields an empty name, leaving GetPlugConfigPath with the plugin
            // folder alone.
            if (ConfigurationSettings.AppSettings["PlugConfig"] != null)
            {
               result=ConfigurationSettings.AppSettings["PlugConfig"].ToString();
            }
            return result;
        }

        /// <summary>
        /// 获取插件配置文件路径
        /// </summary>
        /// <returns></returns>
        public static string GetPlugConfigPath()
        {
            // Plain concatenation: PlugFile "~/plug/" and PlugConfig "plug.config" give
            // "~/plug/plug.config", so PlugFile needs its trailing slash.
            return System.Web.HttpContext.Current.Server.MapPath(GetPlugFile() + GetPlugConfig());
        }

        /// <summary>
        /// 获取插件项目文件夹
        /// </summary>
        /// <param name="PlugName"></param>
        /// <returns></returns>
        public static string GetPlugItemConfigPath(string PlugName)
        {
            string configpath = GetPlugConfigPath();
            // The plugin name is placed inside a single-quoted XPath literal that selects the
            // matching item, and "config" is passed as the third argument to XmlHelper.Read; the
            // name must not contain a single quote, which would end the literal.
            string xmlpath = XmlHelper.Read(configpath, "/plug/item[@name='" + PlugName+"']", "config");

            // For plugin "vote" with config "vote.config" this is "~/plug/vote/vote.config"; each
            // plugin's files sit in a folder named after it.
            string soucepath=GetPlugFile()+PlugName +"/"+ xmlpath;

            return System.Web.HttpContext.Current.Server.MapPath(soucepath);
        }


        /// <summary>
        /// 获取插件项目模版文件夹
        /// </summary>
        /// <returns></returns>
        public static string GetPlugItemTemPath(string PlugName)
        {
            string itemconfigpath = GetPlugItemConfigPath(PlugName);
            // The plugin's config is queried under a root element named after the plugin, here
            // "/vote/tem" with "file", and the result is again taken relative to the plugin
            // folder.
            string xmlpath = XmlHelper.Read(itemconfigpath, "/"+PlugName+"/tem", "file");
            string soucepath = GetPlugFile() + PlugName + "/" + xmlpath;
            return System.Web.HttpContext.Current.Server.MapPath(soucepath);
        }
        /// <summary>
        /// 获取插件项目后台模版文件夹
        /// </summary>
        /// <returns></returns>
        public static string GetPlugItemAdminTemPath(string PlugName)
        {
            string itemconfigpath = GetPlugItemConfigPath(PlugName);
            // Same as the front-end lookup, but under "/vote/admin" with "tem".
            string xmlpath = XmlHelper.Read(itemconfigpath, "/" + PlugName + "/admin", "tem");
            string soucepath = GetPlugFile() + PlugName + "/" + xmlpath;
            return System.Web.HttpContext.Current.Server.MapPath(soucepath);
        }


        /// <summary>
        /// 获取fronent 模版页
        /// </summary>
        /// <param name="PlugName"></param>
        /// <param name="flied"></param>
        /// <returns></returns>
        public static string GetPlugItemTemPage(string PlugName, string flied)
        {
            string itemconfigpath = GetPlugItemConfigPath(PlugName);
            string configflied = XmlHelper.Read(itemconfigpath, "/" + PlugName + "/tem", flied);
            // Joins the page name from the same tem element onto the physical template folder with
            // a backslash; the plugin config path is resolved twice, here and inside
            // GetPlugItemTemPath.
            return GetPlugItemTemPath(PlugName) + "\\" + configflied;
        }


        /// <summary>
        /// 获取后台模版页
        /// </summary>
        /// <param name="PlugName"></param>
        /// <param name="flied"></param>
        /// <returns></returns>
        public static string GetPlugItemAdminTemPage(string PlugName, string flied)
        {
            string itemconfigpath = GetPlugItemConfigPath(PlugName);
            string configflied = XmlHelper.Read(itemconfigpath, "/" + PlugName + "/admin", flied);
            // Admin counterpart: the page name comes from the admin element and is joined to the
            // admin template folder.
            return GetPlugItemAdminTemPath(PlugName) + "\\" + configflied;
        }
    }
}
