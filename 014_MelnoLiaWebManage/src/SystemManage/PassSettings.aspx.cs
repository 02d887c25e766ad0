/*
 * Backs a page whose load handler does nothing, leaving its behaviour to the markup and the
 * inherited ManageBasicPage.
 */
using System;
using System.Web;
using MelnoLia.Basic;
using MelnoLia.Basic.BLL;
using MelnoLia.Basic.Model;
using MelnoLia.Web.UI;
using MelnoLia.Action;
using MelnoLia.Config;
using MelnoLia.Data.Object;
using MelnoLia.Data.Sql;
using MelnoLia.Parse;
using MelnoLia.Utility;
using MelnoLia.Utility.Database;
using MelnoLia.Web;

namespace MelnoLia.Web.Manage.SystemManage
{
    public partial class PassSettings : ManageBasicPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
           
        }
    }

}
