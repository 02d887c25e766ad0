/*
 * Page class with an empty load handler; it adds no behavior.
 */
using System;

namespace MelnoLia.Web.Manage.WebExplorer
{
    public class t : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
           
        }
    }
}
