/*
 * Reads the build settings from bulid.config in Basic.ConfigPath into a
 * MelnoLia.Data.Build.BuildInfo model, returning null when the file is absent; Basic.GetBuildInfo
 * calls it and caches any non-null result.
 */
using System;
using MelnoLia.Data;
using System.IO;
using System.Xml;
using System.Web;
using MelnoLia.Data.Build;

namespace MelnoLia.Config
{
   public static class BuildInfo
    {
       /// <summary>
       /// Copied from Basic.ConfigPath when this class initializes, which also runs Basic's static
       /// setup.
       /// </summary>
       private static string ConfigPath = Basic.ConfigPath;

       /// <summary>
       /// 获取构建生成配置
       /// </summary>
       /// <returns></returns>
       public static MelnoLia.Data.Build.BuildInfo GetBuildInfo()
       {
           MelnoLia.Data.Build.BuildInfo model = new MelnoLia.Data.Build.BuildInfo();
           string xmlpath = ConfigPath + "\\bulid.config";
           if (File.Exists(xmlpath))
           {
               
               XmlDocument doc = new XmlDocument();
                  // With no resolver, Load does not fetch external DTDs or entities that the file
                  // references.
                  doc.XmlResolver = null;
                  doc.Load(xmlpath);
                  // Node 0 is expected to be the XML declaration and node 1 the root; the root's
                  // first four children fill TaskAuto, Dir, Pattern and PathType by position, so a
                  // comment or reordered element shifts the values, and fewer than four children
                  // throws.
                  XmlNode node = doc.ChildNodes[1];
                  model.TaskAuto = node.ChildNodes[0].InnerText.Trim();
                  model.Dir = node.ChildNodes[1].InnerText.Trim();
                  model.Pattern = node.ChildNodes[2].InnerText.Trim().ToString();
                  model.PathType = node.ChildNodes[3].InnerText.Trim().ToString();

                  return model;
           }
           else
           {
               return null;
           }
       }
              


    }
}
