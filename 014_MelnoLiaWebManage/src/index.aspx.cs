/*
 * The admin home page sets its public sysversion string to "2.3" on each load. The login page uses
 * the "V2.3" form instead.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using MelnoLia.CMS;
using MelnoLia.Utility;
using MelnoLia.BLL;
using MelnoLia.Model;
using MelnoLia.Web.UI;

namespace MelnoLia.Web.Manage
{
    public class index_1 : ManagePagebasic
    {
        public string sysversion = string.Empty;
        protected void Page_Load(object sender, EventArgs e)
        {
            sysversion = "2.3";
        }
    }
}
