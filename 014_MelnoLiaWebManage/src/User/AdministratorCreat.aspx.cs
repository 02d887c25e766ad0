/*
 * Page_Load is empty, so this page adds no behaviour beyond what ManageBasicPage supplies.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using MelnoLia.Basic.BLL;
using MelnoLia.Data.Model;
using MelnoLia.Utility;
using MelnoLia.Basic;
using MelnoLia.Web.UI;
namespace MelnoLia.Web.Manage.User
{
    public class AdministratorCreat : ManageBasicPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
