/*
 * Deletes one system log entry when the action and type keys exist and lid is non-empty; the value
 * of action is not compared. On success it redirects to log_list.aspx with the same type value.
 * DelSystemLog returns 1 when Delete returns without throwing, and 0 otherwise.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MelnoLia.Utility;
using MelnoLia.Web.UI;
namespace MelnoLia.Web.Manage.system.log
{
    public class log_edit : ManagePagebasic
    {
        private MelnoLia.BLL.dorbefen_System_Log bll_log = new MelnoLia.BLL.dorbefen_System_Log();
        protected void Page_Load(object sender, EventArgs e)
        {
            string[] url_keys_delete = { "action" }; //url参数的keys
            string[] url_keys = { "lid","type" }; //url参数的keys
            //删除
            if (xytools.url_exist(url_keys_delete) == true && xytools.url_exist( url_keys)==true &&
                xytools.url_get("lid") != "")
            {
                // int.Parse is outside DelSystemLog's try, so a non-numeric lid throws here
                // instead of showing the failure alert.
                if (DelSystemLog(int.Parse(xytools.url_get("lid"))) >= 1)
                {//删除日志
                    xytools.web_alert_new_url("日志删除成功!", "log_list.aspx?type=" + xytools.url_get("type"));
                }
                else
                {
                    xytools.web_alert("删除失败!");
                }
            }
        }
        #region 删除系统日志
        /// <summary>
        /// 删除系统日志
        /// </summary>
        /// <param name="sys_log_id">系统日志ID</param>
        protected int DelSystemLog(int sys_log_id)
        {
            int status = 0;
            try
            {
                bll_log.Delete(sys_log_id);//执行成功!
                status = 1;
            }
            catch
            {
                //失败
            }
            return status;
        }
        #endregion
    }
}
