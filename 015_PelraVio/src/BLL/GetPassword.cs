/*
 * Handles member password changes and password-recovery emails. ChangeUserPassword by id loads the
 * user record and passes it to the model overload. That overload checks the old password and saves
 * the new one. When the forum bridge is enabled in the config read once by the static constructor,
 * it repeats the change on the forum account. SendPasswordLinks first checks that the user name
 * and email belong to one account, then stores a recovery record keyed by a new GUID and mails a
 * link carrying that GUID. Both methods report outcomes through numeric codes rather than
 * exceptions.
 */
using System;
using System.Data;
using System.Text;
using Discuz.Toolkit;
namespace PelraVio.BLL
{
    /// <summary>
    /// 会员找回密码
    /// </summary>
    public static class GetPassword
    {
        /// <summary>
        /// Forum-bridge settings, loaded once by the static constructor and shared by every call;
        /// only its IsUse flag is read here, and "1" turns on the forum sync.
        /// </summary>
        public static MelnoLia.Data.Build.DiscuzApiData dad;
        static GetPassword()
        {
            dad = MelnoLia.Config.DiscuzApiData.GetData();
        }
        #region  验证找回密码
        /// <summary>
        /// These values double as SendPasswordLinks return codes 1 and 2; codes 3, 4 and 5 are
        /// written there as plain literals.
        /// </summary>
        public enum ActivState
        { 
            NoUserName=1,
            NoEmail=2,
        }
        #endregion
        #region 更改用户密码
        /// <summary>
        /// 更改用户密码
        /// </summary>
        public static bool ChangeUserPassword(PelraVio.Model.dorbefen_UsersInfo mui,string oldpassword, string newpassword, ref int errorcode)
        {
            // Error codes: 1 means no user record, 2 means the old password did not match, 3 means
            // an exception while saving or syncing; on success errorcode keeps whatever value the
            // caller passed in.
            bool result = false;
            if (mui != null)
            {
                if (mui.ui_Password == oldpassword)
                {
                    mui.ui_Password = newpassword;
                    try
                    {
                        PelraVio.BLL.dorbefen_UsersInfo bll = new PelraVio.BLL.dorbefen_UsersInfo();
                        bll.Update(mui);
                        // Set before the forum sync, so an exception thrown by the sync still
                        // returns true, but with errorcode 3 and the local password already
                        // changed.
                        result = true;
                        if (dad.IsUse == "1")
                        {
                            DiscuzSession ds = PelraVio.Discuz.DiscuzSessionHelper.GetSession();
                            int duid = ds.GetUserID(mui.ui_Name);
                            // A forum id of 0 skips the forum call, so only the local password is
                            // changed.
                            if (duid != 0)
                            {
                                ds.ChangeUserPassword(duid, oldpassword, newpassword, newpassword, "");
                            }
                        }
                    }
                    catch
                    {
                        errorcode = 3;
                    }
                    
                }
                else
                {
                    errorcode = 2;
                }
            }
            else
            {
                errorcode = 1;
            }
            return result;
        }

        /// <summary>
        /// 更改用户密码
        /// </summary>
        public static bool ChangeUserPassword(int uid, string oldpassword, string newpassword, ref int errorcode)
        {
            bool result = false;
            // A uid of 0 returns false without touching errorcode; a null record from GetModel
            // reaches the overload and comes back as errorcode 1.
            if (uid != 0)
            {
                PelraVio.BLL.dorbefen_UsersInfo bll = new PelraVio.BLL.dorbefen_UsersInfo();
                PelraVio.Model.dorbefen_UsersInfo mui = bll.GetModel(uid);
                result = ChangeUserPassword(mui, oldpassword, newpassword, ref errorcode);
            }
            return result;
        }

