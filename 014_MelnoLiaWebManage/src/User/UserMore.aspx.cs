/*
 * Loads one user's details by the uid query value into the public mui model for the markup to
 * show, and hides the whole page when uid is missing.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using PelraVio.BLL;
using PelraVio.Model;

using MelnoLia.Utility;

namespace MelnoLia.Web.Manage.User
{
    /// <summary>
    /// 用户详细资料显示
    /// </summary>
    public partial class UserMore : System.Web.UI.Page
    {
        PelraVio.BLL.dorbefen_UsersInfo bllui = new PelraVio.BLL.dorbefen_UsersInfo();

        /// <summary>
        /// Stays null when no uid is given, which is the case where the page is hidden.
        /// </summary>
        public PelraVio.Model.dorbefen_UsersInfo mui;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(xytools.url_get("uid")))
            {
                 // int.Parse throws on a uid that is not numeric.
                 mui= bllui.GetModel(int.Parse(xytools.url_get("uid"))); 
            }
            else
            {
                this.Page.Visible = false;
            }

        }
    }
}
