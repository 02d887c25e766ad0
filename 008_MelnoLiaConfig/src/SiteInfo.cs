/*
 * Saves and loads the site settings object as a siteinfo.config XML file under Basic.ConfigPath.
 * Saving either rewrites the element texts of an existing file in place or, when no file exists,
 * writes a new one with a Site root and 34 child elements; loading reads those elements back into
 * a new object. Both sides address the children by position, so the write order in the new-file
 * branch fixes each field's index everywhere, and all three lists must change together. After a
 * save, Basic.GetModelSiteInfo is set to null.
 */
using System;
using System.Text;
using System.Xml;
using System.IO;
using System.Web;
using MelnoLia.Data.Build;
namespace MelnoLia.Config
{
    public static class SiteInfo
    {
        /// <summary>
        /// Copied once when the class is first used, so a later change to Basic.ConfigPath is not
        /// seen here.
        /// </summary>
        static string ConfigPath = Basic.ConfigPath;
        /// <summary>
        /// 保存SiteInfo信息到XML文件中

        /// </summary>
        public static void SetSiteInfo(MelnoLia.Data.Build.SiteInfo info)
        {
            // ConfigPath is joined with a backslash, so a value that already ends in a separator
            // gives a doubled one.
            string temp = ConfigPath + "\\siteinfo.config";
            //判断文件是否存在

            if (File.Exists(temp))
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, DTDs or other external resources referenced by the file are
                // not fetched while it loads.
                doc.XmlResolver = null;
                doc.Load(temp);
                // Index 0 is taken to be the XML declaration written by WriteStartDocument and
                // index 1 the Site root; a file without a declaration, or with a comment before
                // the root, shifts this. Indentation whitespace is dropped on load because
                // PreserveWhitespace is false, so it does not count among the children.
                XmlNode xn = doc.ChildNodes[1];
                // Each field goes to a fixed child position matching the order the else branch
                // writes; only an element's text is replaced and its name is left as found, so a
                // reordered file ends up with values under the wrong element names.
                xn.ChildNodes[0].InnerText = info.SiteName;
                xn.ChildNodes[1].InnerText = info.SiteUrl;
                xn.ChildNodes[2].InnerText = info.HomePage;
                xn.ChildNodes[3].InnerText = info.MetaKeywords;
                xn.ChildNodes[4].InnerText = info.MetaDescription;
                xn.ChildNodes[5].InnerText = info.Copyright;
                xn.ChildNodes[6].InnerText = info.Dossier;
                xn.ChildNodes[7].InnerText = info.AllowIp;
                xn.ChildNodes[8].InnerText = info.Count;
                xn.ChildNodes[9].InnerText = info.Pango;
                xn.ChildNodes[10].InnerText = info.Repgo;
                xn.ChildNodes[11].InnerText = info.EmailMode;
                xn.ChildNodes[12].InnerText = info.EmailSmtpServer;
                xn.ChildNodes[13].InnerText = info.EmailPort;
                xn.ChildNodes[14].InnerText = info.EmailID;
                xn.ChildNodes[15].InnerText = info.EmailPas;

                xn.ChildNodes[16].InnerText = info.ResDir;
                xn.ChildNodes[17].InnerText = info.ImagesType;
                xn.ChildNodes[18].InnerText = info.AType;
                xn.ChildNodes[19].InnerText = info.MediaType;
                xn.ChildNodes[20].InnerText = info.ImagesFree;
                xn.ChildNodes[21].InnerText = info.AFree;
                xn.ChildNodes[22].InnerText = info.MediaFree;
                xn.ChildNodes[23].InnerText = info.TempletDir;
                xn.ChildNodes[24].InnerText = info.PlugDir;
                xn.ChildNodes[25].InnerText = info.PlugConfigdir;

                xn.ChildNodes[26].InnerText = info.ConListEntry;
                xn.ChildNodes[27].InnerText = info.TemListEntry;
                xn.ChildNodes[28].InnerText = info.TaskListEntry;
                xn.ChildNodes[29].InnerText = info.LogListEntry;
                xn.ChildNodes[30].InnerText = info.LogUnlock;
                xn.ChildNodes[31].InnerText = info.EmailPost;
                xn.ChildNodes[32].InnerText = info.TemplateGroup;
                xn.ChildNodes[33].InnerText = info.SiteLogo;

                // The node edits above only reach the file here, when the document is saved over
                // the same path.
                doc.Save(temp);
                // Set to null once the file has changed; the new-file branch does the same after
                // closing its writer.
                Basic.GetModelSiteInfo = null;
            }
            else
            {
                // Encoding.UTF8 puts a byte order mark at the start of the new file; the indented
                // output reads back by the same indexes because whitespace is ignored on load.
                XmlTextWriter xtwRootWriter = new XmlTextWriter(temp, Encoding.UTF8);

                xtwRootWriter.Formatting = Formatting.Indented;
                // 写入xml用的UTF-8编码格式

                xtwRootWriter.WriteStartDocument();

                // 根节点
                xtwRootWriter.WriteStartElement("Site");
                // The element order below defines positions 0 to 33 that the in-place branch and
                // GetSiteInfo index: SiteName is 0 and SiteLogo is 33.
                xtwRootWriter.WriteElementString("SiteName", info.SiteName);
                xtwRootWriter.WriteElementString("SiteUrl", info.SiteUrl);
                xtwRootWriter.WriteElementString("HomePage", info.HomePage);
                xtwRootWriter.WriteElementString("MetaKeywords", info.MetaKeywords);
                xtwRootWriter.WriteElementString("MetaDescription", info.MetaDescription);
                xtwRootWriter.WriteElementString("Copyright", info.Copyright);
                xtwRootWriter.WriteElementString("Dossier", info.Dossier);
                xtwRootWriter.WriteElementString("AllowIp", info.AllowIp);
                xtwRootWriter.WriteElementString("Count", info.Count);
                xtwRootWriter.WriteElementString("Pango", info.Pango);
                xtwRootWriter.WriteElementString("Repgo", info.Repgo);
                xtwRootWriter.WriteElementString("EmailMode", info.EmailMode);
                xtwRootWriter.WriteElementString("EmailSmtpServer", info.EmailSmtpServer);
                xtwRootWriter.WriteElementString("EmailPort", info.EmailPort);
                xtwRootWriter.WriteElementString("EmailID", info.EmailID);
                xtwRootWriter.WriteElementString("EmailPas", info.EmailPas);

                xtwRootWriter.WriteElementString("ResDir", info.ResDir);
                xtwRootWriter.WriteElementString("ImagesType", info.ImagesType);
                xtwRootWriter.WriteElementString("AType", info.AType);
                xtwRootWriter.WriteElementString("MediaType", info.MediaType);
                xtwRootWriter.WriteElementString("ImagesFree", info.ImagesFree);
                xtwRootWriter.WriteElementString("AFree", info.AFree);
                xtwRootWriter.WriteElementString("MediaFree", info.MediaFree);

                xtwRootWriter.WriteElementString("TempletDir", info.TempletDir);
                xtwRootWriter.WriteElementString("PlugDir", info.PlugDir);
                xtwRootWriter.WriteElementString("PlugConfigdir", info.PlugConfigdir);

                xtwRootWriter.WriteElementString("ConListEntry", info.ConListEntry);
                xtwRootWriter.WriteElementString("TemListEntry", info.TemListEntry);
                xtwRootWriter.WriteElementString("TaskListEntry", info.TaskListEntry);
                xtwRootWriter.WriteElementString("LogListEntry", info.LogListEntry);
                xtwRootWriter.WriteElementString("LogUnlock", info.LogUnlock);
                xtwRootWriter.WriteElementString("EmailPost", info.EmailPost);

                xtwRootWriter.WriteElementString("TemplateGroup", info.TemplateGroup);
                xtwRootWriter.WriteElementString("SiteLogo", info.SiteLogo);

                xtwRootWriter.WriteEndElement();
                xtwRootWriter.WriteEndDocument();
                // Flush then Close completes the file; until Close runs the writer holds it open
                // and its contents may be incomplete on disk.
                xtwRootWriter.Flush();
                xtwRootWriter.Close();

                Basic.GetModelSiteInfo = null;
            }
        }


