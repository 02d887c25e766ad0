/*
 * Stores and reads objects in the current ASP.NET session by key.
 */
using System.Web;

namespace MelnoLia.Utility.Web
{
    /// <summary>
    /// 会话(Session)中保存对象
    /// </summary>
    public static class SessionHelper
    {
        public static void AddObject(string key, object value)
        {
            // Needs a current request with session state; without one, this throws instead of
            // returning like GetObject.
            HttpContext.Current.Session[key] = value;
        }

        /// <summary>
        /// 读取会话中的对象，不存在或没有会话时为 null
        /// </summary>
        public static object GetObject(string key)
        {
            HttpContext context = HttpContext.Current;
            // Returns null outside a request, without session state, or for a missing key.
            return context == null || context.Session == null ? null : context.Session[key];
        }
    }
}
