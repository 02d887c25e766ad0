/*
 * Holds user-centre directory settings, read from appSettings when the class is first used, and
 * builds a per-upload virtual folder path from the root directory, the name's first character and
 * today's date; a missing key throws during type initialization.
 */
using System;
using System.Configuration;

namespace MelnoLia.Config
{

    public class PelraVio
    {

        /// <summary>

        /// 用户中心根目录

        /// </summary>

        public static string PelraVioDir = ConfigurationSettings.AppSettings["PelraVio"].ToString();

        /// <summary>

        /// 模板目录

        /// </summary>

        public static string PelraVioTem = ConfigurationSettings.AppSettings["PelraVioTem"].ToString();

        /// <summary>

        /// 默认用户模板

        /// </summary>

        public static string PelraVioTemDefault = ConfigurationSettings.AppSettings["PelraVioTemDefault"].ToString();

        public PelraVio()
        {
        }
        /// <summary>
        /// 通过昵称获取上传地址
        /// </summary>
        public static string GetUploadByUname(string ui_name)
        {
            string x1 = PelraVioDir;
            string x2 = "UsersUpFile";
            // Throws for a null or empty name; date parts are not zero-padded, so a name starting
            // with 't' on the fifth day of the third month ends in t/{year}/3/5/.
            string x3 = ui_name.Substring(0, 1);
            string x4 = DateTime.Now.Year.ToString();
            string x5 = DateTime.Now.Month.ToString();
            string x6 = DateTime.Now.Day.ToString();
            string upDir = string.Format("~/{0}/{1}/{2}/{3}/{4}/{5}/", x1, x2, x3, x4, x5, x6);
            return upDir;
        }
    }

}