        #endregion
        #region 发送找回密码
        /// <summary>
        /// 发送找回密码
        /// </summary>
        public static int SendPasswordLinks(string email, string uname)
        {
            int returncode = 0;
            // Returns -1 for a missing name or email; otherwise 1 unknown name, 2 unknown email, 3
            // both exist but on different accounts, 4 mail sent, 5 failure while storing or
            // sending.
            if (string.IsNullOrEmpty(email) || string.IsNullOrEmpty(uname))
            {
                return -1;
            }
            //通过用户名和邮件地址查询该账户
            if (new PelraVio.BLL.dorbefen_UsersInfo().GetList(string.Format("ui_Name='{0}' and ui_Email='{1}'", uname.Replace("'", "''"), email.Replace("'", "''"))).Tables[0].Rows.Count == 0)
            {
               // The pair matched no row, so each half is checked alone to tell the caller which
               // part was wrong; the name is checked first, so when both name and email are wrong
               // the result is 1.
               PelraVio.BLL.Register bll= new BLL.Register();
               if (!bll.GetUsersInfoIsExName(uname))
               {
                   returncode = (int)ActivState.NoUserName;
               }
               else if (!bll.GetUsersInfoIsExEmail(email))
               {
                   returncode = (int)ActivState.NoEmail;
               }
               else 
               {
                   returncode = 3;//用户名和邮箱都存在但不属于同一用户
               }
            }
            else
            {
                PelraVio.BLL.dorbefen_UsersGetPassword gpl = new PelraVio.BLL.dorbefen_UsersGetPassword();
                string smsbody;
                try
                {
                    string smssubject = "密码找回-" + MelnoLia.Config.Basic.GetModelSiteInfo.SiteName;
                    string guid = Guid.NewGuid().ToString();
                    MelnoLia.Data.Model.dorbefen_UsersGetPassword gplm = new MelnoLia.Data.Model.dorbefen_UsersGetPassword();
                    gplm.AddTime = DateTime.Now;
                    gplm.Email = email;
                    gplm.Guid = guid;
                    gplm.Sate = 0;
                    gplm.UserName = uname;
                    // The record is saved before the mail goes out, so the GUID in the link
                    // already exists when it is clicked; if sending then fails, the record stays
                    // and 5 is returned.
                    gpl.Add(gplm);
                    StringBuilder sb = new StringBuilder();
                    sb.Append("hi {username},").Append("<br/>");
                    sb.Append("您在{sitename}申请了找回密码，请点击下面的链接，然后根据页面提示完成密码重设(24小时之内有效)：").Append("<br/>");
                    sb.Append("{aurl}").Append("<br/>");
                    sb.Append("如果链接无法点击，请完整拷贝到浏览器地址栏里直接访问").Append("<br/>");
                    sb.Append("--").Append("<br/>");
                    sb.Append("{sitename}").Append("<br/>");
                    sb.Append("{siteurl}").Append("<br/>");
                    sb.Append("这封邮件由系统自动发出，请不要直接回复。").Append("<br/>");
                    // Placeholders are filled only after the whole template is built; {sitename}
                    // appears twice and Replace fills both.
                    sb.Replace("{username}", uname);
                    sb.Replace("{sitename}", MelnoLia.Config.Basic.GetModelSiteInfo.SiteName);
                    // Trailing slashes are trimmed from the site URL so exactly one slash joins it
                    // to the directory, and the new GUID goes into the g query value that the
                    // activation page receives.
                    sb.Replace("{aurl}", MelnoLia.Config.Basic.GetModelSiteInfo.SiteUrl.TrimEnd('/') + "/"+MelnoLia.Config.PelraVio.PelraVioDir+"/activpassword.aspx?g=" + guid + "");
                    sb.Replace("{siteurl}", MelnoLia.Config.Basic.GetModelSiteInfo.SiteUrl);
                    smsbody = sb.ToString();
                    MelnoLia.Basic.Mail.SendStmp(email, smssubject, smsbody, true);
                    returncode = 4;
                }
                catch
                {
                    returncode = 5;//发送错误
                }
            }
            return returncode;
        }
        #endregion
    }
}
