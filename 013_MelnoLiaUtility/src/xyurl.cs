/*
 * Builds address strings from the current request: the full URL, a query string prepared for
 * paging with a $page$ placeholder that the pager replaces, and the registrable domain of a host
 * name.
 */
using System;
using System.Collections.Specialized;
using System.Text;
using System.Web;

namespace MelnoLia.Utility
{
    /// <summary>
    /// 地址处理
    /// </summary>
    public class xyurl
    {
        public xyurl()
        {
        }

        /// <summary>
        /// 当前请求的完整地址
        /// </summary>
        public static string GetCurrURL()
        {
            return HttpContext.Current.Request.Url.ToString();
        }

        /// <summary>
        /// 当前地址栏参数去掉 page 后，加上 "page=$page$" (分页标签把 $page$ 换成页码)
        /// </summary>
        public static string GetQueryRemovePage()
        {
            return GetQueryRemovePage(HttpContext.Current.Request.QueryString);
        }

        /// <summary>
        /// 参数去掉 page 后，加上 "page=$page$"，如 "cid=3&amp;page=$page$"
        /// </summary>
        public static string GetQueryRemovePage(NameValueCollection query)
        {
            // Every key except page (any case) and the null key (a value given without a name) is
            // URL-encoded with its value and joined by '&'; for a repeated key, query[key] gives
            // its values joined by commas. For example, ?cid=3&Page=2 gives "cid=3&page=$page$".
            StringBuilder sb = new StringBuilder();
            foreach (string key in query.AllKeys)
            {
                if (key == null || key.ToLower() == "page")
                {
                    continue;
                }
                sb.Append(HttpUtility.UrlEncode(key)).Append('=').Append(HttpUtility.UrlEncode(query[key])).Append('&');
            }
            return sb.Append("page=$page$").ToString();
        }

        /// <summary>
        /// 主机名的顶级域名，如 "bbs.example.com" 为 "example.com"，"www.example.com.cn" 为 "example.com.cn"
        /// </summary>
        public static string GetTopLevelDomain(string host)
        {
            string[] parts = (host ?? string.Empty).Split('.');
            // Normally the last two labels are kept. When the last label has two letters and the
            // one before it is a common second-level label such as com or co, three are kept, so
            // "a.b.co.uk" gives "b.co.uk". A host with no more labels than are kept is returned
            // unchanged, and null stays null.
            int count = 2;
            if (parts.Length > 2 && parts[parts.Length - 1].Length == 2
                && Array.IndexOf(new string[] { "com", "net", "org", "gov", "edu", "ac", "co" }, parts[parts.Length - 2]) >= 0)
            {
                count = 3;
            }
            if (parts.Length <= count)
            {
                return host;
            }
            return string.Join(".", parts, parts.Length - count, count);
        }
    }
}
