/*
 * AJAX endpoint for the install wizard that picks a step from the action query value. For setup_2,
 * setup_3 and setup_4 it writes the JSON string returned by InstallService with content type
 * text/json. For setup_5 it calls SetUpCom and writes nothing itself. A missing or unlisted action
 * produces no output here.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using MelnoLia.Action;
using MelnoLia.Utility;
using MelnoLia.Config;
namespace MelnoLia.Web.Install.ajax
{
    public partial class item : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            string opt = xytools.url_get("action");
            string json = string.Empty;
            if (!string.IsNullOrEmpty(opt))
            {
                switch (opt)
                {
                    case "setup_2":
                        //环境检测
                        json = InstallService.EnvMonitoring();
                        Response.ContentType = "text/json";
                        Response.Write(json);
                        break;
                    case "setup_3":
                        //数据库连接检测
                        json = InstallService.DbTestingSave();
                        Response.ContentType = "text/json";
                        Response.Write(json);
                        break;
                    // SiteData's JSON is written the same way as the two checks above.
                    case "setup_4":
                        json = InstallService.SiteData();
                        Response.ContentType = "text/json";
                        Response.Write(json);
                        break;
                    case "setup_5":
                        InstallService.SetUpCom();
                        break;

                }
            }
        }
    }
}
