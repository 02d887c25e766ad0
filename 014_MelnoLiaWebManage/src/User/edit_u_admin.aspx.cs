/*
 * Serves the admin-account edit page. On first load it reads query-string and form keys through
 * xytools and picks one of three mutually exclusive actions: view, delete or update. Viewing loads
 * the stored row into the public E_ fields for output. Deleting and updating go through the same
 * business-layer object and, on success, show an alert and send the browser to u_admin_list.aspx.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MelnoLia.Utility;
using MelnoLia.BLL;
using MelnoLia.Model;
using MelnoLia.Web.UI;

namespace MelnoLia.Web.Manage.user
{
    public class edit_u_admin : ManagePagebasic
    {
        /// <summary>
        /// Shared by all three actions; mdl_AI is only filled in by the edit branch.
        /// </summary>
        MelnoLia.BLL.dorbefen_AdminInfo bll_AI = new MelnoLia.BLL.dorbefen_AdminInfo();
        MelnoLia.Model.dorbefen_AdminInfo mdl_AI = new MelnoLia.Model.dorbefen_AdminInfo();

        /// <summary>
        /// Set from the aid query value, then replaced by the stored adm_id when a row is found.
        /// </summary>
        public string E_adm_id  ;//@aid
        public string E_adm_uname;     //输出用户名
        public string E_adm_upassword; //输出密码
        public string E_adm_unlock;    //输出是否有效 
        

        protected void Page_Load(object sender, EventArgs e)
        {
            // Dispatch runs only when IsPostBack is false, so each action arrives as a fresh
            // request identified by its query keys.
            if (!IsPostBack)
            {
                string[] get = { "aid" };
                string[] del = { "action" };
                string[] edit = { "txt_adm_uname",//编辑更新必需的FORM
                                "txt_adm_password",
                                "rad_adm_unlock",
                                "hid_adm_id"
                                };
                // For example, "?aid=5" alone shows account 5, while "?aid=5&action=del" sent by
                // POST deletes it. "?action=edit" without aid updates from the form. A non-numeric
                // aid makes int.Parse throw.
                if (xytools.url_exist(get) && !xytools.url_exist(del))
                {
                    E_adm_id = xytools.url_get("aid");//查看详细
                    GetAdminInfo(int.Parse(E_adm_id));
                }
                if (xytools.url_exist(del) && xytools.url_exist(get) && xytools.url_get("action") == "del" && Request.HttpMethod == "POST")
                {
                    E_adm_id = xytools.url_get("aid");
                    Del_Admin(int.Parse(E_adm_id));
                }
                if (!xytools.url_exist(get) && xytools.url_exist(del) && xytools.url_get("action") == "edit" && xytools.form_exist(edit))
                {
                    mdl_AI.adm_ID = int.Parse(xytools.form_get("hid_adm_id"));
                    mdl_AI.adm_UName = xytools.form_get("txt_adm_uname");
                    mdl_AI.adm_UPassword = xytools.form_get("txt_adm_password");
                    // bool.Parse accepts only "True" or "False" (case-insensitive), so the radio
                    // values must be one of those strings.
                    mdl_AI.adm_Unlock =bool.Parse(xytools.form_get("rad_adm_unlock").ToString());
                    EditAdminInfo(mdl_AI);
                }
            }
        }
        #region 更新管理员信息
        protected void EditAdminInfo(MelnoLia.Model.dorbefen_AdminInfo mdl)
        {
            // Any exception from Update or the alert is caught and dropped, so the page renders
            // with no message or redirect.
            try
            {
                bll_AI.Update(mdl);
                xytools.web_alert_new_url("已更新!", "u_admin_list.aspx");
            }
            catch
            {
            }
        }
        #endregion
        #region 根据id显示管理员信息给前台显示
        protected void GetAdminInfo(int aid)
        {
            DataSet ds_AdminInfo;
            // Because aid is an int, the condition text is always numeric, e.g. "adm_id=5".
            ds_AdminInfo = bll_AI.GetList("adm_id=" + aid);
            // With no matching row, E_adm_id keeps the query value and the other E_ fields stay
            // null.
            if (ds_AdminInfo.Tables[0].Rows.Count > 0)
            {
                E_adm_id = ds_AdminInfo.Tables[0].Rows[0]["adm_id"].ToString();
                E_adm_uname = ds_AdminInfo.Tables[0].Rows[0]["adm_uname"].ToString();
                E_adm_upassword = ds_AdminInfo.Tables[0].Rows[0]["adm_upassword"].ToString();
                E_adm_unlock = ds_AdminInfo.Tables[0].Rows[0]["adm_unlock"].ToString();
            }
        }
        #endregion
        #region 根据id删除管理员
        protected void Del_Admin(int aid)
        {
            // As in EditAdminInfo, a failing Delete leaves the page without an alert or redirect.
            try
            {
                bll_AI.Delete(aid);
                xytools.web_alert_new_url("删除成功!", "u_admin_list.aspx");
            }
            catch
            {
            }
        }
        #endregion
        }
}
