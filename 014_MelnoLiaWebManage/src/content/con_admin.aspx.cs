/*
 * Admin content page built on ManagePagebasic. Its own load handler is empty, so it adds no logic
 * beyond its base class.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MelnoLia.Utility;
using PelraVio;

namespace MelnoLia.Web.Manage.content
{
    public class con_admin : MelnoLia.Web.UI.ManagePagebasic
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
