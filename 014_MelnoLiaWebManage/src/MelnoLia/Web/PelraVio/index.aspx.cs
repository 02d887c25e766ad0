/*
 * Member page that dispatches on the action query parameter to registration, login, logout,
 * password change and the three email-link requests. It uses the posted txt_name, txt_password and
 * txt_email and puts a message in answer for the markup. The member id comes from GetCliCookie,
 * and the password branch reports 0 as not signed in.
 */
using System;
using MelnoLia.Basic;
using MelnoLia.Utility;

namespace MelnoLia.Web.Member
{
    /// <summary>
    /// 会员中心：注册、登录、退出、改密码、找回密码、绑定邮箱、激活邮箱，各表单交给 UserService 并显示它的回答
    /// </summary>
    public class index : System.Web.UI.Page
    {
        public string answer = string.Empty;

        protected void Page_Load(object sender, EventArgs e)
        {
            int uid = new UserService().GetCliCookie(), newid = 0, code = 0;
            string name = xytools.form_get("txt_name"), password = xytools.form_get("txt_password"), email = xytools.form_get("txt_email");
            // An unknown or missing action leaves answer empty.
            switch (xytools.url_get("action"))
            {
                case "reg":
                    UserService.RegUserMin(name, password, ref newid);
                    // newid stays 0 when registration fails.
                    answer = newid != 0 ? "会员编号 " + newid : "注册失败：帐号已经有人使用";
                    break;
                case "login":
                    answer = UserService.LoginValidation(name, password, 1) ? "登录成功" : "帐号或密码错误";
                    break;
                case "exit":
                    UserService.ExitAll();
                    answer = "已经退出";
                    break;
                case "password":
                    //1:未登录 2:原密码错误 3:更改失败
                    answer = UserService.ChangeUserPassword(uid, xytools.form_get("txt_oldpassword"), password, ref code) ? "密码已经更改" : "密码更改失败(" + (uid == 0 ? 1 : code) + ")";
                    break;
                case "getpassword":
                    answer = Sent(UserService.SendPasswordLinks(email, name));
                    break;
                case "bind":
                    answer = Sent(UserService.SendBdingEmailLinks(email, uid));
                    break;
                case "activ":
                    answer = Sent(UserService.SendRegEmailLinks(email, uid));
                    break;
            }
        }

        //-1:未填写或未登录 1:用户名不存在 2:邮箱不存在 3:邮箱与用户名不相符 4:邮件已经发送 5:邮件发送失败
        private static string Sent(int code)
        {
            // Only code 4 counts as sent; any other code is shown in the message, as in 邮件未发送(2).
            return code == 4 ? "邮件已经发送" : "邮件未发送(" + code + ")";
        }
    }
}
