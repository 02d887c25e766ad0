/*
 * Backs the admin form that edits one user record. With a uid query value, it loads that record
 * into mui for the page to show. Otherwise, when action is edit, it builds a new model from the
 * posted form fields, takes the id from a hidden field, and saves it with Update through the
 * shared BLL instance. On success it shows an alert and sends the browser to UsersInfo.aspx, and
 * any parse or update exception shows a failure alert instead.
 */
using System;
using MelnoLia.Config;
using MelnoLia.CMS;
using MelnoLia.Utility;
using MelnoLia.BLL;
using MelnoLia.Model;
using MelnoLia.Web.UI;
using PelraVio.BLL;
using PelraVio.Model;
using System.Web.UI;
using System.Web;
namespace MelnoLia.Web.Manage.User
{
    public class UserEdit : Page
    {
        /// <summary>
        /// Filled by whichever branch of Page_Load runs, and left null when neither branch runs.
        /// </summary>
        public PelraVio.Model.dorbefen_UsersInfo mui;
        private PelraVio.BLL.dorbefen_UsersInfo bllui = new PelraVio.BLL.dorbefen_UsersInfo();
        protected void Page_Load(object sender, EventArgs e)
        {
            // The uid check comes first, so a request that carries both uid and action=edit only
            // loads the record and never saves.
            if (!string.IsNullOrEmpty(xytools.url_get("uid")))
            {
                mui = bllui.GetModel(int.Parse(xytools.url_get("uid")));
            }
            else if (xytools.url_get("action") == "edit")
            {
                try
                {
                    try
                    {
                        // Each property is set from the posted form and is not merged with the
                        // stored record, so the saved row reflects only what was posted.
                        mui = new PelraVio.Model.dorbefen_UsersInfo();
                        mui.ui_Address = xytools.form_get("txt_ui_Address");
                        // An empty date falls back to the current time; for example, a blank
                        // txt_ui_AddTime stores DateTime.Now.
                        mui.ui_AddTime = DateTime.Parse(xytools.form_get("txt_ui_AddTime") == "" ? DateTime.Now.ToString() : xytools.form_get("txt_ui_AddTime"));
                        mui.ui_Avatar = xytools.form_get("txt_ui_Avatar");
                        mui.ui_BirthDate = xytools.form_get("txt_ui_BirthDate");
                        mui.ui_Cip = xytools.form_get("txt_ui_Cip");
                        mui.ui_Email = xytools.form_get("txt_ui_Email");
                        // Empty numeric fields become "0" before parsing, while non-numeric text
                        // throws and ends in the failure alert.
                        mui.ui_Exp = int.Parse(xytools.form_get("txt_ui_Exp") == "" ? "0" : xytools.form_get("txt_ui_Exp"));
                        mui.ui_Gold = decimal.Parse(xytools.form_get("txt_ui_Gold") == "" ? "0" : xytools.form_get("txt_ui_Gold"));
                        mui.ui_HomePage = xytools.form_get("txt_ui_HomePage");
                        mui.ui_HuiDa = xytools.form_get("txt_ui_HuiDa");
                        // Unlike the numeric fields around it, hid_uid has no empty fallback, so a
                        // blank value throws and the update is skipped.
                        mui.ui_ID = int.Parse(xytools.form_get("hid_uid"));
                        mui.ui_Idcard = xytools.form_get("txt_ui_Idcard");
                        mui.ui_Integral = int.Parse(xytools.form_get("txt_ui_Integral") == "" ? "0" : xytools.form_get("txt_ui_Integral"));
                        mui.ui_MPhone = xytools.form_get("txt_ui_MPhone");
                        mui.ui_Name = xytools.form_get("txt_ui_Name");
                        mui.ui_NickName = xytools.form_get("txt_ui_NickName");
                        mui.ui_Occupation = xytools.form_get("txt_ui_Occupation");
                        mui.ui_Password = xytools.form_get("txt_ui_Password");
                        mui.ui_Phone = xytools.form_get("txt_ui_Phone");
                        mui.ui_Post = int.Parse(xytools.form_get("txt_ui_Post") == "" ? "0" : xytools.form_get("txt_ui_Post"));
                        mui.ui_QQ = int.Parse(xytools.form_get("txt_ui_QQ") == "" ? "0" : xytools.form_get("txt_ui_QQ"));
                        mui.ui_Remark1 = xytools.form_get("txt_ui_Remark1");
                        mui.ui_Remark2 = xytools.form_get("txt_ui_Remark2");
                        mui.ui_Sex = int.Parse(xytools.form_get("rad_sex") == "" ? "0" : xytools.form_get("rad_sex"));
                        mui.ui_Span = xytools.form_get("txt_ui_Span");
                        mui.ui_TiWen = xytools.form_get("txt_ui_TiWen");
                        mui.ui_TrueName = xytools.form_get("txt_ui_TrueName");
                        mui.ui_Zone = xytools.form_get("txt_ui_Zone");
                        // sel_State is parsed with no fallback either, so an empty selection also
                        // throws and ends in the failure alert.
                        mui.ui_State = int.Parse(xytools.form_get("sel_State"));
                        // Runs only after every field has parsed, and it updates the row whose id
                        // came from hid_uid, not from the query string.
                        bllui.Update(mui);
                        xytools.web_alert_new_url("已更新!", "UsersInfo.aspx");
                    }
                    catch
                    {
                        xytools.web_alert("更新失败!");
                    }
                }
                finally
                {
                }
            }
        }
    }
}
