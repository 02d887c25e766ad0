/*
 * Routes ASP.NET page requests through URL rewrite rules read from ~/App_Data/urls.xml. xyURL is a
 * handler factory: it lowercases the request path and checks it against every rule cached by
 * SiteUrls. On a match it rewrites the request to the rule's page, with a query string built from
 * the pattern's captures. It then compiles that page if its file exists on disk, or ~/error.aspx
 * if not. SiteUrls parses the rule file once, on first use, into one shared instance. Inturl is a
 * separate matcher that rereads the file on every call and edits the caller's URL and physical
 * path in place.
 */
using System;
using System.Web;
using System.Collections;
using System.Text.RegularExpressions;
using System.IO;
using System.Web.UI;
using System.Xml;

namespace MelnoLia.URLRewriter
{
    class xyURL : IHttpHandlerFactory
    {
        #region IHttpHandlerFactory Members

        /// <summary>
        /// The url and pathTranslated arguments are only starting values; the rewrite step may
        /// replace both before the existence check picks the page to compile.
        /// </summary>
        public virtual IHttpHandler GetHandler(HttpContext context
            , string requestType, string url, string pathTranslated)
        {
            #region  URLRewrite

            string rq_url = url;
            string rq_path = pathTranslated;

            HttpContext cx = context;
            // Only the string copies are changed; cx refers to the same context object, which
            // RewritePath mutates.
            OnIntRewriterRepcle(ref cx, ref rq_url, ref rq_path);
            #endregion

            // Fallback page compiled whenever the resolved physical path has no file, whether or
            // not a rule matched.
            string fakeFileRelativeUrl = "~/error.aspx";
            string fakeFilePhysicalFileName = context.Server.MapPath(fakeFileRelativeUrl);

            //是否存在物理页
            if (System.IO.File.Exists(rq_path))
            {
                return System.Web.UI.PageParser.GetCompiledPageInstance(rq_url, rq_path, cx);
            }
            else
            {
                return System.Web.UI.PageParser.GetCompiledPageInstance(fakeFileRelativeUrl, fakeFilePhysicalFileName, cx);
            }
        }
        #endregion
        #region HttpContext
        /// <summary>
        /// Rules run in file order and none stops the loop, so when several patterns match, the
        /// last one decides s_url, s_path and the rewritten path.
        /// </summary>
        public void OnIntRewriterRepcle(ref HttpContext c, ref string s_url, ref string s_path)
        {            
            HttpContext context = c;
            // Matching uses the lowercased path, with IgnoreCase on top of that.
            string path = context.Request.Path.ToLower();
            foreach (SiteUrls.URLRewrite item in SiteUrls.GetSiteUrls().Urls)
            {
                if (Regex.IsMatch(path, item.Pattern, RegexOptions.IgnoreCase))
                {
                    // The pattern is matched against the whole path but replaced only in the last
                    // segment. With pattern "/(\d+)\.aspx$", query string "id=$1" and path
                    // "/news/12.aspx", the tail "/12.aspx" becomes "id=12". If the pattern matches
                    // nothing in the tail, the tail text itself is used.
                    string x = Regex.Replace(path.Substring(context.Request.Path.LastIndexOf("/")), item.Pattern, item.QueryString, RegexOptions.IgnoreCase);//计算查询参数
                    s_url = item.Page;
                    // Maps the rule page as RewritePath below resolves it: a rooted page from the
                    // site root, a relative one from the requested folder.
                    s_path = context.Server.MapPath(s_url);
                    // An empty pathInfo drops any extra path info, and the computed string
                    // replaces the request's query string.
                    context.RewritePath(item.Page, string.Empty, x); //URLRewrite
                   
                }
            }
        }
        #endregion
        #region Older Handler
        /// <summary>
        /// 修改URL
        /// </summary>
        /// <param name="s_url"></param>
        /// <param name="Tpath"></param>
        /// <param name="context"></param>
        public void Inturl(ref string s_url, ref string Tpath, ref HttpContext context)
        {
            string fileName = Path.GetFileName(s_url);
            // The rules file is loaded and parsed on every call; the SiteUrls cache is not used
            // here.
            string pathUrls = HttpContext.Current.Server.MapPath("~/App_Data/urls.xml");
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(pathUrls);
            XmlNode xmlRoot = xmlDoc.SelectSingleNode("urls");
            foreach (XmlNode xmlChil in xmlRoot.ChildNodes)
            {
                if (xmlChil.NodeType != XmlNodeType.Comment)
                {
                    if (xmlChil.Name.ToLower() == "rewrite")
                    {
                        XmlAttribute xmlName = xmlChil.Attributes["name"];
                        XmlAttribute xmlPath = xmlChil.Attributes["path"];
                        XmlAttribute xmlPage = xmlChil.Attributes["page"];
                        XmlAttribute xmlQs = xmlChil.Attributes["querystring"];
                        XmlAttribute xmlUrl = xmlChil.Attributes["pattern"];
                        // Rules missing any of the five attributes are skipped.
                        if (xmlName != null && xmlPath != null && xmlPage != null && xmlQs != null && xmlUrl != null)
                        {
                            if (Regex.IsMatch(s_url, xmlUrl.Value.ToString(), RegexOptions.IgnoreCase))
                            {
                                // Every occurrence of the file name in Tpath is swapped for the
                                // rule page without its leading slash, e.g. "C:\site\12.aspx"
                                // becomes "C:\site\show.aspx" for page "/show.aspx".
                                Tpath = Tpath.Replace(fileName, xmlPage.Value.ToString().TrimStart('/'));
                                // Here "^" in the query template becomes "&", and the pattern is
                                // applied to "/" plus the file name only.
                                string s_page = Regex.Replace("/" + fileName, xmlUrl.Value.ToString(), xmlQs.Value.ToString().Replace("^", "&"), RegexOptions.IgnoreCase);
                                // Rewrites to the incoming URL with the new query string; s_url
                                // changes to the page only afterwards.
                                context.RewritePath(s_url, string.Empty, s_page);
                                s_url = xmlPage.Value.ToString();
                            }

                        }
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// No pooling or cleanup is done for returned handlers.
        /// </summary>
        public virtual void ReleaseHandler(IHttpHandler handler)
        {

        }
    }

    /// <summary>
    /// Holds the parsed rewrite rules for the whole application; the private constructor is reached
    /// only through GetSiteUrls.
    /// </summary>
    public class SiteUrls
    {
        /// <summary>
        /// Cached rule set shared by every request; it is never reset, so edits to urls.xml are not
        /// picked up by GetHandler after the first load.
        /// </summary>
        static volatile SiteUrls instance = null;

        public class URLRewrite
        {
            private string _Name;
            public string Name
            {
                get { return _Name; }
                set { _Name = value; }
            }

            private string _Pattern;
            public string Pattern
            {
                get { return _Pattern; }
                set { _Pattern = value; }
            }

            private string _Page;
            public string Page
            {
                get { return _Page; }
                set { _Page = value; }
            }

            private string _QueryString;
            public string QueryString
            {
                get { return _QueryString; }
                set { _QueryString = value; }
            }

            public URLRewrite(string name, string pattern, string page, string querystring)
            {
                _Name = name;
                _Pattern = pattern;
                _Page = page;
                _QueryString = querystring;
            }
        }

        /// <summary>
        /// URLRewrite entries in file order, which sets the precedence OnIntRewriterRepcle gives
        /// them.
        /// </summary>
        private ArrayList _Urls;
        public ArrayList Urls
        {
            get { return _Urls; }
            set { _Urls = value; }
        }

        /// <summary>
        /// Rule name to path; NameValueCollection.Add keeps duplicate names by joining their values
        /// with commas.
        /// </summary>
        private System.Collections.Specialized.NameValueCollection _Paths;
        public System.Collections.Specialized.NameValueCollection Paths
        {
            get { return _Paths; }
            set { _Paths = value; }
        }

        /// <summary>
        /// Resolved through HttpContext.Current, so the instance can only be built while a request
        /// is in progress.
        /// </summary>
        private string UrlsFile = HttpContext.Current.Server.MapPath("~/App_Data/urls.xml");

        private SiteUrls()
        {
            Urls = new ArrayList();
            Paths = new System.Collections.Specialized.NameValueCollection();

            XmlDocument xmlDoc = new XmlDocument();
            // A null resolver stops the loader from fetching external DTDs or entities.
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(UrlsFile);
            XmlNode xmlRoot = xmlDoc.SelectSingleNode("urls");

            foreach (XmlNode xmlChild in xmlRoot.ChildNodes)
            {
                if (xmlChild.NodeType != XmlNodeType.Comment)
                {
                    if (xmlChild.Name.ToLower() == "rewrite")
                    {
                        XmlAttribute xmlName = xmlChild.Attributes["name"];
                        XmlAttribute xmlPath = xmlChild.Attributes["path"];
                        XmlAttribute xmlPage = xmlChild.Attributes["page"];
                        XmlAttribute xmlQs = xmlChild.Attributes["querystring"];
                        XmlAttribute xmlUrl = xmlChild.Attributes["pattern"];

                        if (xmlName != null && xmlPath != null && xmlPage != null && xmlQs != null && xmlUrl != null)
                        {
                            Paths.Add(xmlName.Value, xmlPath.Value);
                            // The "^" to "&" swap is done once at load time, e.g. "id=$1^p=$2" is
                            // stored as "id=$1&p=$2".
                            Urls.Add(new URLRewrite(xmlName.Value, xmlUrl.Value, xmlPage.Value.Replace("^", "&"), xmlQs.Value.Replace("^", "&")));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the instance on the first call and returns the cached one afterwards; a bad or
        /// missing rules file throws from here.
        /// </summary>
        public static SiteUrls GetSiteUrls()
        {
            if (instance == null)
            {
                instance = new SiteUrls();
            }
            return instance;
        }
    }
}
