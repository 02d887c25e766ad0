/*
 * Writes a string of HTML to a file path, creating the parent folder if needed and replacing any
 * existing file. The text is encoded with the encoding named in Config.Basic.Encoding. Any
 * exception is written into the current HTTP response instead of being rethrown, so the method
 * relies on an active HttpContext.
 */
using System;
using System.Text;
using System.IO;
using System.Web;
using MelnoLia.Config;
using System.Web.UI;

namespace MelnoLia.Basic
{
    public class PrileNorIo
    {
        public static void CreateHtml(string strhtml, string htmlpath)
        {
            try
            {

                string filename = htmlpath;
                string dir = Path.GetDirectoryName(filename);
                //判断文件夹是否存在，如果不存在则创建文件
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                FileInfo file = new FileInfo(filename);
                //如果文件存在删除文件
                if (file.Exists)
                {
                    file.Delete();
                    // Refresh reloads the cached Exists flag after Delete, so the following check
                    // sees the file as gone and creates it again.
                    file.Refresh();
                }
                //如果文件不存在创建文件
                if (!file.Exists)
                {
                    using (FileStream fs = file.Create())
                    {
                        StreamWriter sw = new StreamWriter(fs, System.Text.Encoding.GetEncoding(Config.Basic.Encoding));
                        // WriteLine adds a line terminator after the HTML content.
                        sw.WriteLine(strhtml);
                        sw.Dispose();
                        fs.Close();
                        fs.Dispose();
                    }

                }
            }
            catch (Exception wrn)
            {
                // Callers get no exception; the error text reaches only the response.
                HttpContext.Current.Response.Write(wrn.ToString());
            }


        }
    }

}
