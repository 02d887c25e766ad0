/*
 * Runs the administrator login page. When the query string has action=login, it checks a one-time
 * verification code stored in session and then the credentials. Without an action, a visitor
 * already identified by cookie is sent to index.aspx. A successful login stores the user name and
 * client address in session before redirecting to the management index.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using MelnoLia.Utility;
using MelnoLia.Basic;

namespace MelnoLia.Web.Manage
{
    public partial class Login : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

             
          string act= xytools.url_get("action");
            if (!string.IsNullOrEmpty(act))
            {
                // Only "login" is handled; any other non-empty action value does nothing.
                switch (act)
                {
                    case "login":
                        LoginCom();
                        break;
                }
            }
            else
            {
               
                InitData();
                
            }
        }

        protected void InitData()
        {
            int uid = MelnoLia.Basic.Login.GetCliCookie();
            // A nonzero id from the cookie counts as an existing login.
            if (uid != 0)
            {
                xytools.href_url_new("index.aspx");
                
            }
        }

        protected void LoginCom()
        {
          string userName=  xytools.form_get("txt_admname");
         bool bl = false;
            if (Session["VerifyCode"] != null)
            {
                string verifyCode = Session["VerifyCode"].ToString();
                // The code is removed before the comparison, so even a wrong entry uses it up and
                // forces a new code.
                Session.Remove("VerifyCode");
                // The comparison ignores case on both sides.
                if (verifyCode.ToLower() == xytools.form_get("ui_Code").ToLower())
                {
                   
                        bl = MelnoLia.Basic.Login.LoginAdminValidation(userName, xytools.form_get("txt_admpassword"), 7);
                        if (bl)
                        {
                            //登录成功后需要保存相关的信息
                            Session["App_UserName"] =userName;
                            // Saved together with the name only after validation succeeds.
                            Session["UserHostAddress"] = Request.UserHostAddress.ToString();
                            xytools.href_url("/Manage/Index.aspx");
                        }
                        else
                        {
                            xytools.web_alert("用户名或密码不正确！");
                        }
                      
                }
                else
                {
                    xytools.web_alert("你输入的验证码不正确请重新输入！");
                }
            }
            else
            {
                // No code in session means the page that set it was not loaded or the session lost
                // it.
                xytools.web_alert("验证码失效,请重新刷新本页!");
            }
     }
    }
}
