/*
 * When an action key is in the URL, writes the posted CC value back to the response, HTML-encoded
 * so it shows as text.
 */
using System;
using System.Web.UI.WebControls;
using MelnoLia.Utility;

namespace MelnoLia.Web.Manage.build
{
    public partial class build_sel : MelnoLia.Web.UI.ManagePagebasic
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            string[] pf={"action"};
            if (xytools.url_exist(pf))
            {
                Response.Write(Server.HtmlEncode(xytools.form_get("CC")));
            }
        }
    }
}
