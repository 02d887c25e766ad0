/*
 * Turns one record into a static HTML file. Each public Build method loads the record through the
 * BLL and returns false when it is missing. It then resolves the template and output path, runs
 * the template parser in build mode through Parse, and writes the result with CreateHtml. For a
 * list column, PageCount runs the datalist's paging query once to learn how many pages there are,
 * and BuildCustomClassUp parses the template once per page. Template and output paths go through
 * HttpContext.Current.Server.MapPath, so these methods need a current web request.
 */
using System.IO;
using System.Text;
using System.Web;
using MelnoLia.Basic;
using MelnoLia.BLL.DataCenter;
using MelnoLia.Config;
using MelnoLia.Data.Build;
using MelnoLia.Parse;
namespace MelnoLia.Action.Build
{
    using BLL = MelnoLia.Basic.BLL;

    /// <summary>
    /// 静态生成: parses the template of a column, article or content item in build mode and writes
    /// the page under bulid.config's Dir, at the path the parser's build-mode links point to
    /// (ColumnServer.GetHtmlPath). Returns false when the record is missing or names no file;
    /// errors are thrown to the caller.
    /// </summary>
    public static class BuildCenter
    {
        /// <summary>
        /// 生成新增的文章
        /// </summary>
        public static bool BuildArticleAdd(int id)
        {
            // A new article writes the same page as an updated one, so adding simply takes the
            // update path.
            return BuildArticleUp(id);
        }

        /// <summary>
        /// 生成(更新)文章页
        /// </summary>
        public static bool BuildArticleUp(int id)
        {
            BuildArticle build = new BuildArticle();
            // A null model means the id has no article, and nothing is written.
            build.Article = new BLL.dorbefen_Article().GetModel(id);
            if (build.Article == null)
            {
                return false;
            }
            build.Template = new BLL.dorbefen_Article().GetTemPathById(id);
            // The type argument 0 is the value passed for articles and content items; column pages
            // pass 1.
            build.CreateHtml = HtmlPath(build.Article.CustomClassId, build.Article.art_HtmlFile, 0);
            build.CreateFolder = Folder(build.CreateHtml);
            // The key table and id tell the parser which record fills the template, and
            // CustomClassId picks the template group of the article's column.
            build.HtmlBody = Parse(build.Template, "dorbefen_Article", id, build.Article.CustomClassId, null);
            return CreateHtml(build.HtmlBody, build.CreateHtml);
        }

        /// <summary>
        /// 生成(更新)自定义内容页
        /// </summary>
        public static bool BuildContentUp(int id)
        {
            BuildContent build = new BuildContent();
            build.content = new BLL.dorbefen_Content().GetModel(id);
            if (build.content == null)
            {
                return false;
            }
            build.Template = new BLL.dorbefen_Content().GetTemPathById(id);
            // These are the same steps as BuildArticleUp, using the content item's HtmlFile and
            // column.
            build.CreateHtml = HtmlPath(build.content.CustomClassId, build.content.HtmlFile, 0);
            build.CreateFolder = Folder(build.CreateHtml);
            build.HtmlBody = Parse(build.Template, "dorbefen_Content", id, build.content.CustomClassId, null);
            return CreateHtml(build.HtmlBody, build.CreateHtml);
        }

