/*
 * Code-behind for the install start page; Page_Load is empty, so the page renders from its markup
 * alone.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using MelnoLia.Utility;
using MelnoLia.Config;
using MelnoLia.Action;
namespace MelnoLia.Web.Install
{
    public partial class WebForm1 : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
