/*
 * Shows a single system log entry. When lid is in the query string and non-empty, the repeater is
 * bound to the business layer's list filtered by sys_log_id; otherwise nothing is bound.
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
using MelnoLia.Web.UI;

namespace MelnoLia.Web.Manage.system.log
{
    public partial class log_view :ManagePagebasic
    {
        #region 变量
        protected Repeater R1;
        dorbefen_System_Log bll_log = new dorbefen_System_Log(); 
        #endregion

        #region 页面加载
        protected void Page_Load(object sender, EventArgs e)
        {
            #region url参数与form参数
            string[] keys = new string[] { "lid" };
            #endregion
            if (xytools.url_exist(keys) && xytools.url_get("lid")!="")
            {
                // int.Parse keeps the filter numeric and throws on a non-numeric lid.
                R1.DataSource = bll_log.GetList("sys_log_id=" + int.Parse(xytools.url_get("lid")));
                R1.DataBind();
            }
        }
        #endregion
    }
}
