/*
 * On a first load with action=add, Add creates a role named from txt_name and stamped with the
 * current time. It then passes a success message with RolePermissionsList.aspx to
 * web_alert_new_url. On an exception it alerts a busy message and logs the error through EasyLog.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using MelnoLia.Basic.BLL;
using MelnoLia.Data.Model;
using MelnoLia.Utility;
using MelnoLia.Basic;
using MelnoLia.Web.UI;
namespace MelnoLia.Web.Manage.User
{
    public class RolePermissionsAdd : ManageBasicPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                switch (xytools.url_get("action"))
                {
                    case "add":
                        Add();
                        break;
                }
            }
        }
        protected void Add()
        {
            Data.Model.dorbefen_Roles mdl = new Data.Model.dorbefen_Roles();
            Basic.BLL.dorbefen_Roles bll = new Basic.BLL.dorbefen_Roles();
            try
            {
                mdl.r_AddTime = System.DateTime.Now;
                // The name is stored exactly as form_get returns it.
                mdl.r_Name = xytools.form_get("txt_name");
                bll.Add(mdl);
                xytools.web_alert_new_url("添加成功!", "RolePermissionsList.aspx");
            }
            catch (Exception err)
            {
                xytools.web_alert("服务器忙!");
                EasyLog.WriteLog(err);
            }
        }
    }
}
