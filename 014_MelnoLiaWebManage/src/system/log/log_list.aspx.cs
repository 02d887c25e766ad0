/*
 * Shows the system log entries of the type given by the "type" query value, newest id first, bound
 * to repeater R1. The public fields logtype and typeNum hold a label and the type number.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace MelnoLia.Web.Manage.system.log
{
    public class log_list : MelnoLia.Web.UI.ManagePagebasic
    {
        MelnoLia.BLL.dorbefen_System_Log bll_log = new MelnoLia.BLL.dorbefen_System_Log();

        public string logtype;
        public string typeNum;
        protected System.Web.UI.WebControls.Repeater R1;


        protected void Page_Load(object sender, EventArgs e)
        {
            // Without a non-empty "type", no data is bound and the repeater renders no rows.
            if (MelnoLia.Utility.xytools.url_exist(new string[] { "type" }) && MelnoLia.Utility.xytools.url_get("type") != "")
            {
                // Only "1", "2" and "3" set logtype and typeNum. Any other value leaves both null,
                // but the query still runs.
                switch (MelnoLia.Utility.xytools.url_get("type"))
                {
                    case "1": logtype = "登录日志"; typeNum = "1"; break;
                    case "2": logtype = "错误日志"; typeNum = "2"; break;
                    case "3": logtype = ""; typeNum = "3"; break;
                }

                // long.Parse throws a FormatException for non-numeric input such as type=abc. A
                // number such as 4 queries rows whose sys_log_type is 4.
                string sql = "select * from dorbefen_System_Log where sys_log_type=" + long.Parse(MelnoLia.Utility.xytools.url_get("type")) + " order by sys_log_id desc";

                R1.DataSource = MelnoLia.Utility.DbHelperSQL.Query(sql);
                R1.DataBind();
            }
        }
    }
}