        /// <summary>
        /// 生成栏目页. A list column (cc_Type 1) whose template pages its datalist gets one file per
        /// page: index.html, index_2.html, ...; a link column (cc_Type 3) has no page.
        /// </summary>
        public static bool BuildCustomClassUp(int id)
        {
            BuildCustomClass build = new BuildCustomClass();
            build.CustomClass = new BLL.dorbefen_CustomClass().GetModel(id);
            // This returns false before any template lookup, so the caller gets the same answer
            // for a link column as for a missing id.
            if (build.CustomClass == null || build.CustomClass.cc_Type == 3)
            {
                return false;
            }
            build.Template = ColumnServer.GetTemplate(id);
            build.CreateHtml = HtmlPath(id, build.CustomClass.cc_HtmlFile, 1);
            build.CreateFolder = Folder(build.CreateHtml);
            // Only list columns are counted; any other type gets 0 and is written as a single
            // page.
            int pageCount = build.CustomClass.cc_Type == 1 ? PageCount(build.Template, id) : 0;
            if (pageCount <= 1)
            {
                // With page null, Parse leaves the parser's PageObj unset.
                build.HtmlBody = Parse(build.Template, "dorbefen_CustomClass", id, id, null);
                return CreateHtml(build.HtmlBody, build.CreateHtml);
            }
            string name = Path.GetFileNameWithoutExtension(build.CreateHtml);
            // For "/news/index.html", name is "index" and ext is ".html". Page 1 keeps that path,
            // and page 3 is written to "/news/index_3.html".
            string ext = Path.GetExtension(build.CreateHtml);
            for (int i = 1; i <= pageCount; i++)
            {
                BodyInfo.Repeate.PageAttribute page = new BodyInfo.Repeate.PageAttribute();
                // PageUrl names the later pages as name_$page$ext, matching the files this loop
                // writes, while PageDefaultUrl names page 1, which keeps the unsuffixed name.
                page.PageUrl = name + "_$page$" + ext;
                page.PageDefaultUrl = name + ext;
                page.PagCur = i.ToString();
                build.HtmlBody = Parse(build.Template, "dorbefen_CustomClass", id, id, page);
                // The loop stops at the first page that fails to write, and pages already written
                // stay on disk.
                if (!CreateHtml(build.HtmlBody, i == 1 ? build.CreateHtml : build.CreateFolder + "/" + name + "_" + i + ext))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 页数 of the paged datalist in the template, counted on the same table and where as the
        /// parser pages it (the datalist's own attributes, else those of its item); 0 when the
        /// template pages nothing.
        /// </summary>
        private static int PageCount(string template, int cid)
        {
            // The template file is read raw, not parsed, only to read the attributes of its
            // datalist tag.
            string html = DistillData.GetHtmlByTamPath(HttpContext.Current.Server.MapPath(template));
            string item = DistillData.GetStringAttributeValue(html, "datalist", "item");
            // An item attribute that names a registered query supplies default attributes. An
            // unknown item gives an empty TagSql, so only the datalist's own attributes count.
            TagSql tag = ParseCorrSql.ItemTagSql.ContainsKey(item) ? ParseCorrSql.GetCorrSqlByIname(item) : new TagSql();
            string page = Attribute(html, "page", tag.Page);
            string table = Attribute(html, "table", tag.Table);
            int linage = Utility.SafeConvert.ToInt(Attribute(html, "linage", tag.Linage));
            // Paging needs page set to "on" in any letter case, a table and a positive linage.
            // Without all three the column is written as one page.
            if (page.ToLower() != "on" || table == string.Empty || linage <= 0)
            {
                return 0;
            }
            // For example, a where of "cid={key_id}" with cid 7 becomes "cid=7".
            string where = Attribute(html, "where", tag.Where).Replace("{key_id}", cid.ToString()).Replace("{key_table}", "dorbefen_CustomClass");
            string sort = Attribute(html, "pagesort", tag.PageSort);
            int pageCount = 0;
            int recordCount = 0;
            // Page 1 is requested with linage rows per page only to get the totals back through
            // the ref arguments.
            new PageDataSet().AppPageDataSet(table, sort, linage, 1, where, ref pageCount, ref recordCount);
            return pageCount;
        }

        private static string Attribute(string html, string name, string itemValue)
        {
            string value = DistillData.GetStringAttributeValue(html, "datalist", name);
            // A non-empty attribute on the datalist tag wins; otherwise the item's value is used,
            // and a null item value becomes empty.
            return value != string.Empty ? value : itemValue ?? string.Empty;
        }

        private static string Parse(string template, string key_table, int key_id, int cid, BodyInfo.Repeate.PageAttribute page)
        {
            BodyInfo binfo = new BodyInfo(key_table, key_id.ToString());
            binfo.ParseTemAction = ParseEnum.ParseTemAction.Build;
            // The template group comes from cid, the column, not from key_id, so articles and
            // content items use their column's group.
            binfo.CurrentTemplateGroupGuid = ColumnServer.GetTemplateGroupByid(cid);
            if (page != null)
            {
                binfo.PageObj = page;
            }
            return ParseHTML.GetTemToParse(HttpContext.Current.Server.MapPath(template), binfo);
        }

        private static string HtmlPath(int cid, string htmlfile, int type)
        {
            return ColumnServer.GetHtmlPath(new ColumnServer().GetCustomClassPath(cid), htmlfile, type);
        }

        private static string Folder(string htmlpath)
        {
            // This keeps everything before the last slash, so "/news/index.html" gives "/news". A
            // path with no slash, or with only a leading one, gives an empty string.
            return htmlpath.Substring(0, htmlpath.LastIndexOf('/') + 1).TrimEnd('/');
        }

        /// <summary>
        /// 写入静态页, htmlpath being relative to bulid.config's Dir
        /// </summary>
        private static bool CreateHtml(string html, string htmlpath)
        {
            // A path ending in "/" names no file, so nothing is written.
            if (htmlpath.EndsWith("/"))
            {
                return false;
            }
            string dir = MelnoLia.Config.BuildInfo.GetBuildInfo().Dir ?? string.Empty;
            // A null Dir counts as empty, and its trailing slash is dropped because htmlpath is
            // appended directly. For example, Dir "/html/" and "/news/a.html" give
            // "/html/news/a.html".
            string file = HttpContext.Current.Server.MapPath(dir.TrimEnd('/') + htmlpath);
            // Missing folders along the path are created first; folders that already exist are
            // left as they are.
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            // Any existing page is overwritten, using the encoding named in the site's basic
            // config.
            File.WriteAllText(file, html, Encoding.GetEncoding(MelnoLia.Config.Basic.Encoding));
            return true;
        }
    }
}
