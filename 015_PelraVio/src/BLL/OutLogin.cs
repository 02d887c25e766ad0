/*
 * Logs a member out when the client cookie check returns nonzero: it removes two site cookies and,
 * when the forum config flag IsUse is "1", ends the forum session for the top-level domain of
 * BbsUrl. The config in dad loads once in the static constructor and serves every later call.
 */
using System;
using System.Collections.Generic;
using Discuz.Toolkit;
using MelnoLia.Utility;
using MelnoLia.Model.CMS;
using MelnoLia.Config;
namespace PelraVio.BLL
{
    /// <summary>
    /// 封装会员退出登录时的涉及方法。
    /// </summary>
  public static class OutLogin
    {
      //站点基础数据
      public static MelnoLia.Data.Build.DiscuzApiData dad;
       /// <summary>
        ///静态构造函数
        /// </summary>
      static OutLogin()
        {
            dad = MelnoLia.Config.DiscuzApiData.GetData();
        }
    
         /// <summary>
        /// 退出
        /// </summary>
        public static void ExitAll()
        {
            if (new Login().GetCliCookie() != 0)
            {
                // Cookies go first, so a failure in the forum step, caught and discarded below,
                // still clears them.
                CookieHelper.Remove("dorbefen_cookie_uc_uname");
                CookieHelper.Remove("dorbefen_cookie_uc_uid");
                try
                {
                    if (dad.IsUse == "1")
                    {
                        DiscuzSession session = PelraVio.Discuz.DiscuzSessionHelper.GetSession();

                        Uri uri = new Uri(dad.BbsUrl);
                        string domain = xyurl.GetTopLevelDomain(uri.Host);
                        session.Logout(domain);
                        session.session_info = null;
                    }
                }
                catch
                {

                }
            }
        }
      
    }
}
