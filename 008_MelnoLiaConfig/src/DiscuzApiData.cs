/*
 * Saves and loads four string settings, IsUse, BbsUrl, ApiKey and MiYao, in dnt.config under
 * Basic.ConfigPath. SetInfo edits the existing file in place or, when there is none, writes a new
 * one with a Dnt root. GetData reads the values back by position and returns null when the file
 * does not exist. Both SetInfo branches then clear Basic.GetModelSiteInfo, so the cached site
 * model is reloaded on its next read.
 */
using System;
using System.Text;
using System.Xml;
using System.IO;
using MelnoLia.Data.Build;

namespace MelnoLia.Config
{
   public static class DiscuzApiData
    {
       private static string ConfigPath = MelnoLia.Config.Basic.ConfigPath;

       /// <summary>
       /// 修改api配置
       /// </summary>
       /// <param name="info"></param>
       public static void SetInfo(MelnoLia.Data.Build.DiscuzApiData info)
       {
           // Must match the path used in GetData.
           string xmlpath = ConfigPath + "\\dnt.config";

           if (File.Exists(xmlpath))
           {
               XmlDocument doc = new XmlDocument();
               doc.XmlResolver = null;
               doc.Load(xmlpath);
               // Node 1 is the root after the XML declaration; its children 0 to 3 receive the
               // values in the same order the new-file branch writes them, whatever their element
               // names.
               XmlNode node = doc.ChildNodes[1];
               node.ChildNodes[0].InnerText=info.IsUse;
               node.ChildNodes[1].InnerText=info.BbsUrl;
               node.ChildNodes[2].InnerText = info.ApiKey;
               node.ChildNodes[3].InnerText = info.MiYao;

               // Values are saved untrimmed; GetData trims them when reading.
               doc.Save(xmlpath);
               Basic.GetModelSiteInfo = null;
           }
           else
           {
               XmlTextWriter writer = new XmlTextWriter(xmlpath, System.Text.Encoding.UTF8);
               writer.Formatting = Formatting.Indented;

               // WriteStartDocument emits the XML declaration, which puts the Dnt root at node 1,
               // where both positional readers look for it.
               writer.WriteStartDocument();
               writer.WriteStartElement("Dnt");
			   writer.WriteElementString("IsUse",  info.IsUse);
               writer.WriteElementString("bbsurl", info.BbsUrl);
               writer.WriteElementString("apikey", info.ApiKey);
               writer.WriteElementString("miyao", info.MiYao);
               writer.WriteEndElement();

               writer.WriteEndDocument();
               writer.Flush();
               writer.Close();
               Basic.GetModelSiteInfo = null;
           }
       }
       /// <summary>
       /// 获取Api数据
       /// </summary>
       /// <returns></returns>
       public static MelnoLia.Data.Build.DiscuzApiData GetData()
       {
           string xmlpath = ConfigPath + "\\dnt.config";
           if (!File.Exists(xmlpath))
           {
               return null;
           }
           else
           {

               XmlDocument doc = new XmlDocument();
               doc.XmlResolver = null;
               doc.Load(xmlpath);
               MelnoLia.Data.Build.DiscuzApiData model = new MelnoLia.Data.Build.DiscuzApiData();

               // Same positional layout as SetInfo: children 0 to 3 become IsUse, BbsUrl, ApiKey
               // and MiYao, and a root with fewer children throws.
               XmlNode node = doc.ChildNodes[1];
               model.IsUse = node.ChildNodes[0].InnerText.Trim();
               model.BbsUrl = node.ChildNodes[1].InnerText.Trim();
               model.ApiKey = node.ChildNodes[2].InnerText.Trim();
               model.MiYao = node.ChildNodes[3].InnerText.Trim();

               return model;
           }
       }


    }
}
