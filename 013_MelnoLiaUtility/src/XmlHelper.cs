/*
 * Reads values from XML files given by virtual or physical path. One overload returns a node's
 * text or attribute, and the other tests whether any selected node matches a value. Both load the
 * whole file through Load on every call and turn any exception into an empty or false result.
 */
using System;
using System.Xml;

namespace MelnoLia.Utility
{
    /// <summary>
    /// 读取 XML 配置文件
    /// </summary>
    public static class XmlHelper
    {
        /// <summary>
        /// 读取 node 节点的 attribute 属性值(attribute 为空时读取节点文本)；文件、节点或属性不存在时为空字符串
        /// </summary>
        public static string Read(string path, string node, string attribute)
        {
            try
            {
                // node is an XPath expression, and only its first match is used.
                XmlNode xn = Load(path).SelectSingleNode(node);
                if (xn == null)
                {
                    return string.Empty;
                }
                if (string.IsNullOrEmpty(attribute))
                {
                    // InnerText joins the text of all descendant nodes.
                    return xn.InnerText;
                }
                XmlAttribute xa = xn.Attributes[attribute];
                return xa == null ? string.Empty : xa.Value;
            }
            catch (Exception)
            {
                // A missing file, malformed XML or an invalid XPath all end here as an empty
                // string.
                return string.Empty;
            }
        }

        /// <summary>
        /// node 节点中是否有一项的值为 value：byText 为 true 时比较节点文本，否则比较其 name 属性
        /// (如 /plug/item 中 name="插件名" 的一项)
        /// </summary>
        public static bool Read(string path, string node, string value, bool byText)
        {
            try
            {
                // SelectNodes returns every match, and the loop stops at the first equal one.
                foreach (XmlNode xn in Load(path).SelectNodes(node))
                {
                    // A node without a name attribute gives null, which never equals a non-null
                    // value; the string comparison is ordinal and case-sensitive.
                    string current = byText ? xn.InnerText : (xn.Attributes["name"] == null ? null : xn.Attributes["name"].Value);
                    if (current == value)
                    {
                        return true;
                    }
                }
            }
            catch (Exception)
            {
            }
            return false;
        }

        private static XmlDocument Load(string path)
        {
            XmlDocument doc = new XmlDocument();
            // The path goes through IO.MapPath, so "~/config/site.xml" works both inside and
            // outside a request.
            doc.Load(IO.MapPath(path));
            return doc;
        }
    }
}
