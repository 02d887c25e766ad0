/*
 * Shows, deletes or updates one administrator on a non-postback request, choosing the operation
 * from which query-string keys are present. With aid and no action, GetAdminInfo copies the row
 * into the public E_ fields. With aid and action=del, Del_Admin removes the row. With action=edit
 * and no aid, EditAdminInfo saves a model built from the four form fields. Each case needs a
 * different mix of aid and action, so at most one branch runs per request.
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
    public class AdministratorEdit : ManageBasicPage
    {
        /// <summary>
        /// Filled by GetAdminInfo from the matching row; they stay null when no row matches the
        /// aid.
        /// </summary>
        public string E_adm_id;
        public string E_adm_uname;
        public string E_adm_upassword;
        public string E_adm_unlock;
        Basic.BLL.dorbefen_AdminInfo bll_AI = new Basic.BLL.dorbefen_AdminInfo();
        Data.Model.dorbefen_AdminInfo mdl_AI = new Data.Model.dorbefen_AdminInfo();

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                string[] param1 = { "aid" };
                string[] param2 = { "action" };
                string[] param3 = { "txt_adm_uname", "txt_adm_password", "rad_adm_unlock", "hid_adm_id" };
                /*如果aid存在且action不存在的话,则获取管理员显示在表单里*/
                if (xytools.url_exist(param1) && !xytools.url_exist(param2))
                {
                    E_adm_id = xytools.url_get("aid");
                    // int.Parse throws FormatException for a non-numeric aid, and nothing here
                    // catches it.
                    GetAdminInfo(int.Parse(E_adm_id));
                }
                /*如果action存在且等于'del'的话,执行下面删除步骤*/
                if (xytools.url_exist(param2) && xytools.url_exist(param1))
                {
                    if (xytools.url_get("action") == "del")
                    {
                        E_adm_id = xytools.url_get("aid");
                        Del_Admin(int.Parse(E_adm_id));
                    }
                }
                /*如果aid不存在且action存在且等于'edit'的话,执行下面编辑步骤*/
                if (!xytools.url_exist(param1) && xytools.url_exist(param2))
                {
                    // The update runs only when form_exist returns true for all four field names
                    // at once.
                    if (xytools.url_get("action") == "edit" && xytools.form_exist(param3))
                    {
                        mdl_AI.adm_ID = int.Parse(xytools.form_get("hid_adm_id"));
                        mdl_AI.adm_UName = xytools.form_get("txt_adm_uname");
                        mdl_AI.adm_UPassword = xytools.form_get("txt_adm_password");
                        // As on the add page, bool.Parse throws unless the value reads "True" or
                        // "False".
                        mdl_AI.adm_Unlock = bool.Parse(xytools.form_get("rad_adm_unlock").ToString());
                        EditAdminInfo(mdl_AI);
                    }
                }
            }
        }

        /// <summary>
        /// 编辑管理员信息
        /// </summary>
        protected void EditAdminInfo(Data.Model.dorbefen_AdminInfo mdl)
        {
            try
            {
                bll_AI.Update(mdl);
                xytools.web_alert_new_url("已更新!", "AdministratorList.aspx");
            }
            catch { }
        }
        /// <summary>
        /// 程序运行时获取其内容
        /// </summary>
        protected void GetAdminInfo(int aid)
        {
            // aid is an int, so the filter is plain digits, e.g. "adm_id=7".
            DataSet ds = bll_AI.GetList("adm_id=" + aid);
            // Only the first row is read, and with no rows the fields keep their earlier values.
            if (ds.Tables[0].Rows.Count > 0)
            {
                E_adm_id = ds.Tables[0].Rows[0]["adm_id"].ToString();
                E_adm_uname = ds.Tables[0].Rows[0]["adm_uname"].ToString();
                E_adm_upassword = ds.Tables[0].Rows[0]["adm_upassword"].ToString();
                E_adm_unlock = ds.Tables[0].Rows[0]["adm_unlock"].ToString();
            }
        }
        protected void Del_Admin(int aid)
        {
            try
            {
                // Delete and alert failures are swallowed by the empty catch, so the user gets no
                // feedback.
                bll_AI.Delete(aid);
                xytools.web_alert_new_url("删除成功!", "AdministratorList.aspx");
            }
            catch { }
        }
    }
}
