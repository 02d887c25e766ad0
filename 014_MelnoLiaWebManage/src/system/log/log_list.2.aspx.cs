/*
 * Lists the system log entries of one type, chosen by the type query value, in the repeater R1,
 * highest id first. logtype and typeNum hold a label and the type number.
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
using XYTool = MelnoLia.Utility.xytools;
namespace MelnoLia.Web.Manage.system.log
{
    public class log_list : MelnoLia.Web.UI.ManagePagebasic
    {
        protected Repeater R1;
        private MelnoLia.BLL.dorbefen_System_Log bll_log = new MelnoLia.BLL.dorbefen_System_Log();
        protected void Page_Load(object sender, EventArgs e)
        {
            string[] UrlArr = { "type" };
            if (XYTool.url_exist(UrlArr) && XYTool.url_get("type") != "")
            {
                // Types 1 to 3 set typeNum and a label, with an empty label for type 3; any other
                // value leaves both null but still runs the query.
                switch (XYTool.url_get("type"))
                {
                    case "1":
                        this.logtype = "登录日志";
                        this.typeNum = "1";
                        break;
                    case "2":
                        this.logtype = "错误日志";
                        this.typeNum = "2";
                        break;
                    case "3":
                        this.logtype = "";
                        this.typeNum = "3";
                        break;
                }
                // Int64.Parse puts only a number into the SQL text and throws on a non-numeric
                // type; sorting sys_log_id in descending order lists the highest id first.
                string strsql = "select * from dorbefen_System_Log where sys_log_type=" + Int64.Parse(XYTool.url_get("type")) + " order by sys_log_id desc";
                R1.DataSource = MelnoLia.Utility.DbHelperSQL.Query(strsql);
                R1.DataBind();           
            }
        }

        public string logtype;
        public string typeNum;
    }
}
