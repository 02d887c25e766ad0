/*
 * Checks a user name and password against stored user rows and, on a match, writes one cookie with
 * the DES-encrypted user id and one with the plain name. GetCliCookie reads the id cookie back and
 * decrypts it with the same key, so it only returns an id after LoginValidation has set that
 * cookie.
 */
using System;
using System.Data;
using MelnoLia.Utility;
using UsersCenter.Model;


namespace UsersCenter.BLL
{
    /// <summary>
    /// 逻辑类Login 的摘要说明。
    /// </summary>
    public class Login
    {
        /// <summary>
        /// 登录验证
        /// </summary>
        /// <param name="cookie_day">cookie驻留客户端天数</param>
        public bool LoginValidation(string UsersName, string UsersPassword,int cookie_day)
        {
            bool _flag = false;
            dorbefen_UsersInfo user = new dorbefen_UsersInfo();
            // Single quotes are doubled inside the SQL literals, so a name like O'Neil becomes
            // O''Neil, and a null name or password becomes an empty string.
            DataSet ds = user.GetList(string.Format("ui_name='{0}' and ui_password='{1}'", (UsersName ?? "").Replace("'", "''"), (UsersPassword ?? "").Replace("'", "''")));
            if (ds.Tables.Count > 0 && ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // The result is true once any row matches, even when the null check below
                    // skips writing the cookies.
                    _flag = true;
                    if (xytools.DataIsNoNull(new object[] { ds.Tables[0].Rows[0]["ui_id"], ds.Tables[0].Rows[0]["ui_name"], ds.Tables[0].Rows[0]["ui_password"] }))
                    {
                        // The id is encrypted with SafetyKey, so GetCliCookie must decrypt with
                        // that same key.
                        CookieHelper.Set("dorbefen_cookie_uc_uid", DESEncrypt.Encrypt(ds.Tables[0].Rows[0]["ui_id"].ToString(), MelnoLia.Config.Basic.SafetyKey),cookie_day);
                        CookieHelper.Set("dorbefen_cookie_uc_uname", ds.Tables[0].Rows[0]["ui_name"].ToString(), cookie_day);
                    }
                }
            }
            return _flag;//返回一个值
        }

        public int GetCliCookie()
        {
            string _uid = DESEncrypt.Decrypt(CookieHelper.GetCookie("dorbefen_cookie_uc_uid"), MelnoLia.Config.Basic.SafetyKey);
            // No cookie, or an empty decrypted value, gives 0 instead of an id.
            if (_uid != null && _uid != "")
            {
                // Convert.ToInt32 throws a FormatException if the decrypted text is not a number.
                return System.Convert.ToInt32(_uid.ToString());
            }
            else
            {
                return 0;

            }
        }
    }
}
