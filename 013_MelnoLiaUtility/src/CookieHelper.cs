/*
 * Reads, writes and expires site-wide cookies on the current ASP.NET request and response. It
 * works only while HttpContext.Current is set, that is, inside a request.
 */
using System;
using System.Web;

namespace MelnoLia.Utility
{
    /// <summary>
    /// Cookie 读写
    /// </summary>
    public class CookieHelper
    {
        public CookieHelper()
        {
        }

        /// <summary>
        /// 读取 Cookie 值，不存在时为空字符串
        /// </summary>
        public static string GetCookie(string name)
        {
            HttpCookie cookie = HttpContext.Current.Request.Cookies[name];
            // A missing cookie and a cookie without a value both read as an empty string.
            return cookie == null || cookie.Value == null ? string.Empty : cookie.Value;
        }

        /// <summary>
        /// 写入 Cookie，保存 days 天
        /// </summary>
        public static void Set(string name, string value, int days)
        {
            HttpCookie cookie = new HttpCookie(name, value);
            // A path of "/" makes the cookie visible across the whole site. Remove uses the same
            // path so that it replaces this cookie.
            cookie.Path = "/";
            cookie.Expires = DateTime.Now.AddDays(days);
            // Set replaces any cookie of the same name already queued on this response.
            HttpContext.Current.Response.Cookies.Set(cookie);
        }

        /// <summary>
        /// 删除 Cookie
        /// </summary>
        public static void Remove(string name)
        {
            HttpCookie cookie = new HttpCookie(name, string.Empty);
            cookie.Path = "/";
            // An expiry date in the past makes the browser drop the cookie.
            cookie.Expires = DateTime.Now.AddDays(-1);
            HttpContext.Current.Response.Cookies.Set(cookie);
        }
    }
}
