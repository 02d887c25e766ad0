/*
 * Not-found page: writes the site name from SiteInfo and a not-found notice, then logs the
 * caller's host name, address and requested URL through SystemLog.Add.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MelnoLia.CMS;

namespace MelnoLia.Web
{
    public class error : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            MelnoLia.Model.CMS.SiteInfo sitemodel = new SiteInfo().GetSiteInfo();
            Response.Write(sitemodel.SiteName + "<br/>" + "未找到此页!");
            MelnoLia.CMS.SystemLog.Add(Request.UserHostName.ToString(), Request.UserHostAddress.ToString(), Request.Url.ToString(), "未找到此页面");
        }
    }
}
