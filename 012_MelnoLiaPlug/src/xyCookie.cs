/*
 * Exposes CookieHelper as xyCookie in MelnoLia.Plug, adding no members.
 */
namespace MelnoLia.Plug
{
    /// <summary>
    /// Cookie操作类
    /// </summary>
    public class xyCookie:MelnoLia.Utility.CookieHelper
    {
        public xyCookie()
        {
        }
    }

}