        /// <summary>
        /// 获取XML文件中的SiteInfo信息/查看文件是否存在

        /// </summary>
        public static MelnoLia.Data.Build.SiteInfo GetSiteInfo()
        {
            string temp = ConfigPath + "\\siteinfo.config";
            //文件是否存在

            if (File.Exists(temp))
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(temp);
                MelnoLia.Data.Build.SiteInfo info = new MelnoLia.Data.Build.SiteInfo();
                // Read with the same positional layout as the save; a file with fewer than 34
                // children, or without the root at index 1, leaves a lookup here with no node and
                // the read throws.
                XmlNode xn = doc.ChildNodes[1];
                // Every value is trimmed, so leading or trailing spaces saved by SetSiteInfo do
                // not survive a round trip.
                info.SiteName = xn.ChildNodes[0].InnerText.Trim();
                info.SiteUrl = xn.ChildNodes[1].InnerText.Trim();
                info.HomePage = xn.ChildNodes[2].InnerText.Trim();
                info.MetaKeywords = xn.ChildNodes[3].InnerText.Trim();
                info.MetaDescription = xn.ChildNodes[4].InnerText.Trim();
                info.Copyright = xn.ChildNodes[5].InnerText.Trim();
                info.Dossier = xn.ChildNodes[6].InnerText.Trim();
                info.AllowIp = xn.ChildNodes[7].InnerText.Trim();
                info.Count = xn.ChildNodes[8].InnerText.Trim();
                info.Pango = xn.ChildNodes[9].InnerText.Trim();
                info.Repgo = xn.ChildNodes[10].InnerText.Trim();
                info.EmailMode = xn.ChildNodes[11].InnerText.Trim();
                info.EmailSmtpServer = xn.ChildNodes[12].InnerText.Trim();
                info.EmailPort = xn.ChildNodes[13].InnerText.Trim();
                info.EmailID = xn.ChildNodes[14].InnerText.Trim();
                info.EmailPas = xn.ChildNodes[15].InnerText.Trim();

                info.ResDir = xn.ChildNodes[16].InnerText.Trim();
                info.ImagesType = xn.ChildNodes[17].InnerText.Trim();
                info.AType = xn.ChildNodes[18].InnerText.Trim();
                info.MediaType = xn.ChildNodes[19].InnerText.Trim();
                info.ImagesFree = xn.ChildNodes[20].InnerText.Trim();
                info.AFree = xn.ChildNodes[21].InnerText.Trim();
                info.MediaFree = xn.ChildNodes[22].InnerText.Trim();

                info.TempletDir = xn.ChildNodes[23].InnerText.Trim();
                info.PlugDir = xn.ChildNodes[24].InnerText.Trim();
                info.PlugConfigdir = xn.ChildNodes[25].InnerText.Trim();

                info.ConListEntry = xn.ChildNodes[26].InnerText.Trim();
                info.TemListEntry = xn.ChildNodes[27].InnerText.Trim();
                info.TaskListEntry = xn.ChildNodes[28].InnerText.Trim();
                info.LogListEntry = xn.ChildNodes[29].InnerText.Trim();
                info.LogUnlock = xn.ChildNodes[30].InnerText.Trim();
                info.EmailPost = xn.ChildNodes[31].InnerText.Trim();

                info.TemplateGroup = xn.ChildNodes[32].InnerText.Trim();
                info.SiteLogo = xn.ChildNodes[33].InnerText.Trim();
                return info;
            }
            else
            {
                // A missing file yields null rather than defaults, so callers must check before
                // using the result.
                return null;
            }
        }
    }
}
