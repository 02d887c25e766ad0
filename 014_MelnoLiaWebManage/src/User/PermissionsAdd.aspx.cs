/*
 * On a first load with action=add, Add reads a name and a sign from the form and builds a
 * permission model stamped with the current time and per_Cid 0. It stores the model through the
 * business layer and passes a success message with PermissionsList.aspx to web_alert_new_url. Any
 * exception is logged through EasyLog and followed by a busy message pointing to the same list
 * page.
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
    public class PermissionsAdd : ManageBasicPage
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
            try
            {
                string name = xytools.form_get("txt_name");
                string txt_per_sign = xytools.form_get("txt_per_sign");
                // The empty-value alert does not stop execution, so the model is still built and
                // added after it.
                if (!xytools.DataIsNoNull(name, txt_per_sign))
                {
                    xytools.web_alert("有空值");
                }
                Data.Model.dorbefen_Permissions model = new Data.Model.dorbefen_Permissions();
                model.per_AddTime = System.DateTime.Now;
                model.per_Cid = 0;
                model.per_Name = name;
                model.per_Sign = txt_per_sign;
                new Basic.BLL.dorbefen_Permissions().Add(model);
                xytools.web_alert_new_url("已添加!", "PermissionsList.aspx");
            }
            catch (Exception err)
            {
                EasyLog.WriteLog(err);
                xytools.web_alert_new_url("服务器忙,请稍候再试!", "PermissionsList.aspx");
            }

        }
    }
}
