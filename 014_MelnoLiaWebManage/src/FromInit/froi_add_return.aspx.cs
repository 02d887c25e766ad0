/*
 * Code-behind for a page whose load handler is empty, so the page adds no server-side logic to its
 * markup.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MelnoLia.BLL;

namespace MelnoLia.Web.Manage.FromInit
{
    public class froi_add_return : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }


    }
}
