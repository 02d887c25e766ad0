/*
 * Shows a single system log entry, named by the lid query value, in repeater R1; with no lid, or
 * an empty one, nothing is bound. A non-numeric lid makes int.Parse throw.
 */
using System;

namespace MelnoLia.Web.Manage.system.log
{
    public partial class log_view : MelnoLia.Web.UI.ManagePagebasic
    {
        private MelnoLia.BLL.dorbefen_System_Log bll_log = new MelnoLia.BLL.dorbefen_System_Log();
        protected System.Web.UI.WebControls.Repeater R1;

        protected void Page_Load(object sender, EventArgs e)
        {
            String[] parm = new string[] { "lid" };
            if (MelnoLia.Utility.xytools.url_exist(parm) && MelnoLia.Utility.xytools.url_get("lid") != "")
            {
                R1.DataSource = bll_log.GetList("sys_log_id=" + int.Parse(MelnoLia.Utility.xytools.url_get("lid")));
                R1.DataBind();
            }
        }
    }
}
