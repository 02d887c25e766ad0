/*
 * Guards management pages by reading the client login id through the shared login helper and, when
 * it is zero, handing a timeout message and the manage login URL to tools.web_alert_new_url.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using MelnoLia.Config;
using MelnoLia.Utility;
using MelnoLia.Plug;

namespace MelnoLia.Plug
{
    public class Admin:System.Web.UI.Page
    {
        public static int GetCliCookie()
        {
            return MelnoLia.Basic.Login.GetCliCookie();
        }
        /// <summary>
        /// 验证登陆
        /// </summary>
        /// <param name="mypage"></param>
        public static void ValidateUser(System.Web.UI.Page mypage)
        {
            // Zero is the only value treated as logged out; any other id passes with no further
            // check.
            if (Admin.GetCliCookie() == 0)
            {
                string urlto = tools.ApplicationPath() + "/manage/login.aspx";
                tools.web_alert_new_url("登陆超时或未登陆 请重新登陆!", urlto);   
            }
        }



    }



}
