/*
 * Checks every query-string, form and cookie value of the current request against one combined
 * pattern. On the first match it replaces the response with an alert script and ends the request.
 * Procress needs HttpContext.Current to be set, and each collection check stops at its first
 * matching value.
 */
using System.Collections.Specialized;
using System.Text.RegularExpressions;
using System.Web;

namespace MelnoLia.Utility.Safety
{
    /// <summary>
    /// 请求过滤：地址栏参数、表单和 Cookie 中含有 SQL 注入或脚本注入特征时，终止请求并给出提示
    /// </summary>
    public static class Safe360
    {
        /// <summary>
        /// There are three kinds of alternative: script tags and event attributes, SQL keyword
        /// pairs, and a quote followed by or/and, a semicolon or a comment marker. Ordinary text
        /// can match too: "please select a size from the list" fits select...from.
        /// </summary>
        private static readonly Regex Attack = new Regex(
            @"<\s*(script|iframe|object|embed)\b|javascript\s*:|\bon(error|load|mouseover|click)\s*=|"
            + @"\b(union\b[\s\S]*\bselect|select\b[\s\S]*\bfrom|insert\s+into|delete\s+from|update\b[\s\S]*\bset|drop\s+table|truncate\s+table|exec(ute)?\s*[\s(]|xp_cmdshell|declare\s+@)|"
            + @"'\s*(or|and)\b|'\s*(;|--|/\*)",
            RegexOptions.IgnoreCase | RegexOptions.Compiled);

        public static void Procress()
        {
            HttpRequest request = HttpContext.Current.Request;
            // Evaluation short-circuits, so form and cookies are read only when the query string
            // passes.
            if (IsAttack(request.QueryString) || IsAttack(request.Form) || IsAttack(request.Cookies))
            {
                HttpResponse response = HttpContext.Current.Response;
                response.Clear();
                response.ContentType = "text/html";
                response.Write("<script>alert('提交的内容含有不允许的字符!');history.back();</script>");
                // Ends the request, so no page code runs after the alert script is written.
                response.End();
            }
        }

        private static bool IsAttack(NameValueCollection values)
        {
            // values[key] joins repeated values for a key with commas, so they are all checked
            // together.
            foreach (string key in values.AllKeys)
            {
                if (IsAttack(values[key]))
                {
                    return true;
                }
            }
            return false;
        }

        private static bool IsAttack(HttpCookieCollection cookies)
        {
            for (int i = 0; i < cookies.Count; i++)
            {
                // Only cookie values are checked, not their names; the index loop visits every
                // cookie, including repeated names.
                if (IsAttack(cookies[i].Value))
                {
                    return true;
                }
            }
            return false;
        }

        private static bool IsAttack(string value)
        {
            // Null or empty values never match.
            return !string.IsNullOrEmpty(value) && Attack.IsMatch(value);
        }
    }
}
