/*
 * Shows and saves the static-build settings. A request with action=edit copies the posted
 * TaskAuto, Dir and Pattern into a BuildInfo model, stores it through the CMS BuildInfo class and
 * redirects back to this page. Any other request loads the current settings into public fields for
 * the markup.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MelnoLia.BLL;
using MelnoLia.Utility;

namespace MelnoLia.Web.Manage.build
{
    public partial class build_config : MelnoLia.Web.UI.ManagePagebasic
    {
        public string _TaskAuto;
        public string _Dir;
        public string _Pattern;

        protected void Page_Load(object sender, EventArgs e)
        {
            string[] str_url = { "action" };

            if (xytools.url_exist(str_url) && xytools.url_get("action") == "edit")
            {
                MelnoLia.Model.CMS.Build.BuildInfo n = new Model.CMS.Build.BuildInfo();

                n.TaskAuto = xytools.form_get("hid_TaskAuto");
                n.Dir = xytools.form_get("txt_Dir");
                n.Pattern = xytools.form_get("txt_Pattern");

                MelnoLia.CMS.Build.BuildInfo nn = new CMS.Build.BuildInfo();

                // If SetBuildInfo throws, no alert or redirect happens. The page then renders with
                // empty fields, because GetBulidInfo is not called on this path.
                try
                {
                    nn.SetBuildInfo(n);
                    xytools.web_alert_new_url("生成参数已设置", "build_config.aspx");
                }
                catch
                {
                }
            }
            else
            {
                GetBulidInfo();
            }

            
        }

        protected void GetBulidInfo()
        {
            MelnoLia.CMS.Build.BuildInfo s = new CMS.Build.BuildInfo();
            MelnoLia.Model.CMS.Build.BuildInfo ss = new Model.CMS.Build.BuildInfo();
            // The model made just above is replaced by GetBuildInfo's result.
            ss = s.GetBuildInfo();

            _TaskAuto = ss.TaskAuto;
            _Dir = ss.Dir;
            _Pattern = ss.Pattern;

        }
    }
}
