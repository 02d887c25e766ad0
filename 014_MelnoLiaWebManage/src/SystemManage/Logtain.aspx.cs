/*
 * Clears system logs on request: when action and type are in the URL and action is delall, type is
 * parsed as an integer. A nonzero type deletes only rows with that sys_Log_Type, then alerts and
 * redirects to that type's list page. Zero clears all logs through a separate call and only
 * alerts. Errors inside either branch are caught and dropped without a message.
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
    public partial class Logtain : ManageBasicPage
    {
        
        public string logtype;
        Basic.BLL.dorbefen_System_Log bll_log = new Basic.BLL.dorbefen_System_Log();
        string swhere = string.Empty;
        protected void Page_Load(object sender, EventArgs e)
        {
            logtype = "日记维护";
            if (xytools.url_existNoData(new string[] { "action", "type" })) 
            { if (xytools.url_get("action") == "delall") 
                { int type = int.Parse(xytools.url_get("type"));
                    // int.Parse runs outside the try blocks, so a non-numeric type is not
                    // swallowed; type=2 builds the filter sys_Log_Type=2 and redirects to
                    // LogList.aspx?type=2.
                    if (type != 0)
                    { 
                        try {
                            swhere = "sys_Log_Type=" + type + "";
                            Basic.DevSystem_Log.DelByWhere(swhere);
                            xytools.web_alert_new_url("已删除！", "LogList.aspx?type=" + type + "");
                        }
                        catch {
                        }
                    }
                    else
                    {
                        try
                        {
                            Basic.SystemLog.DeleteAll();
                            xytools.web_alert("已全部清除");
                        }
                        catch
                        {
                        }
                    }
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
