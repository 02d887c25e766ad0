/*
 * Reads and writes the build settings kept in bulid.config under the configured folder: the
 * TaskAuto flag, the output folder and the file naming pattern. The XML is accessed by position.
 * The root is taken as the document's second child, after the declaration, and its three children
 * in the order TaskAuto, Dir, Pattern, so reads and writes both rely on that layout.
 * GetBuildPattern combines that read with ReplaceBuildPattern, which swaps date characters for the
 * current time.
 */
using System;
using System.Xml;
using System.Text;
using MelnoLia.BLL;
using MelnoLia.Model.CMS.Build;
using System.IO;
using MelnoLia.Config;

namespace MelnoLia.CMS.Build
{
    public class BuildInfo
    {
        /// <summary>
        /// 配置文件存储路径
        /// </summary>
        private string ConfigPath = Config.Basic.ConfigPath;

        public BuildInfo() { }

        /// <summary>
        /// 获取生成规则字符
        /// </summary>
        /// <returns>解析后的表达式</returns>
        public string GetBuildPattern()
        {
            string pattern;
            MelnoLia.Model.CMS.Build.BuildInfo info = GetBuildInfo();
            // A missing config file gives an empty pattern rather than an error.
            pattern = info != null ? info.Pattern : string.Empty;
            ReplaceBuildPattern(ref pattern);
            return pattern;
        }
        /// <summary>
        /// 解析标签
        /// </summary>
        /// <param name="pattern"></param>
        public void ReplaceBuildPattern(ref string pattern)
        {
            // Every occurrence of 年, 月, 日, 时, 分 and 秒 is replaced by the current year (four
            // digits) or the month, day, hour, minute and second (two digits, zero-padded), so
            // month 3 becomes "03". Other text is left as it is.
            pattern = pattern.Replace("年", DateTime.Now.Year.ToString("D4"));
            pattern = pattern.Replace("月", DateTime.Now.Month.ToString("D2"));
            pattern = pattern.Replace("日", DateTime.Now.Day.ToString("D2"));
            pattern = pattern.Replace("时", DateTime.Now.Hour.ToString("D2"));
            pattern = pattern.Replace("分", DateTime.Now.Minute.ToString("D2"));
            pattern = pattern.Replace("秒", DateTime.Now.Second.ToString("D2"));
        }
        /// <summary>
        /// 获取生成配置信息
        /// </summary>
        /// <returns>值对象</returns>
        public MelnoLia.Model.CMS.Build.BuildInfo GetBuildInfo()
        {
            MelnoLia.Model.CMS.Build.BuildInfo info = new MelnoLia.Model.CMS.Build.BuildInfo();
            string filePath = ConfigPath + "\\bulid.config";
            if (File.Exists(filePath))
            {
                XmlDocument doc = new XmlDocument();
                // With no XmlResolver, no external DTD or entity is fetched while the file loads.
                doc.XmlResolver = null;
                doc.Load(filePath);
                // Index 0 is the XML declaration, so the root is at index 1; a file without a
                // declaration, or with a comment before the root, would shift this.
                XmlNode node = doc.ChildNodes[1];
                //是否计划任务生成
                info.TaskAuto = node.ChildNodes[0].InnerText.Trim();
                //生成文件夹
                info.Dir = node.ChildNodes[1].InnerText.Trim();
                //生成规则
                info.Pattern = node.ChildNodes[2].InnerText.Trim().ToString();
                return info;
            }
            else
            {
                // Callers must handle null when the file does not exist.
                return null;
            }
        }
        /// <summary>
        /// 更新生成配置信息
        /// </summary>
        /// <param name="info"></param>
        public void SetBuildInfo(MelnoLia.Model.CMS.Build.BuildInfo info)
        {
            string filePath = ConfigPath + "\\bulid.config";
            if (File.Exists(filePath))
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(filePath);
                XmlNode node = doc.ChildNodes[1];
                // An existing file is updated by position, whatever names its elements have.
                node.ChildNodes[0].InnerText = info.TaskAuto.ToString();
                node.ChildNodes[1].InnerText = info.Dir;
                node.ChildNodes[2].InnerText = info.Pattern;
                doc.Save(filePath);
            }
            else
            {
                // The new file gets a declaration and the elements in the order GetBuildInfo reads
                // them, so it can be read back by index.
                XmlTextWriter xw = new XmlTextWriter(filePath, Encoding.UTF8);
                xw.Formatting = Formatting.Indented;
                xw.WriteStartDocument();
                xw.WriteStartElement("Bulid");
                xw.WriteElementString("TaskAuto", info.TaskAuto);
                xw.WriteElementString("Dir", info.Dir);
                xw.WriteElementString("Pattern", info.Pattern);
                xw.WriteEndElement();
                xw.WriteEndDocument();
                xw.Flush();
                xw.Close();
            }
        }
    }
}
