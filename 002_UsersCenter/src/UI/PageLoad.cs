/*
 * Page helpers: one maps a URL to a preview file name, and the other reads a user's template name
 * from the cached center configuration.
 */
using System;
using MelnoLia.Utility;
using UsersCenter.BLL;
using System.IO;

namespace UsersCenter.UI
{
    public class PageLoad
    {
        /// <summary>
        /// 预览URL换内容
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public  string ProurlLookTem(string url)
        {
            // Example: "/site/news.list.aspx" gives "news.list.aspx", which is cut at the first
            // dot to "news" and returned as "_news.html"; a null or empty file name returns
            // "_.html".
            string nt_temurl1 = Path.GetFileName(url);
            if (nt_temurl1 != null && nt_temurl1 != "")
            {
                string[] nt_temurl2 = nt_temurl1.Split('.');
                nt_temurl1 = nt_temurl2[0].ToString();
            }
            return "_" + nt_temurl1 + ".html";
        }

        /// <summary>
        /// 配置文件获取模板调用
        /// </summary>
        /// <param name="uid"></param>
        /// <returns></returns>
        public string GetTemAsUserid(int uid)
        {
            dorbefen_UsersCenterConfig bll = new dorbefen_UsersCenterConfig();
            Model.dorbefen_UsersCenterConfig model = bll.GetModelByCache(uid);
            if (model != null && model.ucc_Template != null && model.ucc_Template!="")
            {
                // The name is returned lowercased; a missing config or a blank template returns
                // "".
                return model.ucc_Template.ToLower();
            }
            return "";
        }
    }
}
