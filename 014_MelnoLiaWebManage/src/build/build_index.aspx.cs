/*
 * Reads the home page file name from site info into _homepage on every load, for the page's markup
 * to use.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MelnoLia.Config;
using MelnoLia.Model.CMS;

namespace MelnoLia.Web.Manage.build
{
    public partial class build_index : MelnoLia.Web.UI.ManagePagebasic
    {
        public string _homepage;
        protected void Page_Load(object sender, EventArgs e)
        {
            GetIndexFileNmae();
        }
        protected void GetIndexFileNmae()
        {
            MelnoLia.Model.CMS.SiteInfo mSi = MelnoLia.Config.SiteInfo.GetSiteInfo();
            _homepage = mSi.HomePage;
        }
    }
}
