/*
 * Shows and saves the build settings. A request with action=edit copies four posted form fields
 * into a model BuildInfo, hands it to the CMS BuildInfo to store, then alerts and reloads this
 * page. Any other request reads the stored settings into four public string fields.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using MelnoLia.BLL;
using MelnoLia.CMS;
using MelnoLia.CMS.Build;
using MelnoLia.Web.UI;
using MelnoLia.Model.CMS.Build;
using MelnoLia.Utility;

namespace MelnoLia.Web.Manage.build
{
    public partial class build_config : ManagePagebasic
    {
        /// <summary>
        /// Only GetBulidInfo fills these, so they stay null on the edit request, which redirects
        /// instead.
        /// </summary>
        public string _TaskAuto, _Dir, _Pattern, _PathType;

        protected void Page_Load(object sender, EventArgs e)
        {
            string[] action = { "action" };
            // url_exist is checked before url_get reads the "action" value.
            if (xytools.url_exist(action) && xytools.url_get("action") == "edit")
            {
                MelnoLia.Model.CMS.Build.BuildInfo bi = new MelnoLia.Model.CMS.Build.BuildInfo();
                bi.TaskAuto = xytools.form_get("hid_TaskAuto");
                bi.Dir = xytools.form_get("txt_Dir");
                bi.Pattern = xytools.form_get("txt_Pattern");
                bi.PathType = xytools.form_get("radio_path_type");
                MelnoLia.CMS.Build.BuildInfo obi = new MelnoLia.CMS.Build.BuildInfo();
                // If saving throws, the catch skips both the alert and the redirect.
                try
                {
                    obi.SetBuildInfo(bi);
                    xytools.web_alert_new_url("生成参数已设置", "build_config.aspx");
                }
                catch{ }
            }
            else
            {
                GetBulidInfo();
            }
        }
        #region 方法

        protected void GetBulidInfo()
        {
            MelnoLia.CMS.Build.BuildInfo obi = new MelnoLia.CMS.Build.BuildInfo();
            MelnoLia.Model.CMS.Build.BuildInfo bi = obi.GetBuildInfo();
            _TaskAuto = bi.TaskAuto;
            _Dir = bi.Dir;
            _Pattern = bi.Pattern;
            _PathType = bi.PathType;
        }
        #endregion
    }
}
