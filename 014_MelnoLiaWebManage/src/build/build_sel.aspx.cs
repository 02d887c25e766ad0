/*
 * When the query string has an action value, writes the posted CC field back HTML-encoded, so
 * characters such as < appear as text.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MelnoLia.Utility;
using MelnoLia.Web.UI;

namespace MelnoLia.Web.Manage.build
{
    public partial class build_sel : ManagePagebasic 
    {        

        protected void Page_Load(object sender, EventArgs e)
        {
            string[] url_param = { "action" };
            if (xytools.url_exist(url_param))
            {
                Response.Write(Server.HtmlEncode(xytools.form_get("CC")));
            }
        }
    }
}
