/*
 * Logs an administrator in after checking a captcha code stored in session and the username and
 * password through the admin business object. On success it loads the admin id, fills session keys
 * with identity and client data, writes a system log entry and redirects to index.aspx. A failed
 * credential check shows an alert and is also logged.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using MelnoLia.CMS;
using MelnoLia.Utility;
using MelnoLia.BLL;
using MelnoLia.Model;
using System.Data.SqlClient;


namespace MelnoLia.Web.Manage
{
    public partial class login1 : System.Web.UI.Page
    {
        MelnoLia.Model.dorbefen_AdminInfo mdl_A = new MelnoLia.Model.dorbefen_AdminInfo();
        MelnoLia.BLL.dorbefen_AdminInfo bll_A = new MelnoLia.BLL.dorbefen_AdminInfo();
        public string sysversion = string.Empty;
        protected void Page_Load(object sender, EventArgs e)
        {
            sysversion = "V2.3";
        }

        /// <summary>
        /// The checks run in order: the session holds a code, the code matches, then the
        /// credentials exist. Only a failed credential check writes a log entry.
        /// </summary>
        protected void btnLogin_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {

            mdl_A.adm_UName = txtusername.Text.ToString();
            mdl_A.adm_UPassword = txtpassword.Text.ToString();
            if (Session["VerifyCode"] != null)
            {
                string verifyCode = Session["VerifyCode"].ToString();
                // The code is removed before it is compared, so each code can be used for one
                // attempt only, and any retry needs a freshly issued code.
                Session.Remove("VerifyCode");
                // Only the entered text is uppercased. The match is case-insensitive only when the
                // stored code is already uppercase.
                if (verifyCode == txtverifycode.Text.ToString().ToUpper())
                {
                    if (bll_A.Exists(mdl_A) == true)
                    {
                        // This fetches one row ordered by adm_addtime, with quotes doubled in the
                        // username. Rows[0] assumes the row that Exists just confirmed is still
                        // there.
                        DataSet ds_admin = bll_A.GetList(1, " adm_uname='" + txtusername.Text.ToString().Replace("'", "''") + "'", "adm_addtime");
                        // The timeout is in minutes, so idle sessions end after 20 minutes.
                        Session.Timeout = 20;
                        Session["adm_id"] = ds_admin.Tables[0].Rows[0]["adm_id"].ToString();
                        ds_admin.Dispose();
                        Session["adm_uname"] = txtusername.Text.ToString();
                        Session["adm_upassword"] = txtpassword.Text.ToString();
                        Session["vu"] = "ok";
                        Session["App_UserName"] = txtusername.Text.ToString();
                        Session["UserHostAddress"] = Request.UserHostAddress.ToString();
                        Session["IsAuthorized"] = true;
                        MelnoLia.Model.dorbefen_System_Log mdl_SL = new MelnoLia.Model.dorbefen_System_Log();
                        mdl_SL.sys_Log_Cli_Ip = Request.UserHostAddress.ToString();
                        mdl_SL.sys_Log_Cli_Name = Request.UserHostName.ToString();
                        // Type 1 is used for both outcomes of the credential check; only
                        // sys_Log_Logcon tells success from failure.
                        mdl_SL.sys_Log_Type = 1;
                        mdl_SL.sys_Log_Url = Request.Url.ToString();
                        mdl_SL.sys_Log_Username = txtusername.Text.ToString();
                        mdl_SL.sys_Log_Logcon = "登录成功!";
                        SystemLog.Add(mdl_SL);
                        xytools.href_url_new("index.aspx");
                    }
                    else
                    {
                        xytools.web_alert("用户名或密码错误!");
                        MelnoLia.Model.dorbefen_System_Log mdl_SL = new MelnoLia.Model.dorbefen_System_Log();
                        mdl_SL.sys_Log_Cli_Ip = Request.UserHostAddress.ToString();
                        mdl_SL.sys_Log_Cli_Name = Request.UserHostName.ToString();
                        mdl_SL.sys_Log_Type = 1;
                        mdl_SL.sys_Log_Url = Request.Url.ToString();
                        mdl_SL.sys_Log_Username = txtusername.Text.ToString();
                        mdl_SL.sys_Log_Logcon = "用户名或密码错误!";
                        SystemLog.Add(mdl_SL);
                    }
                }
                else
                {
                    xytools.web_alert("验证码输入错误!");
                }
            }
            else
            {
                // This branch runs when no VerifyCode is in session, for example after the session
                // has expired.
                xytools.web_alert("Session丢失请重新刷新本页!");
            }
        }
    }
}
