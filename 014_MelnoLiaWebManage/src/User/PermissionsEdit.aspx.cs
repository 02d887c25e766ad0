/*
 * Shows, deletes or updates one permission row, using the same query-string rules as the
 * administrator edit page. With aid and no action, GetPermissions copies the row into the public
 * fields. With aid and action=del, Del_Admin deletes the permission with that id. With action=edit
 * and no aid, both form fields must be present before EditPermissions saves the new name and sign.
 * Update and delete errors are swallowed without a message.
 */
using System;
using System.Data;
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
    public class PermissionsEdit : ManageBasicPage
    {
        public string id;
        public string per_Name;
        public string per_Sign;
        Basic.BLL.dorbefen_Permissions bll_AI = new Basic.BLL.dorbefen_Permissions();
        Data.Model.dorbefen_Permissions mdl_AI = new Data.Model.dorbefen_Permissions();

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                string[] param1 = { "aid" };
                string[] param2 = { "action" };
                // Lists only the name and sign fields; the hidden id read in the edit branch is
                // not among them.
                string[] param3 = { "txt_name", "txt_per_sign" };
                if (xytools.url_exist(param1) && !xytools.url_exist(param2))
                {
                    id = xytools.url_get("aid");
                    GetPermissions(int.Parse(id));
                }
                if (xytools.url_exist(param2) && xytools.url_exist(param1))
                {
                    if (xytools.url_get("action") == "del")
                    {
                        id = xytools.url_get("aid");
                        Del_Admin(int.Parse(id));
                    }
                }
                if (!xytools.url_exist(param1) && xytools.url_exist(param2))
                {
                    if (xytools.url_get("action") == "edit" && xytools.form_exist(param3))
                    {
                        // Because hid_adm_id is not checked by form_exist, int.Parse throws here
                        // if its value is missing or non-numeric.
                        mdl_AI.per_ID = int.Parse(xytools.form_get("hid_adm_id"));
                        mdl_AI.per_Name = xytools.form_get("txt_name");
                        mdl_AI.per_Sign = xytools.form_get("txt_per_sign");
                        EditPermissions(mdl_AI);
                    }
                }
            }
        }

        /// <summary>
        /// 编辑权限信息
        /// </summary>
        protected void EditPermissions(Data.Model.dorbefen_Permissions mdl)
        {
            try
            {
                bll_AI.Update(mdl);
                xytools.web_alert_new_url("已更新!", "PermissionsList.aspx");
            }
            catch { }
        }
        /// <summary>
        /// 程序运行时获取其内容
        /// </summary>
        protected void GetPermissions(int aid)
        {
            // The id is an int, so the filter looks like "per_ID=12", and only the first row found
            // is used.
            DataSet ds = bll_AI.GetList("per_ID=" + aid);
            if (ds.Tables[0].Rows.Count > 0)
            {
                id = ds.Tables[0].Rows[0]["per_ID"].ToString();
                per_Name = ds.Tables[0].Rows[0]["per_Name"].ToString();
                per_Sign = ds.Tables[0].Rows[0]["per_Sign"].ToString();
            }
        }
        /// <summary>
        /// Deletes a permission row by its per_ID through the permissions business layer.
        /// </summary>
        protected void Del_Admin(int aid)
        {
            try
            {
                bll_AI.Delete(aid);
                xytools.web_alert_new_url("删除成功!", "PermissionsList.aspx");
            }
            catch { }
        }
    }
}
