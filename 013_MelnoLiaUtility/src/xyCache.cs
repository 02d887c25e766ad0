/*
 * Stores one DataTable under a fixed key. Reads and writes go through DataCache with an absolute
 * expiry, while Clear removes the key from the ASP.NET runtime cache directly. An instance holds
 * only the key and a minute count.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Caching;

namespace MelnoLia.Utility
{
    /// <summary>
    /// 按键名缓存一个 DataTable
    /// </summary>
    public class xyCache
    {
        private string _key;
        /// <summary>
        /// The 20-minute default is read on each SetCache call, so changing ExpireTime affects only
        /// later writes.
        /// </summary>
        private int _expireTime = 20;

        public xyCache(string key)
        {
            _key = key;
        }

        /// <summary>
        /// 缓存分钟数
        /// </summary>
        public int ExpireTime
        {
            get { return _expireTime; }
            set { _expireTime = value; }
        }

        /// <summary>
        /// 读取缓存，不存在时为 null
        /// </summary>
        public DataTable GetCache()
        {
            // The as cast gives null both when nothing is stored and when the key holds something
            // other than a DataTable.
            return DataCache.GetCache(_key) as DataTable;
        }

        /// <summary>
        /// 写入缓存，ExpireTime 分钟后过期
        /// </summary>
        public void SetCache(DataTable dt)
        {
            // Expiry is absolute: with the default, an entry written now lasts 20 minutes however
            // often it is read, because sliding expiration is off.
            DataCache.SetCache(_key, dt, DateTime.Now.AddMinutes(_expireTime), Cache.NoSlidingExpiration);
        }

        /// <summary>
        /// 清除缓存
        /// </summary>
        public void Clear()
        {
            // Removing a key that is not cached does nothing.
            HttpRuntime.Cache.Remove(_key);
        }
    }
}
