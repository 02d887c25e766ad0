/*
 * Serves a stored file as a download. The "sid" query value is parsed as an integer id, and the
 * business layer turns it into a site-relative path. The whole file is then read into memory and
 * written back with a generic binary content type and an attachment header. Without sid nothing is
 * written, and any exception on the way, such as a non-numeric id or a missing file, ends in a
 * plain text message instead.
 */
using System;
using System.IO;
using System.Web;
using MelnoLia.BLL;
namespace MelnoLia.Web.Call
{
    public class getDownFile : System.Web.UI.Page
    {
        private dorbefen_Soft _soft = new dorbefen_Soft();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(Utility.xytools.url_get("sid")))
            {
                try
                {
                    string path = _soft.GetDownFileById(int.Parse(Utility.xytools.url_get("sid")));
                    // The stored path is prefixed with "~", so a value like "/upload/a.zip"
                    // resolves to "~/upload/a.zip" under the application root.
                    string filePath = Server.MapPath("~" + path);  //路径  
                    string fileName = Path.GetFileName(filePath); //Path中有获取文件名的方法  
                    FileStream fileStream = new FileStream(filePath, FileMode.Open);
                    long fileSize = fileStream.Length;
                    byte[] fileBuffer = new byte[fileSize];
                    fileStream.Read(fileBuffer, 0, (int)fileSize);
                    fileStream.Close();
                    Response.ContentType = "application/octet-stream";
                    // The name is UTF-8 URL-encoded so non-ASCII file names keep their characters
                    // in the header.
                    Response.AppendHeader("Content-Disposition", "attachment;filename=" + HttpUtility.UrlEncode(fileName, System.Text.Encoding.UTF8));
                    Response.AddHeader("Content-Length", fileSize.ToString());
                    Response.BinaryWrite(fileBuffer);
                    Response.End();
                    Response.Close();
                }
                catch
                {
                    Utility.xytools.write("文件不存在");
                }
            }
        }
    }
}
