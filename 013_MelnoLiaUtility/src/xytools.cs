/*
 * Static helpers for ASP.NET pages that reach the current request and response through
 * HttpContext.Current, so every member that touches them needs an active HTTP request. They read
 * query-string and form values, check that several names are present, write text or small script
 * blocks to the response, and convert strings for page building. The script-writing methods pass
 * each message and address through JsToHtml before placing it inside single quotes, so quotes,
 * backslashes, line breaks and "</" in the text are escaped first.
 */
using System;
using System.Collections.Specialized;
using System.Text.RegularExpressions;
using System.Web;

namespace MelnoLia.Utility
{
    /// <summary>
    /// 请求与输出的常用方法
    /// </summary>
    public class xytools
    {
        public xytools()
        {
        }

        /// <summary>
        /// Resolved on each access, so it always reflects the request on the current HttpContext;
        /// with no current context the property access throws.
        /// </summary>
        private static HttpRequest Request
        {
            get { return HttpContext.Current.Request; }
        }

        private static HttpResponse Response
        {
            get { return HttpContext.Current.Response; }
        }

        #region 参数读取
        /// <summary>
        /// 读取地址栏参数，不存在时为 null
        /// </summary>
        public static string url_get(string name)
        {
            // NameValueCollection gives null for an absent key and "" for a key present with no
            // value, which is how callers tell the two apart.
            return Request.QueryString[name];
        }

        /// <summary>
        /// 读取表单值，不存在时为 null
        /// </summary>
        public static string form_get(string name)
        {
            return Request.Form[name];
        }

        /// <summary>
        /// 地址栏参数是否都存在(值可以为空)
        /// </summary>
        public static bool url_exist(params string[] names)
        {
            return AllExist(Request.QueryString, names, false);
        }

        /// <summary>
        /// 地址栏参数是否都存在且都有值
        /// </summary>
        public static bool url_existNoData(params string[] names)
        {
            return AllExist(Request.QueryString, names, true);
        }

        /// <summary>
        /// 表单项是否都存在(值可以为空)
        /// </summary>
        public static bool form_exist(params string[] names)
        {
            return AllExist(Request.Form, names, false);
        }

        /// <summary>
        /// 表单项是否都存在且都有值
        /// </summary>
        public static bool form_existNoData(params string[] names)
        {
            return AllExist(Request.Form, names, true);
        }

