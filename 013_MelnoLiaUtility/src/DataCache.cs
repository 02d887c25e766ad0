/*
 * Wraps the ASP.NET application cache, which is shared by all requests in the process.
 */
using System;
using System.Web;

namespace MelnoLia.Utility
{
    /// <summary>
    /// 应用程序缓存 (ASP.NET Cache)
    /// </summary>
    public static class DataCache
    {
        /// <summary>
        /// 读取缓存，不存在或已过期时为 null
        /// </summary>
        public static object GetCache(string CacheKey)
        {
            // A key that was never stored, or that was evicted, returns null.
            return HttpRuntime.Cache[CacheKey];
        }

        /// <summary>
        /// 写入缓存
        /// </summary>
        public static void SetCache(string CacheKey, object objObject, DateTime absoluteExpiration, TimeSpan slidingExpiration)
        {
            // Insert replaces an existing entry under the same key. ASP.NET rejects an absolute
            // and a sliding expiration together, so one of them must be Cache.NoAbsoluteExpiration
            // or Cache.NoSlidingExpiration.
            HttpRuntime.Cache.Insert(CacheKey, objObject, null, absoluteExpiration, slidingExpiration);
        }
    }
}
