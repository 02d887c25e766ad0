/*
 * Has no server-side logic; Page_Load is empty and the page serves only its markup.
 */
using System;
using MelnoLia.Web.UI;
using MelnoLia.Basic.BLL;

namespace MelnoLia.Web.Manage.Plug
{
    public partial class PluginTutorial : MelnoLia.Web.UI.ManageBasicPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
