/*
 * Shows one user's details: a nonempty uid query value loads that user into the public mui field,
 * and an empty or missing uid hides the whole page.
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
    ///  浏览用户详情
    /// </summary>
    public partial class UserMore : ManageBasicPage
    {
        MelnoLia.Basic.BLL.dorbefen_UsersInfo bllui = new MelnoLia.Basic.BLL.dorbefen_UsersInfo();
        public MelnoLia.Data.Model.dorbefen_UsersInfo mui;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(xytools.url_get("uid")))
            {
                // A uid that is not an integer makes int.Parse throw before any lookup is made.
                mui = bllui.GetModel(int.Parse(xytools.url_get("uid")));
            }
            else
            {
                this.Page.Visible = false;
            }
        }
    }
}
