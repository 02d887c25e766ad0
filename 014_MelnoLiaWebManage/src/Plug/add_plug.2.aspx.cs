/*
 * Code-behind for an admin page built on the shared ManagePagebasic base, whose load handler does
 * no work of its own.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace MelnoLia.Web.Manage.plug
{
    public class add_plug : MelnoLia.Web.UI.ManagePagebasic
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
