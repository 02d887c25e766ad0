/*
 * Code-behind for the plugin list page. Page_Load does nothing, so the page shows only its markup.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MelnoLia.BLL;
using MelnoLia.Config;
using MelnoLia.Utility;

namespace MelnoLia.Web.Manage.plug
{
    public partial class plug_list : System.Web.UI.Page
    {
        
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
