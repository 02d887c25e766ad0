/*
 * Reads a template file as text and pulls one attribute of a named element out of the regions
 * marked by <!--temr--> and <!--endtemr--> comments. GetTemAttributeValue chains the two steps.
 * GetHtmlByTamPath loads the file, using the encoding name from Config.Basic.Encoding unless one
 * is passed. GetStringAttributeValue then scans each marked region with an XmlReader. No state is
 * kept between calls.
 */
using System;
using System.Text;
using System.Xml;
using System.IO;

namespace MelnoLia.Parse
{
    /// <summary>
    /// 模板数据快速提取类
    /// </summary>
    public static class DistillData
    {


        #region 方法


        /// <summary>
        /// 根据模板的路径获取模板的标签对应的值
        /// </summary>
        /// <param name="tempath">模板对应的路径</param>
        /// <param name="tagname">标签的名称</param>
        /// <param name="attribute">获取标签对应的属性</param>
        /// <returns>返回获取模板对应标签的值</returns>
        public static string GetTemAttributeValue(string tempath, string tagname, string attribute)
        {
            string getresult = "";
            string gethtml = "";
            // An empty path or tag name skips the file read entirely and returns the empty string.
            if (!string.IsNullOrEmpty(tempath) && !string.IsNullOrEmpty(tagname))
            {

                gethtml = GetHtmlByTamPath(tempath);
                getresult = GetStringAttributeValue(gethtml, tagname, attribute);

            }
            return getresult;
        }

        /// <summary>
        /// 在正则标注的<!--temr-->脚本范围内读取相关标签的对应属性
        /// </summary>
        public static string GetStringAttributeValue(string xhtml, string tagname, string attribute)
        {
            string getresult = string.Empty;


            string getgta = "";
            // The lazy [\w\W]*? group matches any character including line breaks and stops at the
            // nearest end marker, so each temr block is captured separately and text outside the
            // markers is never searched.
            System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex("<!--temr-->([\\w\\W]*?)<!--endtemr-->");
            System.Text.RegularExpressions.MatchCollection mc;
            mc = r.Matches(xhtml);


            foreach (System.Text.RegularExpressions.Match m in mc)
            {
                getgta = m.Groups[1].Value;
                // Each captured block passes through ParseHTML.GetXmlSift before XmlReader parses
                // it.
                getgta = MelnoLia.Parse.ParseHTML.GetXmlSift(getgta);
                XmlReader xr = XmlReader.Create(new StringReader(getgta));


                while (xr.Read())
                {
                    if (xr.IsStartElement())
                    {

                        // Tag names compare case-insensitively. The first matching element in a
                        // block sets the result and ends that block's scan, so the last block
                        // containing the tag wins; blocks without it keep the earlier value.
                        if (xr.Name.ToLower() == tagname.ToLower())
                        {
                            // A matching element that lacks the attribute yields "" rather than
                            // null.
                            getresult = xr.GetAttribute(attribute) != null ? xr.GetAttribute(attribute) : "";
                            break;
                        }

                    }
                }


            }

            return getresult;
        }

        /// <summary>
        /// 获取一组模板对应的属性
        /// </summary>
        /// <param name="tempath">模板的物理路径</param>
        /// <param name="getpath">所取的标签和属性路径</param>
        /// <returns>返回一组对应的属性</returns>
        public static string[] GetTemAttributeValueList(string tempath, string getpath)
        {
            string[] getresult = null;



            return getresult;
        }

        #endregion

        #region XML操作方法



        /// <summary>
        /// 根据路径获取文件的内容
        /// </summary>
        /// <param name="tempath">模板对应的路径</param>
        /// <returns>返回模板对应的路径的内容</returns>
        public static string GetHtmlByTamPath(string tempath)
        {
            return GetHtmlByTamPath(tempath, MelnoLia.Config.Basic.Encoding);
        }

        /// <summary>
        /// 根据路径获取文件的内容
        /// </summary>
        /// <param name="tempath">模板对应的路径</param>
        /// <param name="getencoding">取编码模式</param>
        /// <returns>返回模板对应的路径的内容</returns>
        public static string GetHtmlByTamPath(string tempath, string getencoding)
        {
            string gethtml = string.Empty;
            if (File.Exists(tempath))
            {
                // GetEncoding takes an encoding name such as "utf-8" and throws for an unknown
                // name.
                using (StreamReader sr = new StreamReader(tempath, System.Text.Encoding.GetEncoding(getencoding)))
                {
                    gethtml = sr.ReadToEnd();
                    sr.Close();
                    sr.Dispose();
                }
            }
            else
            {
                // A missing file returns this marker text instead of throwing; it has no temr
                // markers, so GetTemAttributeValue returns "" for it.
                gethtml = "not data FUNCTION:GetHtmlByTamPath";
            }
            return gethtml;
        }


        #endregion
    }
}
