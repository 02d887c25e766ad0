/*
 * Handles the explorer's three requests in one page load: folder listing by path, file save on
 * POST, and file read. Each is allowed only when InRoot accepts the given value. Page_Load returns
 * before any branch when GetCliCookie returns 0. The branches are tried in order, so a request
 * with both path and file lists the folder and ignores the file.
 */
using MelnoLia.Basic;
using MelnoLia.Basic.BLL;
using MelnoLia.BLL.DataCenter;
using MelnoLia.Utility;
using MelnoLia.Utility.Web;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Text;
using System.Web;
using Newtonsoft.Json;
namespace MelnoLia.Web.Manage.WebExplorer
{
    /// <summary>
    /// The file explorer's back end (tree.js): ?path= lists a folder as JSON, ?file= gives a file's
    /// text and a POST of "content" to ?file= saves it; for a signed-in administrator, inside the
    /// template and plug-in folders.
    /// </summary>
    public class GetTenant : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            string path = xytools.url_get("path");
            string file = xytools.url_get("file");
            // The same configured encoding is used for both reading and writing files.
            Encoding encoding = Encoding.GetEncoding(MelnoLia.Config.Basic.Encoding);
            if (MelnoLia.Basic.Login.GetCliCookie() == 0)
            {
                return;
            }
            if (InRoot(path))
            {
                List<object> items = new List<object>();
                DirectoryInfo dir = new DirectoryInfo(Server.MapPath(path));
                // Folders come before files. For a folder a and a file b.html the output is
                // [{"name":"a","dir":true},{"name":"b.html","dir":false}].
                foreach (DirectoryInfo d in dir.GetDirectories()) items.Add(new { name = d.Name, dir = true });
                foreach (FileInfo f in dir.GetFiles()) items.Add(new { name = f.Name, dir = false });
                Response.ContentType = "application/json";
                Response.Write(JsonConvert.SerializeObject(items));
            }
            else if (InRoot(file) && Request.HttpMethod == "POST")
            {
                // A POST without a content field writes an empty file, and 1 is returned as the
                // success reply.
                File.WriteAllText(Server.MapPath(file), Request.Form["content"] ?? string.Empty, encoding);
                Response.Write("1");
            }
            else if (InRoot(file))
            {
                Response.ContentType = "text/plain";
                Response.Write(File.ReadAllText(Server.MapPath(file), encoding));
            }
        }

        /// <summary>
        /// Accepts a virtual path only if it contains no .. and starts, ignoring case, with the
        /// template path or the PlugFile setting followed by one slash. With root /templates/,
        /// /Templates/g1/a.html passes, while /templates itself and /templatesX/a fail. An unset
        /// root is skipped.
        /// </summary>
        static bool InRoot(string path)
        {
            if (string.IsNullOrEmpty(path) || path.Contains(".."))
            {
                return false;
            }
            foreach (string root in new string[] { MelnoLia.Config.Template.TemplatePath, ConfigurationManager.AppSettings["PlugFile"] })
            {
                if (!string.IsNullOrEmpty(root) && path.StartsWith(root.TrimEnd('/') + "/", StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }
    }//class
}//namespace
