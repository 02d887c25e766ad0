/*
 * Checks admin credentials against the admin table. On success it writes the admin's id and name
 * into cookies, sets a per-thread state and adds a login-success log row; a failed or locked login
 * adds a failure log row instead. Each query puts its values into a SQL condition string after
 * SqlEscape has doubled their single quotes. GetCliCookie reads the id back from the melnolia_aid
 * cookie with the same one-argument DESEncrypt overload that wrote it.
 */
using System;
using MelnoLia.Data.Model;
using MelnoLia.Basic.BLL;
using System.Data;
using MelnoLia.Utility;

namespace MelnoLia.Basic
{
    public static class Login
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil; null becomes an empty string, which then matches only empty column
        /// values.
        /// </summary>
        private static string SqlEscape(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns true when a row matches both name and password and its adm_Unlock converts to
        /// true. An empty name or password returns false before any query is run or log is written.
        /// </summary>
        public static bool LoginAdminValidation(string UsersName, string UsersPassword, int cookie_day)
        {
            bool b = false;
            if (string.IsNullOrEmpty(UsersName) || string.IsNullOrEmpty(UsersPassword))
            {
                return b;
            }
            else
            {
                BLL.dorbefen_AdminInfo admBLL = new BLL.dorbefen_AdminInfo();
                DataSet ds = admBLL.GetList(string.Format("adm_UName='{0}' and adm_UPassword='{1}'",SqlEscape(UsersName),SqlEscape(UsersPassword)));
                /*开始验证*/
                if (ds.Tables.Count != 0 && ds.Tables.Count > 0)
                {
                    //验证成功 (锁定的管理员 adm_Unlock=false 不能登录)
                    if (ds.Tables[0].Rows.Count > 0 && SafeConvert.ToBoolen(ds.Tables[0].Rows[0]["adm_Unlock"]))
                    {
                        // b is set before the null check, so a matching unlocked row returns true
                        // even when id, name or password is null; in that case no cookie, state or
                        // log row is written.
                        b = true;
                        bool dataisnotnull = xytools.DataIsNoNull(ds.Tables[0].Rows[0]["adm_ID"],
                            ds.Tables[0].Rows[0]["adm_UName"],
                            ds.Tables[0].Rows[0]["adm_UPassword"]);
                        if (dataisnotnull)
                        {
                            //将数据写入cookie表中
                            string dataid = ds.Tables[0].Rows[0]["adm_ID"].ToString();

                            // The encrypted id cookie is always given 7 days, while the name
                            // cookie below uses cookie_day; GetCliCookie decrypts this value with
                            // the matching one-argument overload.
                            CookieHelper.Set("melnolia_aid", DESEncrypt.Encrypt(dataid), 7);
                            CookieHelper.Set("melnolia_aname",  ds.Tables[0].Rows[0]["adm_UName"].ToString() , cookie_day);
                            // _state is per thread, so State reads 1 only on the thread that ran
                            // this login.
                            _state = 1;

                            //添加到登录日志表中
                            MelnoLia.Data.Model.dorbefen_System_Log log = new MelnoLia.Data.Model.dorbefen_System_Log();
                            log.sys_Log_Cli_Ip = System.Web.HttpContext.Current.Request.UserHostAddress.ToString();
                            log.sys_Log_Cli_Name = System.Web.HttpContext.Current.Request.UserHostName.ToString();
                            log.sys_Log_Type = 1;
                            log.sys_Log_Url = System.Web.HttpContext.Current.Request.Url.ToString();
                            log.sys_Log_Username = UsersName;
                            log.sys_Log_Logcon = "登录成功!";
                            log.sys_Log_Addtime = System.DateTime.Now;
                            new BLL.dorbefen_System_Log().Add(log);


                        }
                    }
                else
                {
                    //添加到登录日志表中
                    MelnoLia.Data.Model.dorbefen_System_Log log = new MelnoLia.Data.Model.dorbefen_System_Log();
                    // Reached when no row matches or the matched admin has adm_Unlock false; both
                    // cases write the same wrong-credentials message with sys_Log_Type 1.
                    log.sys_Log_Cli_Ip = System.Web.HttpContext.Current.Request.UserHostAddress.ToString();
                    log.sys_Log_Cli_Name = System.Web.HttpContext.Current.Request.UserHostName.ToString();
                    log.sys_Log_Type = 1;
                    log.sys_Log_Url = System.Web.HttpContext.Current.Request.Url.ToString();
                    log.sys_Log_Username = UsersName;
                    log.sys_Log_Logcon = "用户名或密码错误!";
                    log.sys_Log_Addtime = System.DateTime.Now;
                    new BLL.dorbefen_System_Log().Add(log);

                }
                }

                return b;
            }
        }

        /// <summary>
        /// Same name-and-password query as LoginAdminValidation, but with no adm_Unlock test, no
        /// cookies and no logging; it returns true as soon as one row matches.
        /// </summary>
        public static bool GetIsExitesByUserName(string UsersName, string UsersPassword)
        {
            bool b = false;
            BLL.dorbefen_AdminInfo admBLL = new BLL.dorbefen_AdminInfo();
            DataSet ds = admBLL.GetList("adm_UName='" + SqlEscape(UsersName) + "' and adm_UPassword='" + SqlEscape(UsersPassword) + "'");
      

            if (ds.Tables.Count != 0 && ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    b = true;
                    
                }
            }


            return b;
        }

        /// <summary>
        /// 登录管理员的编号：cookie melnolia_aid 用网站密钥解密；没有或无法解密时为 0
        /// </summary>
        public static int GetCliCookie()
        {
            try
            {
                return SafeConvert.ToInt(DESEncrypt.Decrypt(CookieHelper.GetCookie("melnolia_aid")));
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// ThreadStatic gives each thread its own copy; the = 0 initializer runs only once, but
        /// every other thread starts from the int default, which is also 0.
        /// </summary>
        [ThreadStatic]
        private static int _state = 0;
        public static int State
        {
            get { return Login._state; }
            set { Login._state = value; }
        }

    }
}
