/*
 * Queues an alert script, optionally followed by a redirect, to run when the page loads, passing
 * the text through xytools.JsToHtml.
 */
using System.Web.UI;

namespace MelnoLia.Utility
{
    /// <summary>
    /// 页面提示
    /// </summary>
    public static class WebHelper
    {
        /// <summary>
        /// 页面载入后弹出提示
        /// </summary>
        public static void ShowMessage(Page page, string msg)
        {
            // Both methods register under the same type and key "message", so only the first call
            // in a page request is emitted.
            page.ClientScript.RegisterStartupScript(page.GetType(), "message", "<script>alert('" + xytools.JsToHtml(msg) + "');</script>");
        }

        /// <summary>
        /// 页面载入后弹出提示，再转到指定地址
        /// </summary>
        public static void ShowMessage_Urln(Page page, string msg, string url)
        {
            // The redirect runs after the alert is dismissed, because alert blocks the script.
            page.ClientScript.RegisterStartupScript(page.GetType(), "message", "<script>alert('" + xytools.JsToHtml(msg) + "');window.location.href='" + xytools.JsToHtml(url) + "';</script>");
        }
    }
}
