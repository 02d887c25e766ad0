/*
 * Serves front-end user accounts: it looks users up by name, email or phone, registers them,
 * checks logins, changes passwords and emails links tied to activation rows. A successful
 * LoginValidation writes avatar, nickname, name and an encrypted uid cookie and stores the user's
 * ui_State in a per-thread field. Creating a UserService instance later reads that uid cookie to
 * decide IsLogin and to load UsersInfo. Each mail sender first adds a dorbefen_UsersGetActiv row
 * holding a fresh GUID, then mails a link that carries that GUID and a type number. Query values
 * go into SQL condition strings after SqlEscape has doubled their single quotes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using MelnoLia.Data.Model;
using MelnoLia.Utility;
using MelnoLia.Config;
using System.Web;
using Microsoft.JScript;
using MelnoLia.Utility.Web;
using MelnoLia.Data;
using System.Data;

namespace MelnoLia.Basic
{
    /// <summary>
    /// 用户层
    /// </summary>
    public class UserService
    {
        public enum ActivState
        { 
            //用户名为空
            NoUserName=1,
            //邮箱为空
            NoEmail=2
        }

        /// <summary>
        /// Decrypts the uid cookie and converts it with SafeConvert.ToInt. Unlike GetCliCookie,
        /// this method has no try block, so an exception from decryption reaches the caller.
        /// </summary>
        public static int GetCurrentUserId() 
        {
            
            return SafeConvert.ToInt(DESEncrypt.Decrypt(CookieHelper.GetCookie("dorbefen_cookie_uc_uid")));
        }

        /// <summary>
        /// Per thread: LoginValidation stores the logged-in row's ui_State here, and State reads it
        /// back only on the same thread.
        /// </summary>
        [ThreadStatic]
        private static int _state=0;
        public static int State
        {
            get { return _state; }
            set { _state = value; }
        }

        private static string SqlEscape(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// Matches the argument against ui_Email or ui_Name. When nothing matches, or the query
        /// throws, the result is the freshly built empty model rather than null; that is why
        /// GetUsersInfoIsExEmail tests ui_ID instead of testing for null.
        /// </summary>
        public static dorbefen_UsersInfo GetModelByEmail(string phone)
        {
            dorbefen_UsersInfo u_info = null;
            try
            {
                u_info = new dorbefen_UsersInfo();
                List<dorbefen_UsersInfo> list = new BLL.dorbefen_UsersInfo().GetModelList(" ui_Email='"+SqlEscape(phone)+"' or ui_Name='"+SqlEscape(phone)+"' ");

                if ((list != null) && list.Count > 0) 
                {
                    u_info = list[0];
                }
            }
            catch
            {
            
            }
               return u_info;
        }


        /// <summary>
        /// Same pattern as GetModelByEmail, but over ui_MPhone or ui_Name; it returns the first
        /// matching row or an empty model.
        /// </summary>
        public static dorbefen_UsersInfo GetModelByPhone(string phone)
        { 
            dorbefen_UsersInfo u_info = null;
            try
            {
                u_info = new dorbefen_UsersInfo();
                List<dorbefen_UsersInfo> list = new BLL.dorbefen_UsersInfo().GetModelList(" ui_MPhone='"+SqlEscape(phone)+"' or ui_Name='"+SqlEscape(phone)+"' ");
                
                if ((list != null) && list.Count > 0) 
                {
                    u_info = list[0];
                }
            }
            catch
            {
            
            }

            return u_info;
        }

        /// <summary>
        /// Returns 1 once Update completes and -2 if it throws; the exception itself is discarded.
        /// </summary>
        public static int UpdateUser(dorbefen_UsersInfo ui) 
        {   
             int i = 0;
             try {

                 new BLL.dorbefen_UsersInfo().Update(ui);
                 i = 1;
             }
             catch 
             {
                 i = -2;
             }
             return i;
        }

        /// <summary>
        /// Finds or creates a user for a login value that may be a name, email or phone. If any of
        /// the three columns matches together with the password, uid receives that user's id. If
        /// the value is already taken as a phone, email or name under a different password, uid
        /// keeps whatever the caller passed in. A new row is added only when the value is free, and
        /// any exception sets uid to 0.
        /// </summary>
        public static void RegUserMin(string username,string pass,ref int uid) 
        {
            //验证用户是否已经存在
            try
            {
                string safeName = SqlEscape(username);
                string safePass = SqlEscape(pass);
                List<dorbefen_UsersInfo> list= new BLL.dorbefen_UsersInfo().GetModelList(" (ui_Name='" + safeName+ "' and ui_Password='" + safePass + "') or (ui_Email='" + safeName + "' and ui_Password='" + safePass + "') or (ui_MPhone='" + safeName + "' and ui_Password='" + safePass + "')");

                if (list!=null && list.Count>0)
                {
                    //说明存在!
                    dorbefen_UsersInfo mu = list[0];
                    uid = mu.ui_ID;
                    
                }
                else 
                {


                    // Both helpers also match ui_Name, so a value that is already someone's name
                    // also stops registration.
                    bool flag = UserService.GetUsersInfoExPhone(username) || UserService.GetUsersInfoIsExEmail(username);
                    if (!flag)
                    {
                        //初始化用户数据
                        dorbefen_UsersInfo _info = new dorbefen_UsersInfo();
                        // The new row gets an empty name. The login value is kept only in
                        // ui_MPhone or ui_Email below, and the password is stored as given.
                        _info.ui_Name = string.Empty;
                        _info.ui_Password = pass;
                        _info.ui_AddTime = DateTime.Now;
                        _info.ui_UpTime = DateTime.Now;
                        _info.ui_Sex = 1;


                        if (PageValidate.IsTelPhone(username))
                        {
                            _info.ui_MPhone = username;
                            _info.ui_State = 1;//手机已经验证
                        }
                        // This check runs after the phone check, so a value that passes both tests
                        // ends with ui_State 0. A value that passes neither is added with no phone
                        // or email.
                        if (PageValidate.IsEmail(username))
                        {
                            _info.ui_Email = username;
                            _info.ui_State = 0;//邮箱未验证
                        }

                        uid = new BLL.dorbefen_UsersInfo().Add(_info);
                    }
                }

            }
            catch 
            {
                uid = 0;
            }

                
        }

        /// <summary>
        /// Returns true when any row matches name, email or phone together with the password.
        /// Cookies and _state are written only if ui_id and ui_password are non-null, so a true
        /// result alone does not guarantee the cookies exist.
        /// </summary>
        public static bool LoginValidation(string UsersName, string UsersPassword, int cookie_day)
        {
            bool b = false;
            BLL.dorbefen_UsersInfo ustBLL = new BLL.dorbefen_UsersInfo();

            string safeName = SqlEscape(UsersName);
            string safePass = SqlEscape(UsersPassword);
            DataSet ds = ustBLL.GetList(" (ui_Name='"+safeName+"' and ui_Password='"+safePass+"') or (ui_Email='"+safeName+"' and ui_Password='"+safePass+"') or (ui_MPhone='"+safeName+"' and ui_Password='"+safePass+"') ");
            //开始验证
            if (ds.Tables.Count != 0 && ds.Tables.Count > 0)
            {

                if (ds.Tables[0].Rows.Count > 0)
                {
                    b = true;
                    bool dataisnotnull = xytools.DataIsNoNull(ds.Tables[0].Rows[0]["ui_id"],
                        ds.Tables[0].Rows[0]["ui_password"]);

                    if (dataisnotnull)
                    {

                        string dataid = ds.Tables[0].Rows[0]["ui_id"].ToString();

                        // Display values are URI-encoded before they go into cookies. Only the uid
                        // is encrypted, using the SafetyKey overload that GetCliCookie uses to
                        // read it back.
                        CookieHelper.Set("dorbefen_cookie_uc_avatar", GlobalObject.encodeURIComponent(ds.Tables[0].Rows[0]["ui_Avatar"].ToString()), cookie_day);
                        CookieHelper.Set("dorbefen_cookie_uc_nickname",GlobalObject.encodeURIComponent(SafeConvert.ToString(ds.Tables[0].Rows[0]["ui_NickName"])), cookie_day);
                        CookieHelper.Set("dorbefen_cookie_uc_uid",DESEncrypt.Encrypt(dataid, MelnoLia.Config.Basic.SafetyKey), cookie_day);
                        //将登录的对象放置在登录的cookie中
                        CookieHelper.Set("dorbefen_cookie_uc_uname", GlobalObject.encodeURIComponent(SafeConvert.ToString(ds.Tables[0].Rows[0]["ui_name"])), cookie_day);

                        _state = SafeConvert.ToInt(ds.Tables[0].Rows[0]["ui_State"]);
                    }

                }

            }
            return b;
        }

        /// <summary>
        /// Creating a UserService reads the uid cookie and, if it is present, loads the user from
        /// the database before this check. Only the name and uid cookies are removed; the avatar
        /// and nickname cookies set by LoginValidation stay in place.
        /// </summary>
        public static void ExitAll()
        { 
        
           UserService ustom = new UserService();
           if (ustom.IsLogin)
           {
               CookieHelper.Remove("dorbefen_cookie_uc_uname");
               CookieHelper.Remove("dorbefen_cookie_uc_uid");
           }

        
        }

        /// <summary>
        /// Decrypts the uid cookie with SafetyKey and parses it with Convert.ToInt32: "42" gives
        /// 42, an empty result gives 0, and any exception (e.g. the non-numeric "abc") is swallowed
        /// and also gives 0.
        /// </summary>
        public int GetCliCookie()
        {
            int id = 0;
            try
            {

                string strCliCookie = string.Empty;
                strCliCookie = DESEncrypt.Decrypt(CookieHelper.GetCookie("dorbefen_cookie_uc_uid"), MelnoLia.Config.Basic.SafetyKey);
                if (!string.IsNullOrEmpty(strCliCookie))
                {
                    id = System.Convert.ToInt32(strCliCookie.ToString());
                }
            }
            catch 
            {
            
            
            }

            return id;
        }

        private bool _islogin = false;
        public bool IsLogin
        {
            get { return _islogin; }
            set { _islogin = value; }
        }

        private dorbefen_UsersInfo _usersinfo;
        public dorbefen_UsersInfo UsersInfo
        {
            get { return _usersinfo; }
            set { _usersinfo = value; }
        }

        /// <summary>
        /// IsLogin depends only on whether the cookie is present, so a cookie that fails to decrypt
        /// still sets IsLogin true and passes uid 0 to GetModelUsersInfo.
        /// </summary>
        public UserService()
        {
            this._islogin = this.IsLoginCorrectly();

            if (this._islogin)
            {
                this._usersinfo = GetModelUsersInfo(GetUidToCookie());
            }
        }

        /// <summary>
        /// True for any non-empty uid cookie; the content is not decrypted or checked here.
        /// </summary>
        public bool IsLoginCorrectly()
        {
            string strCliCookie = CookieHelper.GetCookie("dorbefen_cookie_uc_uid");
            bool b = false;
            if (!string.IsNullOrEmpty(strCliCookie))
            {
                b = true;
            }
            return b;
        }
        public int GetUidToCookie()
        {
            return this.GetCliCookie();
        }
        //获取用户实体
        public static dorbefen_UsersInfo GetModelUsersInfo(int uid)
        {
            BLL.dorbefen_UsersInfo ustbll = new BLL.dorbefen_UsersInfo();
            if (ustbll != null)
            {
                return ustbll.GetModel(uid);
            }
            else
            {
                return null;
            }
        }

        //更改登录密码
        public static bool ChangeUserPassword(
            dorbefen_UsersInfo mui
            , string oldpassword
            , string newpassword
            , ref int errorcode)
        {

            // errorcode is written only on failure, so callers must give it a starting value. The
            // old password is compared with the stored ui_Password by plain, case-sensitive string
            // equality.
            bool flag = false;//初始更改密码失败
            if (mui != null)
            {
                if (mui.ui_Password == oldpassword)
                {
                    // The model is changed before Update runs, so if Update throws, the caller's
                    // object already holds the new password.
                    mui.ui_Password = newpassword;
                    try
                    {
                        MelnoLia.Basic.BLL.dorbefen_UsersInfo BLL = new MelnoLia.Basic.BLL.dorbefen_UsersInfo();
                        mui.ui_UpTime = DateTime.Now;
                        BLL.Update(mui);
                        flag = true;
                    }
                    catch 
                    {
                        errorcode = 3;//更改失败
                    }
                }
                else
                {
                    errorcode = 2;//原始密码错误
                }
            }
            else
            {
                errorcode = 1;//该数据为空
            }


            return flag;
        }

        public static bool ChangeUserPassword(
            int uid
            , string oldpassword
            , string newpassword
            , ref int errorcode)
        {

            bool flag = false;

            // A uid of 0 returns false without touching errorcode. Otherwise the loaded model,
            // which may be null, is handed to the overload above, where null becomes errorcode 1.
            if (uid != 0)
            {
                BLL.dorbefen_UsersInfo bll = new BLL.dorbefen_UsersInfo();
                dorbefen_UsersInfo xxx = bll.GetModel(uid);


                flag = ChangeUserPassword(xxx, oldpassword, newpassword, ref errorcode);
            }

            return flag;
        }


        /// <summary>
        /// Needs a logged-in request, because the user comes from the uid cookie through a new
        /// UserService. When no user is loaded, the null dereference is caught and -2 is returned;
        /// success returns 1. The activation row is added before the mail is sent, so a failed send
        /// leaves the row behind.
        /// </summary>
        public static int SendUpdateEmailLinks(string email)
        {
            int i = 0;
            try
            {
                UserService ustom = new UserService();
                MelnoLia.Data.Model.dorbefen_UsersInfo info = ustom._usersinfo;
                string uname = info.ui_Name;

                string subject = "邮箱绑定/更改-" + MelnoLia.Config.Basic.GetModelSiteInfo.SiteName;

                string guidname = Guid.NewGuid().ToString();

                // TrimEnd removes trailing slashes from SiteUrl, so exactly one slash joins it to
                // PelraVioDir. The link points at activpassword.aspx with the GUID and type=1.
                string _mailadd = MelnoLia.Config.Basic.GetModelSiteInfo.SiteUrl.TrimEnd('/') + "/"
                    + MelnoLia.Config.PelraVio.PelraVioDir
                    + "/activpassword.aspx?g="
                       + guidname + "&type=1";

                dorbefen_UsersGetActiv activmodel = new dorbefen_UsersGetActiv();
                activmodel.AddTime = System.DateTime.Now;
                activmodel.Email = email;
                activmodel.Guid = guidname;
                activmodel.Sate = 0;
                activmodel.UserName = uname;
                activmodel.TypeN = 1;
                activmodel.UpTime = System.DateTime.Now;
                BLL.dorbefen_UsersGetActiv activBLL = new BLL.dorbefen_UsersGetActiv();
                int temp_show = activBLL.Add(activmodel);


                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                sb.Append("hi {username},").Append("<br/>");
                sb.Append("您在{sitename}申请了邮箱更改，请点击下面的链接，然后根据页面提示完成密码重设(24小时之内有效)：").Append("<br/>");
                sb.Append("{aurl}").Append("<br/>");
                sb.Append("如果链接无法点击，请完整拷贝到浏览器地址栏里直接访问").Append("<br/>");
                sb.Append("--").Append("<br/>");
                sb.Append("{sitename}").Append("<br/>");
                sb.Append("{siteurl}").Append("<br/>");
                sb.Append("这封邮件由系统自动发出，请不要直接回复。").Append("<br/>");

                // StringBuilder.Replace swaps every occurrence, so both {sitename} placeholders
                // receive the site name.
                sb.Replace("{username}", uname);
                sb.Replace("{sitename}", MelnoLia.Config.Basic.GetModelSiteInfo.SiteName);
                sb.Replace("{aurl}", "<a href=\"" + _mailadd + "\" target=\"_blank\">" + _mailadd + "</a>");
                sb.Replace("{siteurl}", MelnoLia.Config.Basic.GetModelSiteInfo.SiteUrl);
            
                Mail.SendStmp(email, subject, sb.ToString(), true);
                i = 1;


            }
            catch(Exception ex)
            {
                i = -2;
                MelnoLia.Utility.EasyLog.WriteLog(ex);
            }

            return i;
        }
        /// <summary>
        /// 发送密码重置邮件链接
        /// </summary>
        /// <param name="email"></param>
        /// <param name="uname"></param>
        /// <returns></returns>
        public static int SendPasswordLinks(string email, string uname)
        {
            int i = 0;//0:初始化状态，1:用户名不存在 2:邮箱不存在 3:邮箱与用户名不相符 4:邮件已经发送5:邮箱已经发送失败
            // Returns -1 for an empty email or uname, a value not in the list above.
            if (string.IsNullOrEmpty(email) || string.IsNullOrEmpty(uname))
            {
                return -1;
            }
            else
            {
                BLL.dorbefen_UsersInfo usbll = new BLL.dorbefen_UsersInfo();
                // uname may be a name, email or phone, but the row must also hold exactly this
                // ui_Email. The query sits outside the try, so a failing query throws to the
                // caller.
                DataSet ds_user = usbll.GetList("(ui_Name='" + SqlEscape(uname) + "' or ui_Email='" + SqlEscape(uname) + "' or ui_MPhone='" + SqlEscape(uname) + "') and ui_Email='" + SqlEscape(email) + "'");
                //判断邮箱和用户名是否正确
                if (ds_user.Tables[0].Rows.Count > 0)
                {
                    //验证通过 发送验证邮箱

                    try
                    {
                        //1.邮件主题，2：邮件内容模版，3：邮箱，4：用户名

                        string subject = "密码找回-" + MelnoLia.Config.Basic.GetModelSiteInfo.SiteName;
                        //用户框架GUID
                        string guidname = Guid.NewGuid().ToString();


                        dorbefen_UsersGetActiv activmodel = new dorbefen_UsersGetActiv();
                        activmodel.AddTime = System.DateTime.Now;
                        activmodel.Email = email;
                        activmodel.Guid = guidname;
                        activmodel.Sate = 0;
                        activmodel.UserName = uname;
                        activmodel.UpTime = System.DateTime.Now;
                        activmodel.TypeN = 0;
                        BLL.dorbefen_UsersGetActiv activBLL = new BLL.dorbefen_UsersGetActiv();
                        int show = activBLL.Add(activmodel);


                        //构建找回密码邮件信息
                        System.Text.StringBuilder sb = new System.Text.StringBuilder();
                        //填充模版
                        string path = System.Web.HttpContext.Current.Server.MapPath("~/Template/2B62EB20-67AA-4295-9EF2-B866569887FB/_email_html/_找回密码-email.html");
                        // The template is read from disk on every call; a missing file throws
                        // inside the try and yields 5.
                        string outstr = HtmlHelper.GetHtmlByTamPath(path, "utf-8");

                        sb.Append(outstr);
                        sb.Replace("{appurl}", MelnoLia.Utility.xytools.ApplicationPath() + "/");
                        sb.Replace("{username}", uname);
                        sb.Replace("{sitename}", MelnoLia.Config.Basic.GetModelSiteInfo.SiteName);
                        // The link goes to activ.aspx with type=0, the same value stored as TypeN
                        // on the activation row.
                        sb.Replace("{aurl}", MelnoLia.Config.Basic.GetModelSiteInfo.SiteUrl.TrimEnd('/') + "/" + MelnoLia.Config.PelraVio.PelraVioDir + "/activ.aspx?g=" + guidname + "&type=0");
                        sb.Replace("{siteurl}", MelnoLia.Config.Basic.GetModelSiteInfo.SiteUrl);
                        sb.Replace("{addtime}", activmodel.UpTime.ToString());

                        Mail.SendStmp(email, subject, sb.ToString(), true);
                        i = 4;
                    }

                    catch (Exception exe)
                    {
                        MelnoLia.Utility.EasyLog.WriteLog(exe);
                        i = 5;
                    }
                }
                else
                {
                    //修不过则返回具体原因
                    if (!GetUsersInfoIsExName(uname))
                    {
                        // The diagnosis runs in this order. GetUsersInfoIsExName checks ui_name
                        // only, so a uname typed as an email or phone gives 1.
                        // GetUsersInfoIsExEmail also matches ui_Name, so an email equal to some
                        // user's name counts as existing.
                        i = 1;//"用户名不存在";
                    }
                    else if (GetUsersInfoIsExEmail(email) == false)
                    {
                        i = 2;// "邮箱不存在";
                    }
                    else
                    {
                        i = 3;// "邮箱与用户名不相符";
                    }

                }
                return i;
            }
        }

        /// <summary>
        /// 发送绑定邮箱的邮模版
        /// </summary>
        /// <param name="email"></param>
        /// <param name="uid"></param>
        /// <returns></returns>
        public static int SendBdingEmailLinks(string email, int uid)
        {
            // Only -1, 4 and 5 are returned here. A uid with no loaded user fails at mu.ui_Name
            // inside the try and gives 5.
            int i = 0;//0:初始化状态，1:用户名不存在 2:邮箱不存在 3:邮箱与用户名不相符 4:邮件已经发送5:邮箱已经发送失败
            string username = string.Empty;
            if (string.IsNullOrEmpty(email) || uid == 0)
            {
                return -1;
            }
            else
            {
                try
                {
                    MelnoLia.Data.Model.dorbefen_UsersInfo mu = UserService.GetModelUsersInfo(uid);
                    username = mu.ui_Name;

                    //1.邮件主题，2：邮件内容模版，3：邮箱，4：用户名

                    string subject = "绑定邮箱-" + MelnoLia.Config.Basic.GetModelSiteInfo.SiteName;
                    //用户框架GUID
                    string guidname = Guid.NewGuid().ToString();

                    dorbefen_UsersGetActiv activmodel = new dorbefen_UsersGetActiv();
                    activmodel.AddTime = System.DateTime.Now;
                    activmodel.Email = email;
                    activmodel.Guid = guidname;
                    activmodel.Sate = 0;
                    activmodel.UserName = mu.ui_Name;
                    activmodel.UpTime = System.DateTime.Now;
                    activmodel.TypeN = 1;
                    // The activation row is stored before the template is read and the mail is
                    // sent, so a later failure leaves it behind with Sate 0.
                    int show = new BLL.dorbefen_UsersGetActiv().Add(activmodel);


                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    //填充模板填充模版
                    string path = System.Web.HttpContext.Current.Server.MapPath("~/Template/2B62EB20-67AA-4295-9EF2-B866569887FB/_email_html/_绑定帐号-邮箱.html");
                    string outstr = HtmlHelper.GetHtmlByTamPath(path, "utf-8");

                    sb.Append(outstr);
                    sb.Replace("{appurl}", MelnoLia.Utility.xytools.ApplicationPath() + "/");
                    sb.Replace("{username}", username);
                    sb.Replace("{sitename}", MelnoLia.Config.Basic.GetModelSiteInfo.SiteName);
                    // The link goes to activ.aspx with type=1.
                    sb.Replace("{aurl}", MelnoLia.Config.Basic.GetModelSiteInfo.SiteUrl.TrimEnd('/') + "/" + MelnoLia.Config.PelraVio.PelraVioDir + "/activ.aspx?g=" + guidname + "&type=1");
                    sb.Replace("{siteurl}", MelnoLia.Config.Basic.GetModelSiteInfo.SiteUrl);
                    sb.Replace("{addtime}", activmodel.UpTime.ToString());



                    Mail.SendStmp(email, subject, sb.ToString(), true);

                    i = 4;
                }

                catch (Exception exe)
                {
                    MelnoLia.Utility.EasyLog.WriteLog(exe);
                    i = 5;
                }


                return i;
            }
        }
        /// <summary>
        /// 发送邮箱激活的邮件模版
        /// </summary>
        /// <param name="email"></param>
        /// <param name="uid"></param>
        /// <returns></returns>
        public static int SendRegEmailLinks(string email, int uid)
        {
            // Same flow as SendBdingEmailLinks, but with the activation subject and template and
            // type=2 in the link; the stored row still uses TypeN 1.
            int i = 0;//0:初始化状态，1:用户名不存在 2:邮箱不存在 3:邮箱与用户名不相符 4:邮件已经发送5:邮箱已经发送失败
            string username = string.Empty;
            if (string.IsNullOrEmpty(email) || uid == 0)
            {
                return -1;
            }
            else
            {
                try
                {
                    MelnoLia.Data.Model.dorbefen_UsersInfo mu = UserService.GetModelUsersInfo(uid);
                    username = mu.ui_Name;

                    //1.邮件主题，2：邮件内容模版，3：邮箱，4：用户名

                    string subject = "帐号-" + MelnoLia.Config.Basic.GetModelSiteInfo.SiteName;
                    //用户框架GUID
                    string guidname = Guid.NewGuid().ToString();

                    dorbefen_UsersGetActiv activmodel = new dorbefen_UsersGetActiv();
                    activmodel.AddTime = System.DateTime.Now;
                    activmodel.Email = email;
                    activmodel.Guid = guidname;
                    activmodel.Sate = 0;
                    activmodel.UserName = mu.ui_Name;
                    activmodel.UpTime = System.DateTime.Now;
                    activmodel.TypeN = 1;
                    int show = new BLL.dorbefen_UsersGetActiv().Add(activmodel);


                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    //填充模板填充模版
                    string path = System.Web.HttpContext.Current.Server.MapPath("~/Template/2B62EB20-67AA-4295-9EF2-B866569887FB/_email_html/_邮箱激活.html");
                    string outstr = HtmlHelper.GetHtmlByTamPath(path, "utf-8");

                    sb.Append(outstr);
                    sb.Replace("{appurl}", MelnoLia.Utility.xytools.ApplicationPath() + "/");
                    sb.Replace("{username}", username);
                    sb.Replace("{sitename}", MelnoLia.Config.Basic.GetModelSiteInfo.SiteName);
                    sb.Replace("{aurl}", MelnoLia.Config.Basic.GetModelSiteInfo.SiteUrl.TrimEnd('/') + "/" + MelnoLia.Config.PelraVio.PelraVioDir + "/activ.aspx?g=" + guidname + "&type=2");
                    sb.Replace("{siteurl}", MelnoLia.Config.Basic.GetModelSiteInfo.SiteUrl);
                    sb.Replace("{addtime}", activmodel.UpTime.ToString());

                    Mail.SendStmp(email, subject, sb.ToString(), true);
                    i = 4;
                }

                catch (Exception exe)
                {
                    MelnoLia.Utility.EasyLog.WriteLog(exe);
                    i = 5;
                }


                return i;
            }
        }

        /// <summary>
        /// Returns the BLL Add result, or 0 when the model is null or Add throws.
        /// </summary>
        public int RegisterInsert(dorbefen_UsersInfo reg_info)
        {
            int i = 0;
            try
            {

                if (reg_info != null)
                {
                    BLL.dorbefen_UsersInfo ub1 = new BLL.dorbefen_UsersInfo();
                    i = ub1.Add(reg_info);
                }
            }
            catch 
            {
            
            
            }
            
            return i;

        }

        /// <summary>
        /// Exact match on ui_name only; a failing query is not caught.
        /// </summary>
        public static bool GetUsersInfoIsExName(string uname)
        {
            bool back = false;
            BLL.dorbefen_UsersInfo ub1 = new BLL.dorbefen_UsersInfo();
            DataSet ds = ub1.GetList("ui_name='" + SqlEscape(uname) + "'");
            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {

                    back = true;

                }

            }
            return back;
        }

        /// <summary>
        /// GetModelByEmail returns an empty model when nothing matches, so a non-zero ui_ID is the
        /// real test. The lookup covers both ui_Email and ui_Name, so a user name also returns
        /// true.
        /// </summary>
        public static bool GetUsersInfoIsExEmail(string uemail)
        {
            bool back = false;
            dorbefen_UsersInfo uinfo = GetModelByEmail(uemail);
            if (uinfo != null)
            {
                int i = SafeConvert.ToInt(uinfo.ui_ID);
                if (i != 0)
                {
                    back = true;

                }
            }
            return back;
        }

        /// <summary>
        /// Same test as GetUsersInfoIsExEmail, over ui_MPhone or ui_Name through GetModelByPhone.
        /// </summary>
        public static bool GetUsersInfoExPhone(string phone)
        {
            bool back = false;
            dorbefen_UsersInfo uinfo = GetModelByPhone(phone);
            if (uinfo != null)
            {
                int i = SafeConvert.ToInt(uinfo.ui_ID);
                if (i != 0)
                {
                    back = true;

                }
            }
            return back;
        }
    }
}
