/*
 * On the first request only, looks up the plug record given by the plugid parameter and redirects
 * the browser to its DefaultPage when one is set; otherwise the page renders normally.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using MelnoLia.Data.Model;
using MelnoLia.Utility;

namespace MelnoLia.Web.Manage.Plug
{
    public partial class Debugging : MelnoLia.Web.UI.ManageBasicPage
    {
        public int plugid = 0;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.IsPostBack)
            {
                InitView();
            }
        }

        protected void InitView()
        {
            plugid = SafeConvert.ToInt(xytools.url_get("plugid"));
            dorbefen_Plug model = new Data.Model.dorbefen_Plug();
            model = new MelnoLia.Basic.BLL.dorbefen_Plug().GetModel(plugid);
            // Both a missing record and an empty DefaultPage leave the request on this page.
            if (model != null && !string.IsNullOrEmpty(model.DefaultPage))
            {
                Response.Redirect(model.DefaultPage);
            }
        }
    }
}
