/*
 * Saves and loads the site settings as a siteinfo.config XML file in the configured config folder.
 * SetSiteInfo either edits the existing file in place, writing each setting into a child of the
 * root element chosen by position, or, if the file is missing, writes a new file whose 31 elements
 * appear in exactly that order. GetSiteInfo reads the same positions back and trims each value.
 * The two methods therefore share one fixed layout: the element order written in the else branch
 * is the index order used everywhere else, and changing one without the others shifts every
 * setting that comes after the change.
 */
using System;
using System.Linq;
using System.Xml;
using System.Text;
using MelnoLia.Config;
using System.IO;

namespace MelnoLia.CMS
{
    public class SiteInfo
    {
        /// <summary>
        /// The value is taken from Config.Basic when the object is created, and both methods append
        /// \siteinfo.config to it.
        /// </summary>
        private string ConfigPath=Config.Basic.ConfigPath;

        /// <summary>
        /// 设置网站信息
        /// </summary>
        /// <param name="info">网站信息泛型</param>
        public void SetSiteInfo(MelnoLia.Model.CMS.SiteInfo info)
        {
            // The separator is a hard-coded backslash. For example, a ConfigPath of D:\web\config
            // gives D:\web\config\siteinfo.config.
            string ConfigFilePath = ConfigPath + "\\siteinfo.config";
            if (File.Exists(ConfigFilePath))
            {
                XmlDocument Doc = new XmlDocument();
                // With no resolver set, Load does not fetch any external DTD or entity that the
                // file refers to.
                Doc.XmlResolver = null;
                Doc.Load(ConfigFilePath);
                // Index 1 skips the XML declaration at index 0, which the writer branch adds
                // through WriteStartDocument, and lands on the Site root element. Load drops the
                // whitespace of the indented layout because PreserveWhitespace is false by
                // default, so the child indices count elements only.
                XmlNode nod = Doc.ChildNodes[1];
                //节点写入seo信息
                nod.ChildNodes[0].InnerText = info.SiteName;
                // Children are chosen by position and their names are never checked. If a file has
                // its elements reordered, values go into the wrong elements, and an index past the
                // last child gives no node to write to.
                nod.ChildNodes[1].InnerText = info.SiteUrl;
                nod.ChildNodes[2].InnerText = info.HomePage;
                nod.ChildNodes[3].InnerText = info.MetaKeywords;
                nod.ChildNodes[4].InnerText = info.MetaDescription;
                //节点写入版权dossier信息
                nod.ChildNodes[5].InnerText = info.Copyright;
                nod.ChildNodes[6].InnerText = info.Dossier;
                 //节点写入系统安全首页,验相码信息
                nod.ChildNodes[7].InnerText = info.AllowIp;
                nod.ChildNodes[8].InnerText = info.Count;
                //节点写入附件信息
                nod.ChildNodes[9].InnerText = info.Pango;
                nod.ChildNodes[10].InnerText = info.Repgo;
                //节点写入发件箱信息
                nod.ChildNodes[11].InnerText = info.EmailMode;
                nod.ChildNodes[12].InnerText = info.EmailSmtpServer;
                nod.ChildNodes[13].InnerText = info.EmailPort;
                nod.ChildNodes[14].InnerText = info.EmailID;
                nod.ChildNodes[15].InnerText = info.EmailPas;
                //节点写入资源上传信息
                nod.ChildNodes[16].InnerText = info.ResDir;
                nod.ChildNodes[17].InnerText = info.ImagesType;
                nod.ChildNodes[18].InnerText = info.AType;
                nod.ChildNodes[19].InnerText = info.MediaType;
                nod.ChildNodes[20].InnerText = info.ImagesFree;
                nod.ChildNodes[21].InnerText = info.AFree;
                nod.ChildNodes[22].InnerText = info.MediaFree;
                //系统目录
                nod.ChildNodes[23].InnerText = info.TempletDir;
                nod.ChildNodes[24].InnerText = info.PlugDir;
                nod.ChildNodes[25].InnerText = info.PlugConfigdir;
                nod.ChildNodes[26].InnerText = info.ConListEntry;
                nod.ChildNodes[27].InnerText = info.TemListEntry;
                nod.ChildNodes[28].InnerText = info.TaskListEntry;
                nod.ChildNodes[29].InnerText = info.LogListEntry;
                //日志
                nod.ChildNodes[30].InnerText = info.LogUnlock;         
                // Save writes the whole document back over the same file, including values that
                // were not changed.
                Doc.Save(ConfigFilePath);
            }
            else
            { 
                //创建XML文件
                XmlTextWriter textWriter = new XmlTextWriter(ConfigFilePath, Encoding.UTF8);
                // Indented output puts each setting on its own line, and that whitespace does not
                // shift the element indices when the file is loaded later.
                textWriter.Formatting = Formatting.Indented;
                // The declaration written here becomes the document's first child, which is why
                // both readers start at ChildNodes[1].
                textWriter.WriteStartDocument();
                // Every setting is a direct child of Site, in the order below: position 0 is
                // SiteName and position 30 is LogUnlock.
                textWriter.WriteStartElement("Site");
                textWriter.WriteElementString("SiteName", info.SiteName);
                textWriter.WriteElementString("SiteUrl", info.SiteUrl);
                textWriter.WriteElementString("HomePage", info.HomePage);
                textWriter.WriteElementString("MetaKeywords", info.MetaKeywords);
                textWriter.WriteElementString("MetaDescription", info.MetaDescription);
                textWriter.WriteElementString("Copyright", info.Copyright);
                textWriter.WriteElementString("Dossier", info.Dossier);
                textWriter.WriteElementString("AllowIp", info.AllowIp);
                textWriter.WriteElementString("Count", info.Count);
                textWriter.WriteElementString("Pango", info.Pango);
                textWriter.WriteElementString("Repgo", info.Repgo);
                textWriter.WriteElementString("EmailMode", info.EmailMode);
                textWriter.WriteElementString("EmailSmtpServer", info.EmailSmtpServer);
                textWriter.WriteElementString("EmailPort", info.EmailPort);
                textWriter.WriteElementString("EmailID", info.EmailID);
                textWriter.WriteElementString("EmailPas", info.EmailPas);
                textWriter.WriteElementString("ResDir", info.ResDir);
                textWriter.WriteElementString("ImagesType", info.ImagesType);
                textWriter.WriteElementString("AType", info.AType);
                textWriter.WriteElementString("MediaType", info.MediaType);
                textWriter.WriteElementString("ImagesFree", info.ImagesFree);
                textWriter.WriteElementString("AFree", info.AFree);
                textWriter.WriteElementString("MediaFree", info.MediaFree);
                textWriter.WriteElementString("TempletDir", info.TempletDir);
                textWriter.WriteElementString("PlugDir", info.PlugDir);
                textWriter.WriteElementString("PlugConfigdir", info.PlugConfigdir);
                textWriter.WriteElementString("ConListEntry", info.ConListEntry);
                textWriter.WriteElementString("TemListEntry", info.TemListEntry);
                textWriter.WriteElementString("TaskListEntry", info.TaskListEntry);
                textWriter.WriteElementString("LogListEntry", info.LogListEntry);
                textWriter.WriteElementString("LogUnlock",info.LogUnlock);    
                textWriter.WriteEndElement();
                textWriter.WriteEndDocument();
                // Flush and then Close so the buffered output reaches the file and the handle is
                // released before the cache is reset below.
                textWriter.Flush();
                textWriter.Close();
            }
            // the front reads the settings through this cache: the next read takes the saved file
            Config.Basic.GetModelSiteInfo = null;
        }

