/*
 * Backs the error page. It loads the site name and email from site configuration for the markup's
 * public fields and takes the failing address from the "RequestUrl" query value. On every load it
 * also writes a system log entry with the client's host name, client address and the current URL.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MelnoLia.Model.CMS;
using MelnoLia.Config;

using MelnoLia.CMS;

namespace MelnoLia.Web
{
    public class error : System.Web.UI.Page
    {
        /// <summary>
        /// 找不到系统网站邮箱
        /// </summary>
        public string sEmail = string.Empty;
        public string sSiteName = string.Empty;
        public string sErrorUrl = string.Empty;
        protected void Page_Load(object sender, EventArgs e)
        {

            MelnoLia.Model.CMS.SiteInfo siteinfo = MelnoLia.Config.SiteInfo.GetSiteInfo();
            sEmail = siteinfo.EmailID;
            sSiteName = siteinfo.SiteName;
            // sErrorUrl stays empty when "RequestUrl" is missing or empty.
            if (!string.IsNullOrEmpty( MelnoLia.Utility.xytools.url_get("RequestUrl")))
            {
                sErrorUrl = MelnoLia.Utility.xytools.url_get("RequestUrl");
            }
            // The log entry carries a fixed message, not the RequestUrl value.
            SystemLog.Add(Request.UserHostName.ToString(), Request.UserHostAddress.ToString(), Request.Url.ToString(), "未找到此页面");
        }
    }
}
