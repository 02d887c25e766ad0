/*
 * Deletes one system log entry named in the query string and returns the user to the log list.
 * Page_Load acts only when url_exist accepts both the action key and the lid and type keys, and
 * lid is non-empty. A success alert redirects to log_list.aspx with the same type value; a failure
 * shows an alert. DelSystemLog turns any exception from the BLL into 0 and a completed call into
 * 1.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MelnoLia.BLL;
using MelnoLia.Model;
using MelnoLia.Utility;
using System.Data.SqlClient;
using DbHelperSQL = MelnoLia.Utility;

namespace MelnoLia.Web.Manage.system.log
{
    public class log_edit : MelnoLia.Web.UI.ManagePagebasic
    {
        private BLL.dorbefen_System_Log bll_log = new BLL.dorbefen_System_Log();

        protected void Page_Load(object sender, EventArgs e)
        {

            string[] strArr1,strArr2;
            strArr1 = new string[] { "action" };
            strArr2 = new string[] { "lid", "type" };


            if (Utility.xytools.url_exist(strArr1) && Utility.xytools.url_exist(strArr2))
            {
                if (Utility.xytools.url_get("lid") != "")
                {
                    // int.Parse runs outside DelSystemLog's try block, so a non-numeric lid raises
                    // a FormatException from Page_Load rather than showing the failure alert.
                    if (DelSystemLog(int.Parse(Utility.xytools.url_get("lid"))) >= 1)
                    {
                        // The type value is copied unchanged into the redirect so that the list
                        // reopens with the same filter.
                        Utility.xytools.web_alert_new_url("日志删除成功!", "log_list.aspx?type=" + Utility.xytools.url_get("type"));
                    }
                    else
                    {
                        Utility.xytools.web_alert("删除失败!");
                    }
                }
            }
        }



        /// <summary>
        /// 删除系统日志
        /// </summary>
        /// <param name="sys_log_id"></param>
        /// <returns></returns>
        protected int DelSystemLog(int sys_log_id)
        {
            // Result stays 0 if Delete throws, and the exception is swallowed. The caller
            // therefore sees only 1 or 0 and cannot tell whether a row actually existed.
            int result = 0;
            try
            {
                bll_log.Delete(sys_log_id);
                result = 1;
            }
            catch
            {
            }
            finally
            { }
            return result;
        }
    }
}
