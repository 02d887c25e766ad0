/*
 * Admin login page. btnLogin_Click checks the session verification code and then the username and
 * password through bll_A.Exists. On success it stores the admin id, name, password and
 * authorization flags in session, writes a login log entry and redirects to index_1.aspx. A wrong
 * name or password shows an alert and writes a failure log entry. A wrong code, or no code in
 * session, only shows an alert. Page_Load does nothing.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MelnoLia.BLL;
using MelnoLia.Model;
using MelnoLia.Utility;
using MelnoLia.CMS;
namespace MelnoLia.Web.Manage
{
    public class login1 : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected TextBox txtusername;
        protected TextBox txtpassword;
        protected TextBox txtverifycode;
        protected HtmlImage Img1;
        protected Label lblerr;
        protected ImageButton btnLogin;
        private MelnoLia.Model.dorbefen_AdminInfo mdl_A = new MelnoLia.Model.dorbefen_AdminInfo();
        private MelnoLia.BLL.dorbefen_AdminInfo bll_A = new MelnoLia.BLL.dorbefen_AdminInfo();
      
        protected void Page_Load(object sender, EventArgs e)
        {
            
        }

        protected void btnLogin_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            mdl_A.adm_UName = txtusername.Text.ToString();
            mdl_A.adm_UPassword = txtpassword.Text.ToString();
            // The code is removed right after being read, so each stored code allows one attempt.
            // A second click then takes the missing-session branch until a new code is stored.
            if (Session["VerifyCode"] != null)
            {
                string verifyCode = Session["VerifyCode"].ToString();
                Session.Remove("VerifyCode");
                // Only the typed text is uppercased, so lowercase input matches an uppercase
                // stored code. A stored code containing lowercase letters would not match.
                if (verifyCode == txtverifycode.Text.ToString().ToUpper())
                {//验证成功
                    if (bll_A.Exists(mdl_A) == true)
                    {//检索用户名
                        //用户 账户 验证领登陆
                        DataSet dset = bll_A.GetList(1, " adm_uname='" + txtusername.Text.ToString().Replace("'", "''") + "'", "adm_addtime");//登录 sql方式
                        // Session.Timeout is in minutes, so this session expires after 20 idle
                        // minutes.
                        Session.Timeout = 20;//Session生存时间
                        Session["adm_id"] = dset.Tables[0].Rows[0]["adm_id"].ToString();
                        dset.Dispose();
                        Session["adm_uname"] = txtusername.Text.ToString();
                        Session["adm_upassword"] = txtpassword.Text.ToString();
                        Session["vu"] = "ok";
                        Session["App_UserName"] = txtusername.Text.ToString();//用户名
                        Session["UserHostAddress"] = Request.UserHostAddress.ToString();//获得IP地址
                        Session["IsAuthorized"] = true;//是否验证成功
                        //记录日志开始
                        MelnoLia.Model.dorbefen_System_Log mdl_SLog = new MelnoLia.Model.dorbefen_System_Log();
                        mdl_SLog.sys_Log_Cli_Ip = Request.UserHostAddress.ToString();//客户端IP
                        mdl_SLog.sys_Log_Cli_Name = Request.UserHostName.ToString();//客户端电脑标识
                        mdl_SLog.sys_Log_Type = 1;//操作类型
                        mdl_SLog.sys_Log_Url = Request.Url.ToString();//请求的URL地址
                        mdl_SLog.sys_Log_Username = txtusername.Text.ToString();//管理员名
                        mdl_SLog.sys_Log_Logcon = "登录成功!";//说明
                        // Success and failure are both logged with type 1, and only sys_Log_Logcon
                        // tells them apart.
                        SystemLog.Add(mdl_SLog);//记录日志
                        //结束记录日志
                        xytools.href_url_new("index_1.aspx");//登录后跳转到首页
                    }
                    else
                    {
                        // The alert is written first, then the failure is logged; both run.
                        xytools.web_alert("用户名或密码错误!");
                                              //记录日志开始
                        MelnoLia.Model.dorbefen_System_Log mdl_SLog = new MelnoLia.Model.dorbefen_System_Log();
                        mdl_SLog.sys_Log_Cli_Ip = Request.UserHostAddress.ToString();//客户端IP
                        mdl_SLog.sys_Log_Cli_Name = Request.UserHostName.ToString();//客户端电脑标识
                        mdl_SLog.sys_Log_Type = 1;//操作类型
                        mdl_SLog.sys_Log_Url = Request.Url.ToString();//请求的URL地址
                        mdl_SLog.sys_Log_Username = txtusername.Text.ToString();//管理员名
                        mdl_SLog.sys_Log_Logcon = "用户名或密码错误!";//说明
                        SystemLog.Add(mdl_SLog);//记录日志
                        //结束记录日志
                    }
                }
                else
                {
                    xytools.web_alert("验证码输入错误!");
                }
            }
            else
            {
                xytools.web_alert("Session丢失请重新刷新本页!");
            }
        }
    }
}
