/*
 * Reads the request's id parameter on every load, including postbacks, converts it with
 * SafeConvert.ToInt and keeps it in the public sid field.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MelnoLia.Utility;
using MelnoLia.Data.Model;
using MelnoLia.Basic.BLL;
using MelnoLia.Utility.Data;
using MelnoLia.Config;

namespace MelnoLia.Web.Manage.Plug
{
    public partial class ActionSetUp : System.Web.UI.Page
    {
        public int sid = 0;
        protected void Page_Load(object sender, EventArgs e)
        {
            sid = MelnoLia.Utility.SafeConvert.ToInt(xytools.url_get("id"));
        }
    }
}
