/*
 * Handles an emailed link identified by the g parameter. Find loads the request, and only an
 * unused one (Sate 0) leads to a member lookup. For a TypeN other than 0 the requested email is
 * stored and marked verified; for TypeN 0 the page first asks for a new password, then sets it
 * from the posted txt_password. Used marks the request spent after success, and Find, Used and
 * ChangePassword are virtual so activpassword can serve another request table through the same
 * flow.
 */
using System;
using System.Web;
using MelnoLia.Basic;
using MelnoLia.Utility;

namespace MelnoLia.Web.Member
{
    /// <summary>
    /// 邮件链接：按 g 找到申请(dorbefen_UsersGetActiv)，TypeN 0 重设密码，其余绑定/激活邮箱，用过即作废
    /// </summary>
    public class activ : System.Web.UI.Page
    {
        public string answer = string.Empty;
        /// <summary>
        /// Set when a valid password link arrives without txt_password, telling the page to ask for
        /// a new password.
        /// </summary>
        public bool askpassword;

        protected void Page_Load(object sender, EventArgs e)
        {
            Data.Model.dorbefen_UsersGetActiv request = Find(xytools.url_get("g"));
            Data.Model.dorbefen_UsersInfo mui = null;
            // A used request (Sate not 0) or an unknown guid leaves mui null.
            if (request != null && request.Sate == 0)
            {
                //密码找回认收到邮件的邮箱，邮箱绑定/激活认申请的会员
                mui = UserService.GetModelByEmail(request.TypeN == 0 || string.IsNullOrEmpty(request.UserName) ? request.Email : request.UserName);
            }
            if (mui == null || mui.ui_ID == 0)
            {
                answer = "链接无效或已经使用过";
            }
            else if (request.TypeN != 0)
            {
                mui.ui_Email = request.Email;
                mui.ui_State = 1;//邮箱已经验证
                UserService.UpdateUser(mui);
                Used(request);
                answer = "邮箱 " + request.Email + " 已经验证";
            }
            else if (string.IsNullOrEmpty(xytools.form_get("txt_password")))
            {
                askpassword = true;
            }
            else if (ChangePassword(mui.ui_ID, mui.ui_Password, xytools.form_get("txt_password")))
            {
                Used(request);
                answer = "新密码已经设置，请用它登录";
            }
            else
            {
                answer = "密码设置失败";
            }
        }

        protected virtual Data.Model.dorbefen_UsersGetActiv Find(string guid)
        {
            return new Basic.BLL.dorbefen_UsersGetActiv().GetModel(guid);
        }

        protected virtual void Used(Data.Model.dorbefen_UsersGetActiv request)
        {
            // UpTime records when the link was spent.
            request.Sate = 1;
            request.UpTime = DateTime.Now;
            new Basic.BLL.dorbefen_UsersGetActiv().Update(request);
        }

        protected virtual bool ChangePassword(int uid, string oldpassword, string newpassword)
        {
            int errorcode = 0;
            return UserService.ChangeUserPassword(uid, oldpassword, newpassword, ref errorcode);
        }
    }
}