        /// <summary>
        /// 获取网站信息
        /// </summary>
        /// <returns></returns>
        public MelnoLia.Model.CMS.SiteInfo GetSiteInfo()
        {
            // The path is built the same way as in SetSiteInfo.
            string ConfigFilePath = ConfigPath + "\\siteinfo.config";
            if (File.Exists(ConfigFilePath))
            {
                XmlDocument Doc = new XmlDocument();
                Doc.XmlResolver = null;
                Doc.Load(ConfigFilePath);
                MelnoLia.Model.CMS.SiteInfo info = new Model.CMS.SiteInfo();
                // This relies on the same layout as the writer: the declaration comes first, then
                // Site with the settings by index.
                XmlNode nod = Doc.ChildNodes[1];
                //节点写入seo信息
                info.SiteName = nod.ChildNodes[0].InnerText.Trim();
                // Trim removes surrounding whitespace, so a value stored as "  example " reads
                // back as "example", while SetSiteInfo writes values as given.
                info.SiteUrl = nod.ChildNodes[1].InnerText.Trim();
                info.HomePage = nod.ChildNodes[2].InnerText.Trim();
                info.MetaKeywords = nod.ChildNodes[3].InnerText.Trim();
                info.MetaDescription = nod.ChildNodes[4].InnerText.Trim();
                //节点写入版权dossier信息
                info.Copyright = nod.ChildNodes[5].InnerText.Trim();
                info.Dossier = nod.ChildNodes[6].InnerText.Trim();
                //节点写入系统安全首页,验相码信息
                info.AllowIp = nod.ChildNodes[7].InnerText.Trim();
                info.Count = nod.ChildNodes[8].InnerText.Trim();
                //节点写入附件信息
                info.Pango = nod.ChildNodes[9].InnerText.Trim();
                info.Repgo = nod.ChildNodes[10].InnerText.Trim();
                //节点写入发件箱信息
                info.EmailMode = nod.ChildNodes[11].InnerText.Trim();
                info.EmailSmtpServer  = nod.ChildNodes[12].InnerText.Trim();
                info.EmailPort  = nod.ChildNodes[13].InnerText.Trim();
                info.EmailID  = nod.ChildNodes[14].InnerText.Trim();
                info.EmailPas= nod.ChildNodes[15].InnerText.Trim();
                //节点写入资源上传信息
                info.ResDir = nod.ChildNodes[16].InnerText.Trim();
                info.ImagesType = nod.ChildNodes[17].InnerText.Trim();
                info.AType = nod.ChildNodes[18].InnerText.Trim();
                info.MediaType = nod.ChildNodes[19].InnerText.Trim();
                info.ImagesFree = nod.ChildNodes[20].InnerText.Trim();
                info.AFree = nod.ChildNodes[21].InnerText.Trim();
                info.MediaFree = nod.ChildNodes[22].InnerText.Trim();
                //系统目录
                info.TempletDir = nod.ChildNodes[23].InnerText.Trim();
                info.PlugDir = nod.ChildNodes[24].InnerText.Trim();
                info.PlugConfigdir = nod.ChildNodes[25].InnerText.Trim();
                info.ConListEntry = nod.ChildNodes[26].InnerText.Trim();
                info.TemListEntry = nod.ChildNodes[27].InnerText.Trim();
                info.TaskListEntry = nod.ChildNodes[28].InnerText.Trim();
                info.LogListEntry = nod.ChildNodes[29].InnerText.Trim();
                //日志设置
                info.LogUnlock = nod.ChildNodes[30].InnerText.Trim();

                return info;
            }
            else
            {
                // A missing file gives null instead of default settings, so callers receive null
                // when no configuration has been saved yet.
                return null;
            }
        }
    }
}