        /// <summary>
        /// Shared by the four exist methods: it returns false at the first name whose value is
        /// missing, or is empty when noEmpty is set; an empty names list returns true.
        /// </summary>
        private static bool AllExist(NameValueCollection values, string[] names, bool noEmpty)
        {
            foreach (string name in names)
            {
                string value = values[name];
                if (value == null || (noEmpty && value.Length == 0))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 所有值都不为 null、DBNull 或空字符串
        /// </summary>
        public static bool DataIsNoNull(params object[] values)
        {
            if (values == null)
            {
                return false;
            }
            foreach (object value in values)
            {
                // ToString is used so that any value whose text is empty, not only an empty
                // string, counts as missing; a null array returns false while an empty array
                // returns true.
                if (value == null || value == DBNull.Value || value.ToString().Length == 0)
                {
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region 输出
        /// <summary>
        /// 输出文本
        /// </summary>
        public static void write(string str)
        {
            // All output helpers append here, at the current position in the response.
            Response.Write(str);
        }

        /// <summary>
        /// 弹出提示
        /// </summary>
        public static void web_alert(string msg)
        {
            // JsToHtml keeps quotes or line breaks in the message from ending the alert's string
            // literal.
            write("<script>alert('" + JsToHtml(msg) + "');</script>");
        }

        /// <summary>
        /// 弹出提示后转到指定地址
        /// </summary>
        public static void web_alert(string msg, string url)
        {
            write("<script>alert('" + JsToHtml(msg) + "');window.location.href='" + JsToHtml(url) + "';</script>");
        }

        /// <summary>
        /// 弹出提示后转到指定地址
        /// </summary>
        public static void web_alert_new_url(string msg, string url)
        {
            // Produces the same output as the two-argument web_alert.
            web_alert(msg, url);
        }

        /// <summary>
        /// 弹出提示后重新载入当前页
        /// </summary>
        public static void web_alert_new_url(string msg)
        {
            // Assigning location.href to itself reloads the current page after the alert closes.
            write("<script>alert('" + JsToHtml(msg) + "');window.location.href=window.location.href;</script>");
        }

        /// <summary>
        /// 跳转到指定地址
        /// </summary>
        public static void href_url(string url)
        {
            // Redirect with endResponse false avoids ending the response with a
            // ThreadAbortException; CompleteRequest then skips the rest of the pipeline, but code
            // after this call in the page still runs.
            Response.Redirect(url, false);
            HttpContext.Current.ApplicationInstance.CompleteRequest();
        }

        /// <summary>
        /// 在顶层窗口打开指定地址(跳出框架)
        /// </summary>
        public static void href_url_new(string url)
        {
            // window.top targets the outermost window, so the navigation leaves any frame the page
            // sits in.
            write("<script>window.top.location.href='" + JsToHtml(url) + "';</script>");
        }
        #endregion

        #region 字符串
        /// <summary>
        /// 网站虚拟根目录，不带末尾的 "/" (根目录时为空字符串)
        /// </summary>
        public static string ApplicationPath()
        {
            // ApplicationPath is "/" for a root site, which trims to "", while "/app" stays
            // "/app", so callers can prefix the result to a path starting with "/".
            return Request.ApplicationPath.TrimEnd('/');
        }

        /// <summary>
        /// 转为整数，不能转换时返回默认值
        /// </summary>
        public static int StringToInt(string str, int defaultValue)
        {
            int value;
            // Null, empty, non-numeric or out-of-range text all give defaultValue; for example,
            // "12a" returns defaultValue.
            return int.TryParse(str, out value) ? value : defaultValue;
        }

        /// <summary>
        /// 截取前 length 个字符
        /// </summary>
        public static string CutString(string str, int length)
        {
            if (str == null)
            {
                return string.Empty;
            }
            // For example, ("abcdef", 3) gives "abc"; a length not smaller than str.Length returns
            // str unchanged.
            return str.Length > length ? str.Substring(0, length) : str;
        }

        /// <summary>
        /// 去掉 HTML 标记
        /// </summary>
        public static string ClearHtml(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return string.Empty;
            }
            // Script and style blocks are removed with their content first, because the generic
            // tag pattern below would strip only the tags and leave the code text; the lazy
            // [\s\S]*? stops at the nearest closing tag.
            str = Regex.Replace(str, @"<script[\s\S]*?</script>|<style[\s\S]*?</style>", string.Empty, RegexOptions.IgnoreCase);
            str = Regex.Replace(str, @"<[^>]*>", string.Empty);
            // Only &nbsp; is decoded; other entities stay as written.
            return str.Replace("&nbsp;", " ");
        }

        /// <summary>
        /// 转为可放入 JavaScript 单/双引号字符串的文本
        /// </summary>
        public static string JsToHtml(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return string.Empty;
            }
            // The backslash is doubled first so the backslashes added by the later replacements
            // are not doubled again, and "</" becomes "<\/" so a "</script>" in the text can't
            // close the enclosing script element; for example, it's becomes it\'s.
            return str.Replace("\\", "\\\\").Replace("'", "\\'").Replace("\"", "\\\"")
                .Replace("\r", "\\r").Replace("\n", "\\n").Replace("</", "<\\/");
        }

        /// <summary>
        /// 去掉首尾空白，null 为空字符串
        /// </summary>
        public static string Trim(string str)
        {
            return str == null ? string.Empty : str.Trim();
        }

        /// <summary>
        /// 客户端IP
        /// </summary>
        public static string GetIp
        {
            get
            {
                string ip = Request.ServerVariables["HTTP_X_FORWARDED_FOR"];
                if (string.IsNullOrEmpty(ip))
                {
                    ip = Request.UserHostAddress;
                }
                else
                {
                    ip = ip.Split(',')[0].Trim();
                }
                return ip ?? string.Empty;
            }
        }

        /// <summary>
        /// 隐藏IP最后一段，如 "192.168.1.*"
        /// </summary>
        public static string GetIpEncrypt(string ip)
        {
            if (string.IsNullOrEmpty(ip))
            {
                return string.Empty;
            }
            int index = ip.LastIndexOf('.');
            return index < 0 ? ip : ip.Substring(0, index) + ".*";
        }
        #endregion
    }
}
