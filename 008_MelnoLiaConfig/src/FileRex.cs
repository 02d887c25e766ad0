/*
 * Supplies virtual folder paths from appSettings. These are the user upload folder with a
 * "~/upload/" fallback, a per-user dated upload folder built from it, the template folder and the
 * plugin folder. TemplatePath and PlugPath are set once at class initialization, and PlugPath goes
 * through Plug.GetPlugFile, which may create the folder.
 */
using System;
using System.Configuration;

namespace MelnoLia.Config
{
    public class FileRex
    {

        public FileRex() { }

        /// <summary>
        /// 用户文件配置
        /// </summary>
        public static string FielRex_UserField
        {
            get 
            {
                if (!string.IsNullOrEmpty(System.Configuration.ConfigurationManager.AppSettings["UserFile"]))
                {
                    return System.Configuration.ConfigurationManager.AppSettings["UserFile"].ToString();
                }
                else {return "~/upload/";}
            }
        }

        public static string get_UserFieldName()
        {
            // Strips leading tildes, then all leading and trailing slashes, so "~/upload/" becomes
            // "upload".
            return FielRex_UserField.TrimStart('~').TrimStart('/').TrimEnd('/');
        }

        public static string GetUploadByUname(string uiName)
        {
            string userpath = get_UserFieldName();
            // Takes the first character of the user name; an empty name throws
            // ArgumentOutOfRangeException.
            string lwName = uiName.Substring(0, 1);
            string y = System.DateTime.Now.Year.ToString();
            string m = System.DateTime.Now.Month.ToString();
            string d = System.DateTime.Now.Day.ToString();
            // Month and day have no leading zeros, so with the default folder a user "tom" on day
            // 5 of month 3 gets "~/upload/t/<year>/3/5/".
            string result = String.Format("~/{0}/{1}/{2}/{3}/{4}/", userpath, lwName,y,m,d);
            return result;
        }
		

        /// <summary>
        /// 模版文件配置
        /// </summary>
        public static string TemplatePath = ConfigurationManager.AppSettings["TemFile"].ToString();
        /// <summary>
        /// 插件路径文件夹
        /// </summary>
        public static string PlugPath = Plug.GetPlugFile();
    }
}
