/*
 * Reads template files through IO.MapPath and pulls image addresses out of HTML markup with a
 * regular expression; the two methods keep no state and do not depend on each other.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace MelnoLia.Utility
{
    /// <summary>
    /// HTML 文件与内容处理
    /// </summary>
    public static class HtmlHelper
    {
        /// <summary>
        /// 按编码读取模板文件，文件不存在时为空字符串
        /// </summary>
        public static string GetHtmlByTamPath(string path, string encoding)
        {
            // Virtual paths such as "~/tpl/a.html" become physical first, so the existence check
            // and the read look at the same disk file.
            path = IO.MapPath(path);
            if (!File.Exists(path))
            {
                return string.Empty;
            }
            return File.ReadAllText(path, Encoding.GetEncoding(encoding));
        }

        /// <summary>
        /// 内容中全部 img 标记的 src 地址，按出现顺序
        /// </summary>
        public static string[] GetHtmlImageUrlList(string html)
        {
            List<string> list = new List<string>();
            if (!string.IsNullOrEmpty(html))
            {
                // Each match fills exactly one of three groups: a double-quoted, single-quoted or
                // bare value. For example, <IMG SRC='a.png'> fills group 2 with a.png.
                Regex reg = new Regex(@"<img\b[^>]*?\bsrc\s*=\s*(?:""([^""]*)""|'([^']*)'|([^\s>]+))", RegexOptions.IgnoreCase);
                foreach (Match m in reg.Matches(html))
                {
                    // Unmatched groups have an empty Value, so joining all three gives the one
                    // captured address.
                    list.Add(m.Groups[1].Value + m.Groups[2].Value + m.Groups[3].Value);
                }
            }
            return list.ToArray();
        }
    }
}
