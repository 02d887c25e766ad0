/*
 * Converts loosely typed values, such as database fields, to int, string, DateTime, decimal and
 * bool without throwing, returning a fallback instead. ToBoolen builds on ToInt, and both int
 * overloads share one implementation.
 */
using System;

namespace MelnoLia.Utility
{
    /// <summary>
    /// 不抛出异常的类型转换
    /// </summary>
    public static class SafeConvert
    {
        /// <summary>
        /// 转为整数，不能转换时为 0
        /// </summary>
        public static int ToInt(object obj)
        {
            return ToInt(obj, 0);
        }

        /// <summary>
        /// 转为整数，不能转换时为默认值
        /// </summary>
        public static int ToInt(object obj, int defaultValue)
        {
            // DBNull.Value is a singleton, so a reference comparison detects database nulls.
            if (obj == null || obj == DBNull.Value)
            {
                return defaultValue;
            }
            if (obj is int)
            {
                return (int)obj;
            }
            int value;
            // The trimmed text is parsed first, so " 42 " gives 42 while "3.7" fails here.
            if (int.TryParse(obj.ToString().Trim(), out value))
            {
                return value;
            }
            // Non-string convertibles, such as the double 3.7, fall through to Convert.ToInt32,
            // which rounds to 4. An overflow or failed conversion is swallowed and ends in
            // defaultValue. Strings are skipped because their parse has already failed.
            if (obj is IConvertible && !(obj is string))
            {
                try
                {
                    return Convert.ToInt32(obj);
                }
                catch (Exception)
                {
                }
            }
            return defaultValue;
        }

        /// <summary>
        /// 转为字符串，null 与 DBNull 为空字符串
        /// </summary>
        public static string ToString(object obj)
        {
            if (obj == null || obj == DBNull.Value)
            {
                return string.Empty;
            }
            // Any other value uses its own ToString.
            return obj.ToString();
        }

        /// <summary>
        /// 转为时间，不能转换时为当前时间
        /// </summary>
        public static DateTime ToDateTime(object obj)
        {
            if (obj is DateTime)
            {
                return (DateTime)obj;
            }
            DateTime value;
            // DBNull passes the null check, but its empty text does not parse. Unparsable input
            // therefore returns the current time.
            if (obj != null && DateTime.TryParse(obj.ToString(), out value))
            {
                return value;
            }
            return DateTime.Now;
        }

        /// <summary>
        /// 转为数值，不能转换时为 0
        /// </summary>
        public static decimal ToDecimal(object obj)
        {
            decimal value;
            // The trimmed text is parsed with the current culture; DBNull gives empty text and so
            // 0.
            if (obj != null && decimal.TryParse(obj.ToString().Trim(), out value))
            {
                return value;
            }
            return 0;
        }

        /// <summary>
        /// 转为布尔值: "true"/"false"，或非 0 的整数为 true
        /// </summary>
        public static bool ToBoolen(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            string str = obj.ToString().Trim();
            bool value;
            // bool.TryParse accepts "true" or "false" in any case. Other text goes through ToInt,
            // so "2" is true, "0" is false, and "yes" is false because it falls back to 0.
            if (bool.TryParse(str, out value))
            {
                return value;
            }
            return ToInt(str) != 0;
        }
    }
}
