/*
 * Maps virtual or physical paths to disk paths and builds file and directory helpers on that
 * mapping. Every public method passes its path through MapPath first, so callers may mix "~/..."
 * and physical paths. MapPath uses the current HTTP context when there is one and the hosting
 * environment otherwise. The recursive methods, DeleteEmptyDir and MoveFolder, call themselves
 * with the physical paths that Directory.GetDirectories returns.
 */
using System;
using System.IO;
using System.Text;
using System.Web;
using System.Web.Hosting;

namespace MelnoLia.Utility
{
    /// <summary>
    /// 文件与目录操作。路径可以是虚拟路径("~/..." 或 "/...")，也可以是物理路径。
    /// </summary>
    public static class IO
    {
        /// <summary>
        /// 虚拟路径转为物理路径，物理路径原样返回
        /// </summary>
        internal static string MapPath(string path)
        {
            // Null or empty input is returned as it is, without mapping.
            if (string.IsNullOrEmpty(path))
            {
                return path;
            }
            string root = HttpRuntime.AppDomainAppPath;
            // A leading "~" always means virtual. A leading "/" is virtual unless the path starts
            // with the application root, trimmed of trailing separators. With root "/srv/app/",
            // "/srv/app/x.txt" stays physical while "/img/a.png" is mapped.
            bool isVirtual = path.StartsWith("~")
                || (path.StartsWith("/") && root != null && !path.StartsWith(root.TrimEnd('/', '\\')));
            if (!isVirtual)
            {
                return path;
            }
            // Server.MapPath needs a current request; outside one, HostingEnvironment.MapPath does
            // the mapping.
            if (HttpContext.Current != null)
            {
                return HttpContext.Current.Server.MapPath(path);
            }
            return HostingEnvironment.MapPath(path);
        }

        public static bool FileIsExists(string path)
        {
            return File.Exists(MapPath(path));
        }

        public static bool DirectoryIsExists(string path)
        {
            return Directory.Exists(MapPath(path));
        }

        public static void CreateDirectory(string path)
        {
            Directory.CreateDirectory(MapPath(path));
        }

        /// <summary>
        /// 删除目录及其中的全部内容
        /// </summary>
        public static void DeleteDirectory(string path)
        {
            path = MapPath(path);
            // Directory.Delete throws for a missing directory, so this check turns deleting an
            // absent directory into a no-op; true removes all of its contents.
            if (Directory.Exists(path))
            {
                Directory.Delete(path, true);
            }
        }

        /// <summary>
        /// 清空目录(保留目录本身)；是文件时删除该文件
        /// </summary>
        public static void DeleteFiles(string path)
        {
            path = MapPath(path);
            // A path naming a file deletes only that file and returns; a missing path does
            // nothing.
            if (File.Exists(path))
            {
                File.Delete(path);
                return;
            }
            if (!Directory.Exists(path))
            {
                return;
            }
            foreach (string file in Directory.GetFiles(path))
            {
                // Resetting attributes first lets read-only files be deleted, which File.Delete
                // otherwise refuses.
                File.SetAttributes(file, FileAttributes.Normal);
                File.Delete(file);
            }
            foreach (string dir in Directory.GetDirectories(path))
            {
                // Subdirectories are removed with everything in them, while the top directory is
                // kept.
                Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// 删除空的子目录，目录本身变空时也删除
        /// </summary>
        public static void DeleteEmptyDir(string path)
        {
            path = MapPath(path);
            if (!Directory.Exists(path))
            {
                return;
            }
            // Children are handled first, so a directory whose subdirectories were all empty
            // becomes empty itself and is removed in the same pass.
            foreach (string dir in Directory.GetDirectories(path))
            {
                DeleteEmptyDir(dir);
            }
            // Files and directories are counted together, so a directory that holds only files
            // stays.
            if (Directory.GetFileSystemEntries(path).Length == 0)
            {
                Directory.Delete(path);
            }
        }

        /// <summary>
        /// 把 from 目录中的文件和子目录移到 to 目录，同名文件被覆盖；from 中留下空目录
        /// </summary>
        public static void MoveFolder(string from, string to)
        {
            from = MapPath(from);
            to = MapPath(to);
            // Creates the target and any missing parents before moving; an existing target is
            // fine.
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from))
            {
                string target = Path.Combine(to, Path.GetFileName(file));
                // File.Move does not overwrite, so a same-named file in the target is deleted
                // first.
                if (File.Exists(target))
                {
                    File.Delete(target);
                }
                File.Move(file, target);
            }
            foreach (string dir in Directory.GetDirectories(from))
            {
                // Each subdirectory is merged into the same-named directory under to, and the
                // emptied source directories remain.
                MoveFolder(dir, Path.Combine(to, Path.GetFileName(dir)));
            }
        }

        /// <summary>
        /// 按编码写入文本文件，目录不存在时创建
        /// </summary>
        public static void CreateHtml(string content, string path, string encoding)
        {
            path = MapPath(path);
            // The folder part of the path is created with any missing parents, so writing into a
            // new folder works; an existing file is overwritten.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, content, Encoding.GetEncoding(encoding));
        }
    }
}
