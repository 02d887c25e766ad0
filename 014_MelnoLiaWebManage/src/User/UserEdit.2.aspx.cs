/*
 * Serves both creating and editing a user. Without an action query value, Page_Load prepares mui
 * for display: a nonzero uid loads that user, and otherwise a blank model with defaults is built.
 * A post carrying action=edit hides the page and runs Edit, which builds a fresh model from the
 * form fields. Edit updates the user when hid_uid is nonzero; when it is zero, Edit inserts a new
 * user after checking that the name is given and not taken. Errors in Edit are logged and reported
 * with an alert.
 */
namespace MelnoLia.Web.Manage.User
{
    using System;
    using System.Data;
    using System.Linq;
    using System.Web.UI.WebControls;

    using MelnoLia.Action;
    using MelnoLia.Basic.BLL;
    using MelnoLia.Data.Model;
    using MelnoLia.Utility;
    using MelnoLia.Web.UI;

    /// <summary>
    /// 用户编辑页面
    /// </summary>
    public partial class UserEdit : ManageBasicPage
    {
        /// <summary>
        /// One business object per request, used by Page_Load for loading and by Edit for updating
        /// and adding.
        /// </summary>
        MelnoLia.Basic.BLL.dorbefen_UsersInfo bllui = new MelnoLia.Basic.BLL.dorbefen_UsersInfo();
        public string logtype;
        public string uid;
        /// <summary>
        /// mui is the model built either by Page_Load for display or by Edit from the posted form.
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_UsersInfo mui;

        #region 页面载入
        protected void Page_Load(object sender, EventArgs e)
        {
            // The action value decides between processing a post and preparing the form, while uid
            // is kept as raw text.
            string action = xytools.url_get("action");
            uid = xytools.url_get("uid");
            if (!string.IsNullOrEmpty(action))
            {
                // Hiding the page means none of its own controls are rendered for action requests.
                this.Page.Visible = false;
                // Only edit is handled; any other nonempty action ends with a hidden page and
                // nothing saved.
                switch (action)
                {
                    case "edit":
                        logtype = "修改用户";
                        // 更新
                        Edit();
                        break;
                }
            }
            else
            {
                // For example, uid 12 leads to the edit branch, while an empty uid or 0 leads to
                // the add branch.
                int _uid = SafeConvert.ToInt(SafeConvert.ToInt(uid));
                if (_uid != 0)
                {
                    logtype = "修改用户";
                    mui = bllui.GetModel(_uid);
                    // The truserid row is made visible in both the edit and add branches.
                    truserid.Visible = true;
                }
                else
                {
                    logtype = "添加用户";
                    truserid.Visible = true;
                    // A new user starts with empty strings, zero counters, ui_QQ "0", ui_Sex 1 and
                    // the current time.
                    mui = new MelnoLia.Data.Model.dorbefen_UsersInfo();

                    mui.ui_Address = string.Empty;
                    mui.ui_AddTime = DateTime.Now;
                    mui.ui_Avatar = string.Empty;
                    mui.ui_BirthDate = string.Empty;
                    mui.ui_Cip = string.Empty;
                    mui.ui_Email = string.Empty;
                    mui.ui_Exp = 0;
                    // ui_Gold is the one field here taken from the posted form, txt_ui_Gold, even
                    // on this display path.
                    mui.ui_Gold = SafeConvert.ToDecimal(xytools.form_get("txt_ui_Gold"));
                    mui.ui_HomePage = string.Empty;
                    mui.ui_HuiDa = string.Empty;
                    mui.ui_ID = 0;
                    mui.ui_Idcard = string.Empty;
                    mui.ui_Integral = 0;
                    mui.ui_MPhone = "";
                    mui.ui_Name = string.Empty;
                    mui.ui_NickName = string.Empty;
                    mui.ui_Occupation = string.Empty;
                    mui.ui_Password = string.Empty;
                    mui.ui_Phone = string.Empty;
                    mui.ui_Post = 0;
                    mui.ui_QQ = "0";
                    mui.ui_Remark1 = string.Empty;
                    mui.ui_Remark2 = string.Empty;
                    mui.ui_Sex = 1;
                    mui.ui_Span = string.Empty;
                    mui.ui_TiWen = string.Empty;
                    mui.ui_TrueName = string.Empty;
                    mui.ui_Zone = string.Empty;
                }
            }
        }
        #endregion

