// Stand-in for Microsoft.JScript's GlobalObject, which Mono does not ship: the member the user centre
// calls, encoding text for a cookie as JavaScript's encodeURIComponent does (UTF-8, %XX, letters,
// digits and -_.!~*'() left as they are).
using System.Text;

namespace Microsoft.JScript
{
    public static class GlobalObject
    {
        public static string encodeURIComponent(object uriComponent)
        {
            StringBuilder sb = new StringBuilder();
            foreach (byte b in Encoding.UTF8.GetBytes(uriComponent == null ? "undefined" : uriComponent.ToString()))
            {
                char c = (char)b;
                if ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9') || "-_.!~*'()".IndexOf(c) >= 0)
                {
                    sb.Append(c);
                }
                else
                {
                    sb.Append('%').Append(b.ToString("X2"));
                }
            }
            return sb.ToString();
        }
    }
}
