/*
 * On every load, reads the site's home page file name from the CMS site settings and exposes it as
 * _homepage for the markup.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MelnoLia.BLL;
using MelnoLia.Config;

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
              MelnoLia.CMS.SiteInfo s=new CMS.SiteInfo();
              MelnoLia.Model.CMS.SiteInfo ss=new Model.CMS.SiteInfo();
              // The newly constructed model is replaced by GetSiteInfo's result.
              ss = s.GetSiteInfo();

              _homepage = ss.HomePage;
        }
    }
}
