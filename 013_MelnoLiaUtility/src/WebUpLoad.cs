/*
 * Saves posted files under the configured upload root and maps the returned site addresses back so
 * they can be deleted. Every path is built from UploadRoot at call time. IsInUpLoadDir limits the
 * files DelUpLoadFile removes to that root. IsAllowedType is a separate extension check that the
 * save path does not call.
 */
using System;
using System.Configuration;
using System.IO;
using System.Web;

namespace MelnoLia.Utility
{
    /// <summary>
    /// 保存上传的文件。文件存放在上传目录(appSettings "UserFile"，默认 "~/upload/")下的 folder 子目录中。
    /// </summary>
    public static class WebUpLoad
    {
        private static string UploadRoot
        {
            get
            {
                string root = ConfigurationManager.AppSettings["UserFile"];
                return string.IsNullOrEmpty(root) ? "~/upload/" : root;
            }
        }

        /// <summary>
        /// 保存表单中名为 fieldName 的文件(随机文件名)，返回其网站地址；没有上传文件时为空字符串
        /// </summary>
        public static string PostActionUpLoad(string fieldName, string folder)
        {
            return PostActionUpLoad(HttpContext.Current.Request.Files[fieldName], folder, true);
        }

        /// <summary>
        /// 保存上传的文件(随机文件名)，返回其网站地址；没有上传文件时为空字符串
        /// </summary>
        public static string PostActionUpLoad(HttpPostedFile file, string folder)
        {
            return PostActionUpLoad(file, folder, true);
        }

        /// <summary>
        /// 保存上传的文件，random 为 true 时使用随机文件名，否则保留原文件名；
        /// 返回其网站地址(如 "/upload/Article/20240305120101123_4821.jpg")，没有上传文件时为空字符串
        /// </summary>
        public static string PostActionUpLoad(HttpPostedFile file, string folder, bool random)
        {
            if (file == null || file.ContentLength == 0 || string.IsNullOrEmpty(file.FileName))
            {
                return string.Empty;
            }
            string fileName = Path.GetFileName(file.FileName);
            if (random)
            {
                // The name is the local time to the millisecond plus a number from 1000 to 9999,
                // keeping the original extension, e.g. 20240305120101123_4821.jpg.
                fileName = DateTime.Now.ToString("yyyyMMddHHmmssfff") + "_" + new Random().Next(1000, 10000) + Path.GetExtension(fileName);
            }
            string dir = UploadRoot.TrimEnd('/') + "/";
            // Backslashes become slashes, every ".." is removed and outer slashes are trimmed, so
            // "\Article\" becomes "Article". An empty or null folder saves straight into the root.
            folder = (folder ?? string.Empty).Replace('\\', '/').Replace("..", string.Empty).Trim('/');
            if (folder.Length > 0)
            {
                dir += folder + "/";
            }
            string physicalDir = IO.MapPath(dir);
            Directory.CreateDirectory(physicalDir);
            file.SaveAs(Path.Combine(physicalDir, fileName));
            // The leading "~" and "/" are dropped, so "~/upload/Article/" gives "/upload/Article/"
            // followed by the file name.
            return "/" + dir.TrimStart('~').TrimStart('/') + fileName;
        }

        /// <summary>
        /// 物理路径 path 是否在上传目录之内
        /// </summary>
        public static bool IsInUpLoadDir(string path)
        {
            return IsInDir(path, IO.MapPath(UploadRoot));
        }

        /// <summary>
        /// 物理路径 path 是否在目录 dir 之内
        /// </summary>
        public static bool IsInDir(string path, string dir)
        {
            string root = Path.GetFullPath(dir).TrimEnd('\\', '/') + Path.DirectorySeparatorChar;
            return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// 文件名 fileName 的扩展名是否在 types 之中(如 "jpg|gif" 或 ".zip|.rar"，不分大小写)
        /// </summary>
        public static bool IsAllowedType(string fileName, string types)
        {
            string extension = Path.GetExtension(fileName).TrimStart('.').ToLower();
            // Both sides are wrapped in bars so only whole entries match. For example, "a.JPG"
            // with "jpg|gif" searches for "|jpg|" in "|jpg|gif|". A name with no extension is
            // never allowed.
            return extension.Length > 0 && ("|" + types.Replace(".", string.Empty).ToLower() + "|").Contains("|" + extension + "|");
        }

        /// <summary>
        /// 删除 PostActionUpLoad 返回的地址所指的文件；上传目录之外的文件不删除
        /// </summary>
        public static void DelUpLoadFile(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                return;
            }
            // The address is made app-relative, so "/upload/a.jpg" becomes "~/upload/a.jpg". The
            // file is deleted only if it exists and lies inside the upload root.
            string path = IO.MapPath("~/" + url.TrimStart('~').TrimStart('/'));
            if (File.Exists(path) && IsInUpLoadDir(path))
            {
                File.Delete(path);
            }
        }
    }
}
