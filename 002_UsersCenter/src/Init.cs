/*
 * Decides when it is constructed whether the current request carries a logged-in user and, if so,
 * loads that user's record. The constructor checks the dorbefen_cookie_uc_uid cookie, then asks
 * BLL.Login for the uid and BLL.dorbefen_UsersInfo for the cached model. It stores the results in
 * the IsLogin and UsersInfo properties. GetTemPathBy separately chooses which template file
 * answers a member's request, preferring a per-user copy over the default.
 */
using System;
using MelnoLia.Utility;

namespace UsersCenter
{
  public class Init
    {
        private bool _islogin;
        public bool IsLogin
        {
            set { _islogin = value; }
            get { return _islogin; }
        }

        private UsersCenter.Model.dorbefen_UsersInfo _usersinfo;
        public UsersCenter.Model.dorbefen_UsersInfo UsersInfo
        {
            set { _usersinfo = value; }
            get { return _usersinfo; }
        }


        #region 构造函数

public Init() {
            // UsersInfo is filled only when the cookie check passes and otherwise stays null, so
            // callers should test IsLogin before reading it.
            _islogin = IsLoginCorrectly();

            if (_islogin) {
                _usersinfo = GetModelUsersInfo(GetUidToCookie());
            }
        }
        #endregion

        #region 验证是否登陆正确
        /// <summary>
        ///  验证是否登陆正确
        /// </summary>
        public bool IsLoginCorrectly()
        {
            string cookie = CookieHelper.GetCookie("dorbefen_cookie_uc_uid");
            bool _flag = false;
            // Only the presence of a non-empty cookie value is checked; its content is not
            // examined here.
            if (cookie != null && cookie != "")
            {
                _flag = true;
            }

            return _flag;
        }

        #endregion

        #region 获取要登录用户UID
/// <summary>
///  获取要登录用户UID
/// </summary>
public int GetUidToCookie() {
            UsersCenter.BLL.Login login = new UsersCenter.BLL.Login();
            return login.GetCliCookie();
        }
        #endregion

        #region // 获取登录用户信息

        /// <summary>
        ///  获取登录用户信息
        /// </summary>
        public UsersCenter.Model.dorbefen_UsersInfo GetModelUsersInfo(int uid)
        {
            UsersCenter.BLL.dorbefen_UsersInfo _bllusersinfo = new UsersCenter.BLL.dorbefen_UsersInfo();
            if (_bllusersinfo != null)
            {
                return _bllusersinfo.GetModelByCache(uid);
            }
            return null;
        }

        #endregion

        #region // 会员根据自己ID读取模板


        public string GetTemPathBy(int uid, string RequestPath)
        {
            string _flag = string.Empty;
            // A uid of 0 skips the lookup and returns the empty string.
            if (!uid.Equals(0))
            {

                UsersCenter.UI.PageLoad load = new UsersCenter.UI.PageLoad();
                string UsersCenterDir = MelnoLia.Config.UsersCenter.UsersCenterDir;
                string UsersCenterTem = MelnoLia.Config.UsersCenter.UsersCenterTem;
                string UserID = load.GetTemAsUserid(uid);
                string RequestStr = load.ProurlLookTem(RequestPath);
                string UsersCenterTemDefault = MelnoLia.Config.UsersCenter.UsersCenterTemDefault;

                // Both candidate paths share one layout. For example, directory uc, template
                // folder tem, user folder 5 and request file index.html give
                // ~/uc/tem/5/index.html, and the second path uses the default folder name in place
                // of 5.
                string _paths = string.Format("~/{0}/{1}/{2}/{3}", UsersCenterDir, UsersCenterTem, UserID, RequestStr);
                string _paths1 = string.Format("~/{0}/{1}/{2}/{3}", UsersCenterDir, UsersCenterTem, UsersCenterTemDefault, RequestStr);
                // The user's own copy takes precedence; when neither file exists, the empty string
                // is returned and the caller has to handle it.
                if (IO.FileIsExists(_paths))
                {
                    _flag = _paths;
                }

                else if (IO.FileIsExists(_paths1))
                {
                    _flag = _paths1;
                }



            }
            return _flag;
        }

        #endregion
    }
}
