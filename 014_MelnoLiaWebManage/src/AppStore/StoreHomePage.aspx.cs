/*
 * Management page that, on every load, stores the request URL's host name in the public dname
 * field so the page can read it.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MelnoLia.Config;
using MelnoLia.Utility;

namespace MelnoLia.Web.Manage.AppStore
{
    public partial class StoreHomePage : Web.UI.ManageBasicPage
    {
        public string dname = string.Empty;
        protected void Page_Load(object sender, EventArgs e)
        {
            dname = System.Web.HttpContext.Current.Request.Url.Host.ToString();
        }
    }
}
