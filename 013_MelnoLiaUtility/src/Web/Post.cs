/*
 * Fetches a web page by GET or form POST and returns its text, decoded with the chosen encoding.
 * The three-argument overload picks the method from whether data is present. The four-argument
 * overload resolves site-relative addresses against the current request, appends data to the
 * address for GET, and returns error-page bodies or exception messages for web and address errors.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Web;

namespace MelnoLia.Utility.Web
{
    /// <summary>
    /// 请求网页。以 "/" 开头的地址相对当前请求的网站。
    /// </summary>
    public static class Post
    {
        /// <summary>
        /// 取得网页内容：data 为空时 GET，否则把 data 作为表单 POST
        /// </summary>
        public static string GetPage(string url, string encoding, string data)
        {
            // The overloads take their arguments in different orders: here encoding comes before
            // data.
            return GetPage(url, data, encoding, string.IsNullOrEmpty(data) ? "GET" : "POST");
        }

        /// <summary>
        /// 用 method (GET/POST) 取得网页内容；GET 时 data 加在地址后。An error answer (a 404) gives its body,
        /// an address that can't be asked (empty, unreachable) the message.
        /// </summary>
        public static string GetPage(string url, string data, string encoding, string method)
        {
            // An empty encoding name means UTF-8; the same encoding encodes the posted body and
            // decodes the reply.
            Encoding enc = Encoding.GetEncoding(string.IsNullOrEmpty(encoding) ? "utf-8" : encoding);
            // Any method other than POST, in any case, is sent as GET.
            bool isPost = string.Equals(method, "POST", StringComparison.OrdinalIgnoreCase);
            if (url.StartsWith("/") && HttpContext.Current != null)
            {
                url = new Uri(HttpContext.Current.Request.Url, url).ToString();
            }
            if (!isPost && !string.IsNullOrEmpty(data))
            {
                // data is appended as given; "?" starts a query and "&" extends an existing one.
                url += (url.IndexOf('?') < 0 ? "?" : "&") + data;
            }
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = isPost ? "POST" : "GET";
                // After 15 seconds the request times out with a WebException that has no response,
                // so its message is returned.
                request.Timeout = 15000;
                if (isPost)
                {
                    byte[] body = enc.GetBytes(data ?? string.Empty);
                    request.ContentType = "application/x-www-form-urlencoded";
                    // The content length is the byte count in the chosen encoding, not the
                    // character count.
                    request.ContentLength = body.Length;
                    using (Stream stream = request.GetRequestStream())
                    {
                        stream.Write(body, 0, body.Length);
                    }
                }
                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), enc))
                {
                    return reader.ReadToEnd();
                }
            }
            catch (WebException ex) when (ex.Response != null)
            {
                // Error statuses such as 404 or 500 still carry a body, which is read and returned
                // like a successful reply.
                using (WebResponse response = ex.Response)
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), enc))
                {
                    return reader.ReadToEnd();
                }
            }
            catch (Exception ex) when (ex is WebException || ex is UriFormatException)
            {
                // Failures without a response, such as a timeout, an unresolvable host or a
                // malformed address, return the exception message; other exceptions propagate.
                return ex.Message;
            }
        }
    }
}
