/*
 * Deletes a user when the query has action=del, taking the user id from uid, then shows an alert
 * and sends the browser to UserList.aspx.
 */
namespace MelnoLia.Web.Manage.User
{
    using System;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using System.Drawing.Imaging;

    using MelnoLia.Basic.BLL;
    using MelnoLia.BLL.DataCenter;
    using MelnoLia.Basic.Files;
    using MelnoLia.Basic.EntityCache;
    using MelnoLia.Data.Model;
    using MelnoLia.Parse;
    using MelnoLia.Utility;
    using MelnoLia.Action;
    using MelnoLia.Parse.Files;
    using MelnoLia.Parse.BrowseInfo.Url;
    using MelnoLia.Web.UI;
    /// <summary>
    /// 用户删除
    /// </summary>
    public partial class UserDelete : ManageBasicPage
    {
        private MelnoLia.Basic.BLL.dorbefen_UsersInfo bllui = new MelnoLia.Basic.BLL.dorbefen_UsersInfo();
        protected void Page_Load(object sender, EventArgs e)
        {
            // Any other action value, or none, leaves the page with nothing to do.
            if (xytools.url_get("action") == "del")
            {
                // A missing or non-numeric uid makes int.Parse throw here, before the try block
                // starts.
                int id = int.Parse(xytools.url_get("uid"));
                // An exception from Delete or from the alert is caught and ignored, so a failed
                // delete produces no message.
                try
                {
                    bllui.Delete(id);  //直接删除
                    xytools.web_alert_new_url("删除成功!", "UserList.aspx");
                }
                catch 
                {
                }

               
                
            }
        }
    }
}
