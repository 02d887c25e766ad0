/*
 * Checks strings against email and phone patterns and rewrites a separated list so that every item
 * is a long integer. Null or empty input counts as invalid, or gives an empty result.
 */
using System.Text;
using System.Text.RegularExpressions;

namespace MelnoLia.Utility
{
    /// <summary>
    /// 输入验证
    /// </summary>
    public static class PageValidate
    {
        /// <summary>
        /// 是否为电子邮件地址
        /// </summary>
        public static bool IsEmail(string str)
        {
            return !string.IsNullOrEmpty(str) && Regex.IsMatch(str, @"^[\w.+-]+@[\w-]+(\.[\w-]+)+$");
        }

        /// <summary>
        /// 是否为手机号(11 位，1 开头)或固定电话(可带区号，如 010-12345678)
        /// </summary>
        public static bool IsTelPhone(string str)
        {
            // A mobile number is 1 followed by ten digits. A landline has an optional area code of
            // 0 plus 2–3 digits and an optional dash, then 7–8 digits, as in "010-12345678" or
            // "12345678".
            return !string.IsNullOrEmpty(str) && Regex.IsMatch(str, @"^(1\d{10}|(0\d{2,3}-?)?\d{7,8})$");
        }

        /// <summary>
        /// 把以 separator 分隔的列表中的每一项转为长整数，不能转换的项换成 defaultValue
        /// </summary>
        public static string SafeLongFilter(string list, long defaultValue, char separator)
        {
            if (string.IsNullOrEmpty(list))
            {
                return string.Empty;
            }
            StringBuilder sb = new StringBuilder();
            // Empty items from doubled separators also become defaultValue: "1,,x,3" with default
            // 0 gives "1,0,0,3".
            foreach (string item in list.Split(separator))
            {
                long value;
                if (!long.TryParse(item.Trim(), out value))
                {
                    value = defaultValue;
                }
                // The separator goes only between items, never at the start or end.
                if (sb.Length > 0)
                {
                    sb.Append(separator);
                }
                sb.Append(value);
            }
            return sb.ToString();
        }
    }
}
