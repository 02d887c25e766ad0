// Stand-in for what IIS, the program's host, does and Mono's host does not: IIS ignores the case of
// URL paths (the code links /Manage/Content/... for the folder content, /manage/login.aspx, index.aspx
// for Index.aspx) and serves a folder's default document. This module rewrites a request whose path
// names no file to the file or folder that matches it ignoring case, and a folder to its index.aspx.
// Like ASP.NET on IIS it also names the charset of an HTML answer (Mono's host leaves it out unless a page
// sets it), so that an answer that is only a script, such as an alert, is read as UTF-8.
using System;
using System.IO;
using System.Web;

namespace Stubs.Host
{
    public class CaseInsensitivePathModule : IHttpModule
    {
        public void Init(HttpApplication app)
        {
            app.BeginRequest += OnBeginRequest;
            app.PreSendRequestHeaders += (sender, e) =>
            {
                HttpResponse response = ((HttpApplication)sender).Response;
                if (response.ContentType == "text/html") response.Charset = response.ContentEncoding.WebName;
            };
        }

        public void Dispose() { }

        private static void OnBeginRequest(object sender, EventArgs e)
        {
            HttpContext context = ((HttpApplication)sender).Context;
            HttpRequest request = context.Request;
            string root = request.PhysicalApplicationPath;
            string appPath = request.ApplicationPath.TrimEnd('/');
            string relative = request.FilePath.Substring(appPath.Length).Trim('/');
            string physical = root;
            string virtualPath = appPath;
            foreach (string part in relative.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string match = Find(physical, part);
                if (match == null) return;
                physical = Path.Combine(physical, match);
                virtualPath += "/" + match;
            }
            if (Directory.Exists(physical))
            {
                string index = Find(physical, "index.aspx");
                if (index == null) return;
                virtualPath += "/" + index;
            }
            if (virtualPath == request.FilePath) return;
            string query = request.Url.Query;
            context.RewritePath(virtualPath, request.PathInfo, query.Length > 0 ? query.Substring(1) : string.Empty);
        }

        private static string Find(string folder, string name)
        {
            if (File.Exists(Path.Combine(folder, name)) || Directory.Exists(Path.Combine(folder, name))) return name;
            if (!Directory.Exists(folder)) return null;
            foreach (string entry in Directory.GetFileSystemEntries(folder))
            {
                string entryName = Path.GetFileName(entry);
                if (string.Equals(entryName, name, StringComparison.OrdinalIgnoreCase)) return entryName;
            }
            return null;
        }
    }
}
