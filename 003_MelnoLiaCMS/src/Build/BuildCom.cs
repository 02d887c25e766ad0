/*
 * Static helpers that write generated static pages and manage files and folders beneath one output
 * root. The static constructor reads the build settings once, maps their folder to a physical path
 * in BuildPath and expands the date characters of the pattern into Pattern. Every file helper then
 * joins its relative argument onto BuildPath with a backslash. GetTemplateParseHtml turns a build
 * model into HTML by choosing its template and record key, and CreateHtml saves that HTML. The
 * constructor reads HttpContext.Current, so the first use of the class must happen inside a web
 * request.
 */
using System;
using System.Text;
using System.Web;
using System.IO;
using MelnoLia.Config;
using MelnoLia.Model.CMS.Build;
using MelnoLia.BLL;
using MelnoLia.Parse;

namespace MelnoLia.CMS.Build
{
    internal static class BuildCom
    {
        /// <summary>
        /// Physical output root that every helper prefixes to its argument, so callers pass paths
        /// relative to it. It is set once by the static constructor, so a later change to the Dir
        /// setting is seen only after the application domain restarts.
        /// </summary>
        internal static string BuildPath;
        /// <summary>
        /// Build pattern whose date characters were replaced when the class was first used; those
        /// date parts stay fixed from then on for the life of the process.
        /// </summary>
        internal static string Pattern;
        private static StringBuilder cfPath = new StringBuilder();
        /// <summary>
        /// GetBuildInfo returns null when the config file is absent, and its result is used here
        /// without a check, so the file must exist before this class is touched.
        /// </summary>
        static BuildCom()
        {
            BuildInfo bin = new BuildInfo();
            MelnoLia.Model.CMS.Build.BuildInfo info = bin.GetBuildInfo();
            string pattern = info.Pattern;
            bin.ReplaceBuildPattern(ref pattern);
            Pattern = pattern;
            BuildPath = HttpContext.Current.Server.MapPath(info.Dir);
        }
        /// <summary>
        /// 删除文件
        /// </summary>
        /// <param name="FolderName">文件名</param>
        internal static void DelFile(string FolderName)
        {
            // FolderName is a file path relative to BuildPath; a missing file is ignored.
            string filePath = BuildPath + "\\" + FolderName;
            if (File.Exists(filePath))
            {
                File.Delete(filePath);
            }
        }
        /// <summary>
        /// 清空某目录下的指定类型的文件
        /// </summary>
        /// <param name="FolderPath">清空目录名称</param>
        /// <param name="FileType">文件类型</param>
        internal static void FolderDelAllFile(string FolderPath, string FileType)
        {
            // Forward slashes become backslashes so that URL-style relative paths such as
            // "news/list" map onto the Windows path.
            string path = BuildPath + "\\" + FolderPath.Replace("/", "\\");
            //dir是一个需要清空的文件夹的物理全路径
            DirectoryInfo dir = new DirectoryInfo(path);
            if (dir.Exists)
            {
                FileInfo[] files = dir.GetFiles();//获取该目录下的所有文件
                foreach (FileInfo file in files)
                {
                    // FileInfo.Extension includes the leading dot and == is an ordinal,
                    // case-sensitive comparison, so FileType must be given as ".html", and
                    // "a.HTML" would be kept. Only the top folder is scanned, not its subfolders.
                    if (file.Extension == FileType) File.Delete(path + "\\" + file.Name.ToString());//删除文件
                }
            }
        }
        /// <summary>
        /// 删除文件夹及其内容
        /// </summary>
        /// <param name="FolderName">文件夹名</param>
        internal static void DelFolder(string FolderName)
        {
            string filePath = BuildPath + "\\" + FolderName;
            if (Directory.Exists(filePath))
            {
                // The recursive flag removes all files and subfolders as well; a missing folder is
                // skipped.
                Directory.Delete(filePath, true);
            }
        }
        /// <summary>
        /// 创建文件夹
        /// </summary>
        /// <param name="FolderName">目标路径</param>
        internal static void CreateFolder(string FolderName)
        {
            string filePath = BuildPath + "\\" + FolderName;
            if (!Directory.Exists(filePath))
            {
                // CreateDirectory also creates any missing parent folders.
                Directory.CreateDirectory(filePath);
            }
        }
        /// <summary>
        /// 移动文件
        /// </summary>
        /// <param name="old_name">原文件</param>
        /// <param name="new_name">新位置</param>
        internal static void FileMove(string old_name, string new_name)
        {
            string fileoldpath = BuildPath + "\\" + old_name;
            string filenewpath = BuildPath + "\\" + new_name;
            // The paths are compared as built strings, so an identical source and target skip the
            // move. File.Move throws if a file already exists at the target.
            if (fileoldpath != filenewpath)
            {
                if (File.Exists(fileoldpath))
                {
                    //文件移动
                    File.Move(fileoldpath, filenewpath);
                }
            }
        }
        /// <summary>
        /// 移动文件夹
        /// </summary>
        /// <param name="old_name">原文件夹</param>
        /// <param name="new_name">新位置</param>
        internal static void FolderMove(string old_name, string new_name)
        {
            string fileoldpath = BuildPath + "\\" + old_name;
            string filenewpath = BuildPath + "\\" + new_name;
            // Same rule as FileMove; Directory.Move throws if the target folder already exists.
            if (fileoldpath != filenewpath)
            {
                if (Directory.Exists(fileoldpath))
                {
                    //文件移动
                    Directory.Move(fileoldpath, filenewpath);
                }
            }
        }
        /// <summary>
        /// 创建HTML
        /// </summary>
        /// <param name="strhtml">内容</param>
        /// <param name="htmlpath">地址</param>
        internal static void CreateHtml(string strhtml, string htmlpath)
        {
            try
            {
                //站点文件路径
                string filepath = BuildPath + "\\" + htmlpath.Replace("/", "\\");
                // The parent folder is created first so that writing into a new subfolder, e.g.
                // "news/2/list.html", does not fail.
                string folderpath = Path.GetDirectoryName(filepath);
                if (!Directory.Exists(folderpath))
                {
                    Directory.CreateDirectory(folderpath);
                }

                FileInfo fil = new FileInfo(filepath);
                //检查html文件是否存在
                if (!fil.Exists)
                {
                    //创建静态页文件
                    using (FileStream file1 = fil.Create())
                    {
                        // Pages are written in GB2312, so the charset declared in the template
                        // must match. WriteLine also appends a trailing newline.
                        using (StreamWriter file2 = new StreamWriter(file1, Encoding.GetEncoding("GB2312")))
                        {
                            file2.WriteLine(strhtml);
                            file2.Dispose();
                            file1.Close();
                            file1.Dispose();
                        }
                    }
                }
                else
                {
                    //刷新静态页文件
                    using (FileStream file1 = fil.OpenWrite())
                    {
                        // OpenWrite does not truncate, so without resetting the length a shorter
                        // new page would keep the tail of the old file after its end.
                        file1.SetLength(0);
                        using (StreamWriter file2 = new StreamWriter(file1, Encoding.GetEncoding("GB2312")))
                        {
                            file2.WriteLine(strhtml);
                            file2.Dispose();
                            file1.Close();
                            file1.Dispose();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are not rethrown. The exception text is written into the current
                // response, and the caller carries on as if the page had been built.
                HttpContext.Current.Response.Write(ex.ToString());
            }
        }

        #region 构建栏目
        internal static string GetDir(int cid)
        {
            // Returns the category's relative output folder, which BuildCustomClass uses as
            // CreateFolder.
            return new dorbefen_CustomClass().GetCustomClassPath(cid);
        }
        #endregion

        #region 解析模版生成HTML
        internal static string GetTemplateParseHtml(object obj, BodyInfo binfo)
        {
            string template = "";
            string temlatepath = "";
            string _html = "";
            // Dispatch is on the full type name as a string, so a renamed or moved model class
            // falls into the default branch. Each case also writes key_id and key_table into the
            // caller's binfo, which is then passed to the parser.
            switch (obj.GetType().ToString())
            {
                case "MelnoLia.Model.CMS.Build.BuildArticle":
                    MelnoLia.Model.CMS.Build.BuildArticle article = obj as MelnoLia.Model.CMS.Build.BuildArticle;
                    binfo.key_id = article.Article.art_ID.ToString();
                    binfo.key_table = "dorbefen_Article";
                    template = article.Template;
                    break;
                case "MelnoLia.Model.CMS.Build.BuildSoft":
                    MelnoLia.Model.CMS.Build.BuildSoft soft = obj as MelnoLia.Model.CMS.Build.BuildSoft;
                    binfo.key_id = soft.Soft.s_ID.ToString();
                    binfo.key_table = "dorbefen_Soft";
                    template = soft.Template;
                    break;
                case "MelnoLia.Model.CMS.Build.BuildPhotoClass":
                    MelnoLia.Model.CMS.Build.BuildPhotoClass PhotoClass = obj as MelnoLia.Model.CMS.Build.BuildPhotoClass;
                    binfo.key_id = PhotoClass.PhotoClass.pc_ID.ToString();
                    binfo.key_table = "dorbefen_PhotoClass";
                    template = PhotoClass.Template;
                    break;
                case "MelnoLia.Model.CMS.Build.BuildVideo":
                    MelnoLia.Model.CMS.Build.BuildVideo Video = obj as MelnoLia.Model.CMS.Build.BuildVideo;
                    binfo.key_id = Video.Video.v_ID.ToString();
                    binfo.key_table = "dorbefen_Video";
                    template = Video.Template;
                    break;
                case "MelnoLia.Model.CMS.Build.BuildSpecial":
                    MelnoLia.Model.CMS.Build.BuildSpecial Special = obj as MelnoLia.Model.CMS.Build.BuildSpecial;
                    binfo.key_id = Special.Special.spe_ID.ToString();
                    binfo.key_table = "dorbefen_Special";
                    template = Special.Template;
                    break;
                case "MelnoLia.Model.CMS.Build.BuildCustomClass":
                    MelnoLia.Model.CMS.Build.BuildCustomClass CustomClass = obj as MelnoLia.Model.CMS.Build.BuildCustomClass;
                    binfo.key_id = CustomClass.CustomClass.cc_ID.ToString();
                    binfo.key_table = "dorbefen_CustomClass";
                    template = CustomClass.Template;
                    break;
                case "MelnoLia.Data.Build.BuildContent":
                    MelnoLia.Data.Build.BuildContent Content = obj as MelnoLia.Data.Build.BuildContent;
                    binfo.key_id = Content.content.ContentId.ToString();
                    binfo.key_table = "dorbefen_Content";
                    template = Content.Template;
                    break;
                default:
                    template = "";
                    break;
            }
            // The template setting is app-relative, and "~" is prefixed before MapPath, so
            // "/tpl/list.html" maps under the application root. An unknown type or an empty
            // template returns the text "未找到模板" (template not found) instead of throwing.
            if (template != "")
            {

                temlatepath = HttpContext.Current.Server.MapPath("~" + template);
                _html = ParseHTML.GetTemToParse(temlatepath, binfo);//解析标签
            }
            else
            {
                _html = "未找到模板";
            }
            return _html;
        }
        #endregion
    }
}
