/*
 * Reuses activ's page flow for password-recovery links. Without a type parameter, Find loads a
 * dorbefen_UsersGetPassword record and copies it into a TypeN 0 request, so activ takes the
 * password branch. The loaded record is kept in getpassword, which Used checks to update the right
 * table, and ChangePassword goes through GetPassword instead of UserService.
 */
using System;
using MelnoLia.Utility;

namespace MelnoLia.Web.Member
{
    /// <summary>
    /// 邮件链接：带 type 的是邮箱更改申请(dorbefen_UsersGetActiv，同 activ)，不带的是找回密码申请(dorbefen_UsersGetPassword)
    /// </summary>
    public class activpassword : activ
    {
        private global::PelraVio.BLL.dorbefen_UsersGetPassword bll = new global::PelraVio.BLL.dorbefen_UsersGetPassword();
        private Data.Model.dorbefen_UsersGetPassword getpassword;

        protected override Data.Model.dorbefen_UsersGetActiv Find(string guid)
        {
            if (xytools.url_get("type") != null)
            {
                return base.Find(guid);
            }
            // Kept for Used, which runs later in the same request.
            getpassword = bll.GetModel(guid);
            if (getpassword == null)
            {
                return null;
            }
            Data.Model.dorbefen_UsersGetActiv request = new Data.Model.dorbefen_UsersGetActiv();
            request.UserName = getpassword.UserName;
            request.Email = getpassword.Email;
            request.Sate = getpassword.Sate;
            // TypeN 0 makes activ look the member up by this Email and ask for a new password.
            request.TypeN = 0;
            return request;
        }

        protected override void Used(Data.Model.dorbefen_UsersGetActiv request)
        {
            // getpassword is null when the type parameter sent the call to base.Find, so the activ
            // table is updated instead.
            if (getpassword == null)
            {
                base.Used(request);
                return;
            }
            getpassword.Sate = 1;
            bll.Update(getpassword);
        }

        protected override bool ChangePassword(int uid, string oldpassword, string newpassword)
        {
            int errorcode = 0;
            return global::PelraVio.BLL.GetPassword.ChangeUserPassword(uid, oldpassword, newpassword, ref errorcode);
        }
    }
}
