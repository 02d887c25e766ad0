/*
 * An admin page, derived from ManagePagebasic, whose Page_Load does no work of its own.
 */
using System;
using System.Web.UI.WebControls;
using MelnoLia.Utility;

namespace MelnoLia.Web.Manage.FromInit
{
    public partial class froi_sel_element : MelnoLia.Web.UI.ManagePagebasic
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
