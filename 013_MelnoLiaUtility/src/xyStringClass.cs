/*
 * Static string helpers: splitting on a whole-string separator, repeating a string a given number
 * of times, and an ordinal containment test that answers false instead of throwing when either
 * argument is null.
 */
using System;
using System.Text;

namespace MelnoLia.Utility
{
    /// <summary>
    /// 字符串处理
    /// </summary>
    public static class xyStringClass
    {
        /// <summary>
        /// 按字符串分隔
        /// </summary>
        public static string[] Split(string str, string separator)
        {
            // Null input becomes an empty string, so the result always has at least one element;
            // StringSplitOptions.None keeps empty pieces, so "a,,b" split on "," gives three
            // elements.
            return (str ?? string.Empty).Split(new string[] { separator }, StringSplitOptions.None);
        }

        /// <summary>
        /// 把 str 重复 num 次
        /// </summary>
        public static string StringAddByNum(string str, int num)
        {
            StringBuilder sb = new StringBuilder();
            // A zero or negative num skips the loop and yields an empty string.
            for (int i = 0; i < num; i++)
            {
                sb.Append(str);
            }
            return sb.ToString();
        }

        /// <summary>
        /// str 中是否含有 find
        /// </summary>
        public static bool StringIsExistIN(string str, string find)
        {
            if (str == null || find == null)
            {
                return false;
            }
            return str.IndexOf(find, StringComparison.Ordinal) >= 0;
        }
    }
}
