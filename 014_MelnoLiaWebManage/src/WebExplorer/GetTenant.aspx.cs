using MelnoLia.Basic;
using MelnoLia.Basic.BLL;
using MelnoLia.BLL.DataCenter;
using MelnoLia.Utility;
using MelnoLia.Utility.Web;
using System;
using System.Web;
namespace MelnoLia.Web.Manage.WebExplorer
{
    /// <summary>
    /// Page with no load logic.
    /// </summary>
    public class GetTenant : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
           

        }
    }//class
}//namespace
