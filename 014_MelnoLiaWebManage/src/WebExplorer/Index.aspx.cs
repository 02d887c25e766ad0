/*
 * Copies the id and action query values into public fields on each load; the page does nothing
 * else with them.
 */
using MelnoLia.Basic;
using MelnoLia.Basic.BLL;
using MelnoLia.BLL.DataCenter;
using MelnoLia.Utility;
using System;
using System.Web;
using System.Web.UI;

namespace MelnoLia.Web.Manage.WebExplorer
{
    public class Index : System.Web.UI.Page
    {
        public string id = string.Empty;
        public string action = string.Empty;

        protected void Page_Load(object sender, EventArgs e)
        {
            id = xytools.url_get("id");
            action = xytools.url_get("action");
        }
    }//class
}//namespace
