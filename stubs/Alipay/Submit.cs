// Stand-in for Submit, the request builder of the Alipay payment gateway's outside SDK, which
// Com.Alipay.Service (014_MelnoLiaWebManage/src/Com/Alipay) calls. A billing service is not rebuilt here:
// this plain stand-in writes the parameters into a form for the gateway, unsigned, so no payment is ever
// made or confirmed through it: every order stays unpaid.
using System.Collections.Generic;
using System.Text;
using System.Web;

namespace Com.Alipay
{
    public static class Submit
    {
        /// <summary>An HTML form that sends sParaTemp to gateway by method, with one button.</summary>
        public static string BuildFormHtml(SortedDictionary<string, string> sParaTemp, string gateway, string method, string buttonValue)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<form id=\"alipaysubmit\" name=\"alipaysubmit\" action=\"" + HttpUtility.HtmlAttributeEncode(gateway)
                + "\" method=\"" + HttpUtility.HtmlAttributeEncode(method) + "\">");
            foreach (KeyValuePair<string, string> p in sParaTemp)
            {
                sb.Append("<input type=\"hidden\" name=\"" + HttpUtility.HtmlAttributeEncode(p.Key)
                    + "\" value=\"" + HttpUtility.HtmlAttributeEncode(p.Value) + "\"/>");
            }
            sb.Append("<input type=\"submit\" value=\"" + HttpUtility.HtmlAttributeEncode(buttonValue) + "\"/></form>");
            return sb.ToString();
        }
    }
}
