/*
 * Shows the details of one log entry: on load, the lid query value is parsed as an integer and the
 * log rows matching sys_log_id are bound to repeater R1, while the buttons lead to the two log
 * lists and the maintenance page.
 */
using System;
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
using MelnoLia.Web;

namespace MelnoLia.Web.Manage.SystemManage
{
    public partial class LogView : ManageBasicPage
    {
        Basic.BLL.dorbefen_System_Log bll_log = new Basic.BLL.dorbefen_System_Log();
        
        protected void Page_Load(object sender, EventArgs e)
        {
            if (xytools.url_exist(new string[] { "lid" }))
            {
                if (xytools.url_get("lid") != "")
                {
                    // int.Parse throws on non-numeric text, so only an integer reaches the filter;
                    // lid=42 gives sys_log_id=42.
                    R1.DataSource = bll_log.GetList("sys_log_id=" + int.Parse(xytools.url_get("lid")));
                    R1.DataBind();
                }
            }
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            Response.Redirect("LogList.aspx?type=1");
        }
        protected void Button2_Click(object sender, EventArgs e)
        {
            Response.Redirect("LogList.aspx?type=2");
        }
        protected void Button3_Click(object sender, EventArgs e)
        {
            Response.Redirect("Logtain.aspx");
        }

    }

}
