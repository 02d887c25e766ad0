/*
 * Uses SharpZipLib's FastZip to extract an archive into a directory and to compress a directory
 * tree into an archive, mapping both paths through IO.MapPath.
 */
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Zip.Compression;

namespace MelnoLia.Utility
{
    /// <summary>
    /// 压缩与解压 (SharpZipLib)
    /// </summary>
    public class ZipTool
    {
        /// <summary>
        /// 把 zip 文件解压到目录
        /// </summary>
        public void UnZip(string zipFile, string targetDirectory)
        {
            FastZip fastZip = new FastZip();
            // Empty folders in the archive are created instead of being skipped.
            fastZip.CreateEmptyDirectories = true;
            // A null file filter extracts every entry.
            fastZip.ExtractZip(IO.MapPath(zipFile), IO.MapPath(targetDirectory), null);
        }

        /// <summary>
        /// 把目录(含子目录)压缩为 zip 文件，level 为压缩级别 0-9
        /// </summary>
        public void ZipFileFromDirectory(string directory, string zipFile, int level)
        {
            FastZip fastZip = new FastZip();
            fastZip.CreateEmptyDirectories = true;
            // The integer is cast to the library's level enum: 0 means no compression and 9 the
            // strongest.
            fastZip.CompressionLevel = (Deflater.CompressionLevel)level;
            // true recurses into subdirectories, and the null filter includes every file.
            fastZip.CreateZip(IO.MapPath(zipFile), IO.MapPath(directory), true, null);
        }
    }
}
