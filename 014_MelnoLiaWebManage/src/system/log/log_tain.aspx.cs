/*
 * Clears system log entries for an admin: with action=delall and a type, a nonzero type deletes
 * that log type and returns to its list, while type 0 deletes every log.
 */
using System;
using MelnoLia.Utility;
using MelnoLia.Model;

namespace MelnoLia.Web.Manage.system.log
{
    public partial class log_tain : MelnoLia.Web.UI.ManagePagebasic
    {
        #region 数据实体
        BLL.dorbefen_System_Log bll_Log = new BLL.dorbefen_System_Log();

        #endregion
        protected void Page_Load(object sender, EventArgs e)
        {
            string[] strgetexit = new string[] { "action", "type" };
            if (xytools.url_existNoData(strgetexit) == true)
            {
                if (xytools.url_get("action") == "delall")
                {
                    // int.Parse sits outside the try blocks, so a non-numeric type throws past
                    // this page.
                    int type = int.Parse(xytools.url_get("type"));
                    if (type != 0)
                    {
                        // Exceptions are swallowed, so a failed delete shows no alert and no
                        // redirect.
                        try
                        {
                            bll_Log.DeleteByLogType(type);
                            xytools.web_alert_new_url("已删除！","log_list.aspx?type="+type);

                        }
                        catch (Exception)
                        {
                        }
                     
                    }
                    else
                    {
                        try
                        {
                            // Type 0 means every log type, and the page stays put with an alert.
                            bll_Log.DeleteAll();
                            xytools.web_alert("已全部清除");
                        }
                        catch (Exception)
                        {
                        }
                    }
                    

                }
            
            }





        }
    }
}
