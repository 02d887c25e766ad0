/*
 * Signs the admin out: CookieHelper removes the melnolia_aid and melnolia_aname cookies, then
 * xytools.web_alert_new_url receives a farewell message and Login.aspx.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using MelnoLia.Basic.BLL;
using MelnoLia.Data.Model;
using MelnoLia.Utility;
using ICSharpCode.SharpZipLib.Zip;
using System.Data.SqlClient;
using MelnoLia.Web.UI;

namespace MelnoLia.Web.Manage
{
    public partial class OutLog : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {  
           
            CookieHelper.Remove("melnolia_aid");
            CookieHelper.Remove("melnolia_aname");
            xytools.web_alert_new_url("您已退出系统,欢迎再次使用!", "Login.aspx");
        }
    }
}
