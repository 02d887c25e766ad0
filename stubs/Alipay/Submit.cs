// Stand-in for Submit, the request builder of the Alipay payment gateway's outside SDK, which
// Com.Alipay.Service (014_MelnoLiaWebManage/src/Com/Alipay) calls. A billing service is not rebuilt here:
// this plain stand-in writes the parameters into a form for the gateway, signed with the key and sign
// type of Com.Alipay.Config. The gateway can't be had, so no payment is ever made or confirmed through
// it: every order stays unpaid.
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System.Web;

namespace Com.Alipay
{
    public static class Submit
    {
        /// <summary>An HTML form that sends sParaTemp, with its sign and sign_type, to gateway by method, with one button.</summary>
        public static string BuildFormHtml(SortedDictionary<string, string> sParaTemp, string gateway, string method, string buttonValue)
        {
            // the sign: MD5 (Config.Sign_type) of the sorted "name=value" pairs joined by "&", followed by Config.Key
            List<string> pairs = new List<string>();
            foreach (KeyValuePair<string, string> p in sParaTemp)
            {
                pairs.Add(p.Key + "=" + p.Value);
            }
            byte[] hash = MD5.Create().ComputeHash(Encoding.GetEncoding(Config.Input_charset).GetBytes(string.Join("&", pairs) + Config.Key));
            StringBuilder sign = new StringBuilder();
            foreach (byte b in hash)
            {
                sign.Append(b.ToString("x2"));
            }
            SortedDictionary<string, string> para = new SortedDictionary<string, string>(sParaTemp);
            para.Add("sign", sign.ToString());
            para.Add("sign_type", Config.Sign_type);

            StringBuilder sb = new StringBuilder();
            sb.Append("<form id=\"alipaysubmit\" name=\"alipaysubmit\" action=\"" + HttpUtility.HtmlAttributeEncode(gateway)
                + "\" method=\"" + HttpUtility.HtmlAttributeEncode(method) + "\">");
            foreach (KeyValuePair<string, string> p in para)
            {
                sb.Append("<input type=\"hidden\" name=\"" + HttpUtility.HtmlAttributeEncode(p.Key)
                    + "\" value=\"" + HttpUtility.HtmlAttributeEncode(p.Value) + "\"/>");
            }
            sb.Append("<input type=\"submit\" value=\"" + HttpUtility.HtmlAttributeEncode(buttonValue) + "\"/></form>");
            return sb.ToString();
        }
    }
}
