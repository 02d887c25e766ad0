/*
 * Deletes one system log entry when the request carries action, lid and type, then sends the user
 * back to LogList filtered by the same type. DelSystemLog wraps the business-layer delete and
 * reports 1 or 0, which Page_Load turns into the success redirect or a failure alert.
 */
using MelnoLia.Basic.BLL;
using MelnoLia.BLL.DataCenter;
using MelnoLia.Utility;
using MelnoLia.Utility.Web;
using MelnoLia.Web.UI;

namespace MelnoLia.Web.Manage.SystemManage
{
    public class LogDelete : ManageBasicPage
    {
        MelnoLia.Basic.BLL.dorbefen_System_Log bll_log = new MelnoLia.Basic.BLL.dorbefen_System_Log();
        protected void Page_Load(object sender, System.EventArgs e)
        {
            string[] flag_get = { "action" };
            string[] id_get = { "lid", "type" };
            // Only the presence of action is tested, not its value. An empty lid does nothing.
            if (xytools.url_exist(flag_get) && xytools.url_exist(id_get))
            {
                if (xytools.url_get("lid") != "")
                {
                    if (this.DelSystemLog(int.Parse(xytools.url_get("lid"))) >= 1)
                    {
                        xytools.web_alert_new_url("日志删除成功!", "LogList.aspx?type=" + xytools.url_get("type"));
                    }
                    else
                    {
                        xytools.web_alert("删除失败!");
                    }
                }
            }
        }

     

        /// <summary>
        /// 删除系统日志
        /// </summary>
        /// <param name="sys_log_id">系统日志id</param>
        protected int DelSystemLog(int sys_log_id)
        {
            // A result of 1 means Delete returned without throwing, and any exception gives 0. The
            // result says nothing about how many rows were removed.
            int flag = 0;
            try
            {
                bll_log.Delete(sys_log_id);
                flag = 1;

            }
            catch
            {
            }
            finally
            {
            }
            return flag;
        }

    }
}
