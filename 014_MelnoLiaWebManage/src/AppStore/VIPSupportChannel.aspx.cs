/*
 * Empty code-behind for a management page; its load handler does nothing.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MelnoLia.Utility;

namespace MelnoLia.Web.Manage.AppStore
{
    public partial class VIPSupportChannel : Web.UI.ManageBasicPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
