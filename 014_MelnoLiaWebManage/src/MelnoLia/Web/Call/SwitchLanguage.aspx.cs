/*
 * Saves the visitor's chosen language from the "type" query value in a cookie, then sends the
 * visitor on. If "from" names an address that IsLocalUrl accepts, the visitor goes there through
 * href_url. Otherwise, or when "from" is missing, the visitor is redirected to the site index.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text.RegularExpressions;
using MelnoLia.Utility;
using MelnoLia.Model.CMS;
using MelnoLia.Config;

namespace MelnoLia.Web.Call
{
    public class SwitchLanguage : System.Web.UI.Page
    {
        public string fromurl = string.Empty;
        protected void Page_Load(object sender, EventArgs e)
        {
            string type;

            if (MelnoLia.Utility.xytools.url_existNoData(new string[] { "type" }))
            {
                type = MelnoLia.Utility.xytools.url_get("type");
                

                // The value passes through StringToInt with 1 as its second argument, and the
                // cookie stores the resulting integer's text. The last argument to Set is 7.
                CookieHelper.Set("dorbefen_language_type", xytools.StringToInt(type, 1).ToString(), 7);
            }

            if (MelnoLia.Utility.xytools.url_existNoData(new string[] { "from" }))
            {
                // The regex takes everything after the first "from=" in the decoded current URL.
                // Later parameters stay in the target, so "from=/a.aspx?x=1&y=2" yields
                // "/a.aspx?x=1&y=2".
                fromurl = Regex.Match("@" + Server.UrlDecode(xyurl.GetCurrURL()), "(?<=from=).+").Value.ToString();

                if (IsLocalUrl(fromurl))
                {
                    xytools.href_url(fromurl);
                }
                else
                {
                    Response.Redirect("~/index.aspx");
                }
            }
            else
            {
                Response.Redirect("~/index.aspx");
            }

        }

        /// <summary>
        /// A null or empty string gives false. An absolute URL that does not start with "/" passes
        /// only if it is http or https and its host matches the request host, ignoring case. Any
        /// other string passes only if it does not start with "//", "/\" or "\" and has no colon.
        /// </summary>
        private bool IsLocalUrl(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                return false;
            }
            Uri uri;
            if (!url.StartsWith("/") && Uri.TryCreate(url, UriKind.Absolute, out uri))
            {
                return (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps)
                    && string.Equals(uri.Host, Request.Url.Host, StringComparison.OrdinalIgnoreCase);
            }
            return !url.StartsWith("//") && !url.StartsWith("/\\") && !url.StartsWith("\\") && url.IndexOf(':') < 0;
        }
    }
}
