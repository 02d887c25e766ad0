/*
 * Code-behind for a page whose load handler does nothing at all.
 */
using System;
using MelnoLia.Utility;

namespace MelnoLia.Web.Manage.Template
{
    public partial class add_tem : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
