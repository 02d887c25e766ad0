/*
 * Checks a user name and password against the user table. On a match it stores the user id
 * (DES-encrypted) and the name in cookies and records the user's state for the current thread.
 * When the forum setting is "1", it also logs the user into the forum. GetCliCookie later reads
 * the encrypted id cookie back.
 */
using System;
using System.Data;
using MelnoLia.Utility;
using MelnoLia.Config;
using MelnoLia.Model.CMS;

using Discuz.Toolkit;
using PelraVio.Discuz;


namespace PelraVio.BLL
{
    public class Login
    {
        /// <summary>
        /// ThreadStatic gives each thread its own copy, so State reflects only logins made on the
        /// current thread.
        /// </summary>
        [ThreadStatic]
        private static int _state;
        public static MelnoLia.Data.Build.DiscuzApiData dad = MelnoLia.Config.DiscuzApiData.GetData();

        public static int State
        {
            get
            {
                return _state;
            }
            set
            {
                _state = value;
            }
        }



        public static bool LoginValidation(string UsersName, string UsersPassword, int cookie_day)
        {
            bool reboo = false;
            dorbefen_UsersInfo bll = new dorbefen_UsersInfo();
            // Quotes are doubled, so O'Neil becomes O''Neil inside the SQL literal, and null
            // inputs become empty strings.
            DataSet ds = bll.GetList(string.Format("ui_name='{0}' and ui_password='{1}'", (UsersName ?? string.Empty).Replace("'", "''"), (UsersPassword ?? string.Empty).Replace("'", "''")));

            if (ds.Tables.Count != 0 && ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // The result is true for any matching row, even if the cookie steps below are
                    // skipped because a field is null.
                    reboo = true;
                    if (xytools.DataIsNoNull(ds.Tables[0].Rows[0]["ui_id"], ds.Tables[0].Rows[0]["ui_name"], ds.Tables[0].Rows[0]["ui_password"]))
                    {
                        string cookie_uc_uid = ds.Tables[0].Rows[0]["ui_id"].ToString();
                        CookieHelper.Set("dorbefen_cookie_uc_uid", DESEncrypt.Encrypt(cookie_uc_uid, Basic.SafetyKey), cookie_day);
                        CookieHelper.Set("dorbefen_cookie_uc_uname", ds.Tables[0].Rows[0]["ui_name"].ToString(), cookie_day);
                        // ui_state must hold integer text; otherwise int.Parse throws out of this
                        // method.
                        _state = int.Parse(ds.Tables[0].Rows[0]["ui_state"].ToString());
                        try
                        {
                            if (dad.IsUse == "1")
                            {
                                DiscuzSession ssi = DiscuzSessionHelper.GetSession();
                                int uid = ssi.GetUserID(UsersName);
                                if (uid != 0)
                                {
                                    System.Uri result;
                                    result = new System.Uri(dad.BbsUrl);
                                    // The forum login uses the top-level domain of the configured
                                    // forum URL's host.
                                    ssi.Login(uid, UsersPassword, false, 100, xyurl.GetTopLevelDomain(result.Host));
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
            return reboo;
        }

        public int GetCliCookie()
        {
            int code = 0;
            try
            {
                string str = string.Empty;
                // Any decrypt or conversion failure leaves code at 0, so callers get 0 when there
                // is no usable id.
                str = DESEncrypt.Decrypt(CookieHelper.GetCookie("dorbefen_cookie_uc_uid"), Basic.SafetyKey);
                if (!string.IsNullOrEmpty(str))
                {
                    code = Convert.ToInt32(str.ToString());
                }
            }
            catch
            {
            }
            return code;
        }
    }
}
