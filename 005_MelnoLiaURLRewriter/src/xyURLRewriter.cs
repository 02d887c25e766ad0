using System.Web;
using System.IO;
using System.Web.UI;

namespace MelnoLia.URLRewriter
{
    #region URLRewrite

    public class xyURLRewriter : IHttpHandlerFactory
    {
        #region IHttpHandlerFactory Members

        public virtual IHttpHandler GetHandler(HttpContext context
            , string requestType, string url, string pathTranslated)
        {
            //处理路径
            string rq_url = url;
            string rq_path = pathTranslated;

            string fakeFileRelativeUrl = "~/app_urlRewriter.aspx";
            string fakeFileQueryString = "rq_url=" + rq_url;
            string fakeFilePhysicalFileName = context.Server.MapPath(fakeFileRelativeUrl);

            //是否存在物理页
            if (File.Exists(rq_path))
            {
                return PageParser.GetCompiledPageInstance(rq_url, rq_path, context);
            }
            else
            {
                // Rewrites before compiling so the fake page sees the original URL in its rq_url
                // query parameter; a physical page keeps its own path and query string.
                context.RewritePath(fakeFileRelativeUrl, string.Empty, fakeFileQueryString);
                return PageParser.GetCompiledPageInstance(rq_url, fakeFilePhysicalFileName, context);
            }
        }

        public virtual void ReleaseHandler(IHttpHandler handler)
        {

        }
        #endregion
    }
    #endregion
}
