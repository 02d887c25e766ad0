/*
 * Writes a string to a file named by a site-relative path, creating missing folders and replacing
 * any existing file. Exceptions are written into the current HTTP response instead of being
 * thrown.
 */
using System;
using System.Text;
using System.IO;
using System.Web;

namespace MelnoLia.Parse.Tools
{
    public  class HtmlFile
    {
        /// <summary>
        /// 创建HTML文件
        /// </summary>
        public static void CreateHtml(string strhtml, string htmlpath)
        {
            try
            {
                // MapPath resolves the virtual path against the running web application, so this
                // needs a request in progress.
                string _fileWholeName = HttpContext.Current.Server.MapPath(htmlpath);
                string _savePath = Path.GetDirectoryName(_fileWholeName);
                if (!Directory.Exists(_savePath)) { Directory.CreateDirectory(_savePath); }
                FileInfo _File = new FileInfo(_fileWholeName);
                if (_File.Exists)
                {
                    _File.Delete();
                    // Refresh reloads the cached state, so the Exists check below sees the deleted
                    // file as gone.
                    _File.Refresh();
                }
                if (!_File.Exists)
                {
                    using (FileStream Stream = _File.Create())
                    {
                        // The encoding is looked up by the configured name, and WriteLine adds a
                        // line terminator after the text.
                        StreamWriter fw = new StreamWriter(Stream, Encoding.GetEncoding(MelnoLia.Config.Basic.Encoding));
                        fw.WriteLine(strhtml);
                        fw.Dispose();
                        Stream.Close();
                        Stream.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                HttpContext.Current.Response.Write(ex.ToString());
            }
        }

    }
}