        #region 编辑用户
        /// <summary>
        /// 编辑用户
        /// </summary>
        protected void Edit()
        {
            try
            {
                // Every field of the new model comes from the posted form, not from the stored
                // record.
                mui = new MelnoLia.Data.Model.dorbefen_UsersInfo();

                // hid_uid chooses the branch below: a nonzero value updates that user, and zero
                // creates a new one.
                int ui_ID = SafeConvert.ToInt(xytools.form_get("hid_uid"));
                mui.ui_ID = SafeConvert.ToInt(ui_ID);
                mui.ui_Name = xytools.form_get("txt_ui_Name");

                mui.ui_Address = xytools.form_get("txt_ui_Address");
                // An empty txt_ui_AddTime falls back to the current time. Text that DateTime.Parse
                // cannot read throws and ends in the catch with the failure alert.
                mui.ui_AddTime = DateTime.Parse(xytools.form_get("txt_ui_AddTime") == "" ? DateTime.Now.ToString() : xytools.form_get("txt_ui_AddTime"));
                mui.ui_Avatar = xytools.form_get("txt_ui_Avatar");
                mui.ui_BirthDate = xytools.form_get("txt_ui_BirthDate");
                mui.ui_Cip = xytools.form_get("txt_ui_Cip");
                mui.ui_Email = xytools.form_get("txt_ui_Email");
                mui.ui_Exp = SafeConvert.ToInt(xytools.form_get("txt_ui_Exp"));
                mui.ui_Gold = SafeConvert.ToDecimal(xytools.form_get("txt_ui_Gold"));
                mui.ui_HomePage = xytools.form_get("txt_ui_HomePage");
                mui.ui_HuiDa = xytools.form_get("txt_ui_HuiDa");
                mui.ui_Idcard = xytools.form_get("txt_ui_Idcard");
                mui.ui_Integral = SafeConvert.ToInt(xytools.form_get("txt_ui_Integral"));
                mui.ui_MPhone = SafeConvert.ToString(xytools.form_get("txt_ui_MPhone"));

                mui.ui_NickName = xytools.form_get("txt_ui_NickName");
                mui.ui_Occupation = xytools.form_get("txt_ui_Occupation");
                mui.ui_Password = xytools.form_get("txt_ui_Password");
                mui.ui_Phone = xytools.form_get("txt_ui_Phone");
                // An empty post field becomes "0" before conversion, and an empty QQ field is
                // stored as "0".
                mui.ui_Post = SafeConvert.ToInt(xytools.form_get("txt_ui_Post") == "" ? "0" : xytools.form_get("txt_ui_Post"));
                mui.ui_QQ = SafeConvert.ToString(xytools.form_get("txt_ui_QQ") == "" ? "0" : xytools.form_get("txt_ui_QQ"));
                mui.ui_Remark1 = xytools.form_get("txt_ui_Remark1");
                mui.ui_Remark2 = xytools.form_get("txt_ui_Remark2");
                // The sex value comes from the rad_sex radio group and is converted to an integer.
                mui.ui_Sex = SafeConvert.ToInt(xytools.form_get("rad_sex"));
                mui.ui_Span = xytools.form_get("txt_ui_Span");
                mui.ui_TiWen = xytools.form_get("txt_ui_TiWen");
                mui.ui_TrueName = xytools.form_get("txt_ui_TrueName");
                mui.ui_Zone = xytools.form_get("txt_ui_Zone");


              
                if (ui_ID != 0)
                {
                   
                    // On success the browser is sent back to UserList.aspx.
                    bllui.Update(mui);

                    xytools.web_alert_new_url("已更新!", "UserList.aspx");
                }
                else
                {
                    // The add branch reassigns the fields from the same form keys read above, so
                    // their values match what was already set.
                    mui.ui_Address = xytools.form_get("txt_ui_Address");

                    mui.ui_NickName = xytools.form_get("txt_ui_NickName");
                    mui.ui_Occupation = xytools.form_get("txt_ui_Occupation");
                    mui.ui_Password = xytools.form_get("txt_ui_Password");
                    mui.ui_Phone = xytools.form_get("txt_ui_Phone");
                    mui.ui_Post = SafeConvert.ToInt(xytools.form_get("txt_ui_Post") == "" ? "0" : xytools.form_get("txt_ui_Post"));
                    mui.ui_QQ = SafeConvert.ToString(xytools.form_get("txt_ui_QQ") == "" ? "0" : xytools.form_get("txt_ui_QQ"));
                    mui.ui_Remark1 = xytools.form_get("txt_ui_Remark1");
                    mui.ui_Remark2 = xytools.form_get("txt_ui_Remark2");
                    mui.ui_Sex = SafeConvert.ToInt(xytools.form_get("rad_sex"));
                    mui.ui_Span = xytools.form_get("txt_ui_Span");
                    mui.ui_TiWen = xytools.form_get("txt_ui_TiWen");
                    mui.ui_TrueName = xytools.form_get("txt_ui_TrueName");

                    mui.ui_Zone = xytools.form_get("txt_ui_Zone");
                    mui.ui_Address = xytools.form_get("txt_ui_Address");
                    mui.ui_AddTime = DateTime.Parse(xytools.form_get("txt_ui_AddTime") == "" ? DateTime.Now.ToString() : xytools.form_get("txt_ui_AddTime"));
                    mui.ui_Avatar = xytools.form_get("txt_ui_Avatar");
                    mui.ui_BirthDate = xytools.form_get("txt_ui_BirthDate");
                    mui.ui_Cip = xytools.form_get("txt_ui_Cip");
                    mui.ui_Email = xytools.form_get("txt_ui_Email");
                    mui.ui_Exp = SafeConvert.ToInt(xytools.form_get("txt_ui_Exp"));
                    mui.ui_Gold = SafeConvert.ToDecimal(xytools.form_get("txt_ui_Gold"));
                    mui.ui_HomePage = xytools.form_get("txt_ui_HomePage");
                    mui.ui_HuiDa = xytools.form_get("txt_ui_HuiDa");
                    mui.ui_Idcard = xytools.form_get("txt_ui_Idcard");
                    mui.ui_Integral = SafeConvert.ToInt(xytools.form_get("txt_ui_Integral"));
                    mui.ui_MPhone = SafeConvert.ToString(xytools.form_get("txt_ui_MPhone"));

                    // An empty name stops the insert with an alert, and nothing is saved.
                    if (xytools.form_get("txt_ui_Name") != "") {
                        string strname = "ui_Name='" + xytools.form_get("txt_ui_Name").Replace("'", "''") + "'";
                        // Doubling single quotes keeps a name inside the SQL string literal; for
                        // example, O'Neil becomes 'O''Neil'.
                        string strSql = "select * from dorbefen_UsersInfo where ui_Name='" + xytools.form_get("txt_ui_Name").Replace("'", "''") + "'";
                       
                        DataSet ds = DbHelperSQL.Query(strSql);
                       
                        // Any existing row with the same name blocks the insert; the null check
                        // covers a query that returns no DataSet.
                        if (ds != null && ds.Tables[0].Rows.Count > 0) {
                          
                            xytools.web_alert("用户名已存在，请重新输入！");
                            
                        }else 
                        {
                            mui.ui_Name = xytools.form_get("txt_ui_Name");
                            // Add runs only after the name check passes; success then sends the
                            // browser to UserList.aspx.
                            bllui.Add(mui);
                            xytools.web_alert_new_url("已创建成功!", "UserList.aspx");
                        }
                    }
                    else
                    {
                        xytools.web_alert("用户名不能为空！");
                    }
                    
                }

            }
            catch (Exception ex)
            {
                // Any exception raised in Edit is logged here, whether it comes from date parsing,
                // the duplicate-name query or the business calls. The user then sees the
                // update-failed alert.
                EasyLog.WriteLog(ex);
                xytools.web_alert("更新失败!");
            }
            finally
            {

            }
        }
        #endregion
    }
}
