/*
 * Clears every session value, then alerts a goodbye message and redirects to login1.aspx.
 */
using System;
using System.Web;
using System.Web.UI;
using MelnoLia.BLL;

namespace MelnoLia.Web.Manage
{

    public partial class logout : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Session.Clear();
            Utility.xytools.web_alert_new_url("您已退出系统,期待您下次使用!", "login1.aspx");
        }
    }
}
