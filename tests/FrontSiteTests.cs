/*
 * Reads the started site as an anonymous visitor. Articles, a single page, language texts and a
 * download entry are written straight through the BLL. Then the front pages, the language switch,
 * the view counter, rewritten URLs, the error page and the system log are checked through a
 * Browser that never signs in. The constructor installs the site when needed and switches the data
 * layer to the site's database, and Dispose ends that switch, so the BLL writes land where the
 * site reads. Titles carry the run tag, and two tests add eleven articles so that the oldest of
 * them falls onto page two.
 */
using System;
using System.Data.SqlClient;
using System.Net;
using MelnoLia.Utility;
using Xunit;

namespace MelnoLia.Tests
{
    // J13 front site from the default template group, J14 language switch, view counter and download, J32 URL
    // rewriting, error page and error log, on the started site. Articles, single pages and English texts
    // are written into the site's database through the program's BLL (the admin pages that write them
    // are another job's), then read as a visitor reads them.
    public class FrontSiteTests : IDisposable
    {
        const string Group = "2B62EB20-67AA-4295-9EF2-B866569887FB";
        readonly IDisposable siteDatabase;
        readonly string run = Guid.NewGuid().ToString("N").Substring(0, 8);

        public FrontSiteTests()
        {
            Site.EnsureInstalled();
            siteDatabase = TestEnvironment.UseSiteDatabase();
        }

        public void Dispose()
        {
            siteDatabase.Dispose();
        }

        /// <summary>
        /// Runs one query with one parameter and returns ExecuteScalar's raw result, which is null
        /// when no row matches.
        /// </summary>
        static object Scalar(string sql, string name, object value)
        {
            using (var connection = new SqlConnection(DbHelperSQL.connectionString))
            using (var command = new SqlCommand(sql, connection))
            {
                command.Parameters.AddWithValue(name, value);
                connection.Open();
                return command.ExecuteScalar();
            }
        }

        static int Column(string name)
        {
            // When the column is missing, ExecuteScalar yields null and Convert.ToInt32(null)
            // gives 0.
            return Convert.ToInt32(Scalar("select cc_ID from dorbefen_CustomClass where cc_TemplateGroup='" + Group + "' and cc_Name=@n", "@n", name));
        }

        int AddArticle(string title)
        {
            return new MelnoLia.Basic.BLL.dorbefen_Article().Add(new MelnoLia.Data.Model.dorbefen_Article
            {
                art_Title = title, art_Con = "<p>正文 " + title + "</p>", art_Author = "作者", art_Attribute = "", art_HtmlFile = "", art_HrefUrl = "",
                CustomClassId = Column("新闻"), art_AddTime = DateTime.Now, art_UpDateTime = DateTime.Now
            });
        }

        [Fact]
        public void HomeColumnArticleAndSinglePageShowTheirContent()
        {
            int first = AddArticle("文章" + run + "-1");
            for (int i = 2; i <= 11; i++) AddArticle("文章" + run + "-" + i);
            var browser = new Browser();

            string home = browser.Get("/");
            Assert.Contains("文章" + run + "-11</a>", home);
            Assert.Contains("<li><a href=\"/View/Column.aspx?cid=" + Column("新闻") + "\">新闻</a></li>", home);
            string list = browser.Get("/View/Column.aspx?cid=" + Column("新闻"));
            Assert.Contains("文章" + run + "-2</a>", list);
            // The "</a>" suffix keeps "-1" from matching "-10" or "-11". The oldest article must
            // be missing from page one and present on page 2.
            Assert.DoesNotContain("文章" + run + "-1</a>", list);
            Assert.Contains("文章" + run + "-1</a>", browser.Get("/View/Column.aspx?cid=" + Column("新闻") + "&page=2"));
            string article = browser.Get("/View/Content.aspx?id=" + first + "&table=dorbefen_Article");
            Assert.Contains("<h2>文章" + run + "-1</h2>", article);
            Assert.Contains("<p>正文 文章" + run + "-1</p>", article);
            // The article page embeds the view counter call used in EachViewIsCounted.
            Assert.Contains("/Call/upViews.aspx?key_table=dorbefen_Article&key_id=" + first + "&ele=views", article);

            int about = Column("关于我们");
            var pages = new MelnoLia.Basic.BLL.dorbefen_SinglePage();
            object id = Scalar("select sp_ID from dorbefen_SinglePage where sp_CustomClassId=@c", "@c", about);
            // The column's existing single page is reused when there is one, otherwise a new row
            // is built. In both cases spId is the row the page is read from.
            var page = id == null ? new MelnoLia.Data.Model.dorbefen_SinglePage { sp_CustomClassId = about, sp_AddTime = DateTime.Now } : pages.GetModel(Convert.ToInt32(id));
            page.sp_Title = "关于" + run;
            page.sp_Con = "<p>简介 " + run + "</p>";
            int spId = id == null ? pages.Add(page) : page.sp_ID;
            if (id != null) pages.Update(page);
            string single = browser.Get("/View/Content.aspx?id=" + spId + "&table=dorbefen_SinglePage");
            Assert.Contains("<h2>关于" + run + "</h2><div class=\"con\"><p>简介 " + run + "</p></div>", single);
        }

        [Fact]
        public void EnglishShowsTheTextsSavedForLanguageThree()
        {
            int id = AddArticle("中文标题" + run);
            var languages = new MelnoLia.Basic.BLL.dorbefen_Language();
            // A language row is keyed by table, row id and field name. LanguageType 3 is the text
            // shown after switching to type 3.
            languages.Add(new MelnoLia.Data.Model.dorbefen_Language { FromTable = "dorbefen_Article", FieldId = id, FieldName = "art_Title", FieldValue = "English title " + run, LanguageType = 3, AddTime = DateTime.Now });
            string path = "/View/Content.aspx?id=" + id + "&table=dorbefen_Article";
            var browser = new Browser();

            // The switch redirects to the from path, and the choice holds for later requests made
            // by the same Browser.
            browser.Get("/Call/SwitchLanguage.aspx?type=3&from=" + path);
            Assert.Equal(path, browser.Location);
            Assert.Contains("<h2>English title " + run + "</h2>", browser.Get(path));
            Assert.Contains("English title " + run + "</a>", browser.Get("/"));
            // After the switch, the pager text on the column page is English too.
            Assert.Contains("Previous</span>", browser.Get("/View/Column.aspx?cid=" + Column("新闻")));
            browser.Get("/Call/SwitchLanguage.aspx?type=1&from=" + path);
            Assert.Contains("<h2>中文标题" + run + "</h2>", browser.Get(path));
        }

        [Fact]
        public void EachViewIsCounted()
        {
            int id = AddArticle("计数" + run);
            var browser = new Browser();
            browser.Get("/Call/upViews.aspx?key_table=dorbefen_Article&key_id=" + id + "&ele=views");
            string script = browser.Get("/Call/upViews.aspx?key_table=dorbefen_Article&key_id=" + id + "&ele=views");
            // After two calls the database holds 2, while the second call's script shows '1', the
            // count read before that call's increment.
            Assert.Contains("document.getElementById(\"views\").innerHTML='1'", script);
            Assert.Equal(2, new MelnoLia.Basic.BLL.dorbefen_Article().GetModel(id).art_Views);
        }

        [Fact]
        public void RewrittenUrlServesItsPageAndMissingPageShowsTheErrorPage()
        {
            int id = AddArticle("改写" + run);
            var browser = new Browser();
            // /article-<id>.aspx is rewritten to the article's content page.
            Assert.Contains("<h2>改写" + run + "</h2>", browser.Get("/article-" + id + ".aspx"));

            string missing = "/missing-" + run + ".aspx";
            Assert.Contains("未找到此页!", browser.Get(missing));
            // The missing page is logged under the full site URL, not under the path alone.
            Assert.Equal("未找到此页面", Scalar("select sys_Log_Logcon from dorbefen_System_Log where sys_Log_Url=@u", "@u", TestEnvironment.SiteUrl + missing));
        }

        [Fact]
        public void SoftwareFileIsDownloadedByItsId()
        {
            string file = "/Template/" + Group + "/_foot.html";
            // This entry comes from the MelnoLia.BLL namespace, not Basic.BLL. s_Down_Url is a
            // site file whose contents getDate.ashx returns.
            int id = new MelnoLia.BLL.dorbefen_Soft().Add(new MelnoLia.Model.dorbefen_Soft { s_Title = "下载" + run, s_Down_Url = file, s_AddTime = DateTime.Now });
            var browser = new Browser();
            Assert.Equal(browser.Get(file), browser.Get("/Call/getDate.ashx?sid=" + id));
            Assert.Equal("文件不存在", browser.Get("/Call/getDate.ashx?sid=" + (id + 1000)));
        }

        [Fact]
        public void RewrittenColumnPageLinksBackToItsFirstPage()
        {
            for (int i = 1; i <= 11; i++) AddArticle("翻页" + run + "-" + i);
            var browser = new Browser();
            string address = "/View/column-" + Column("新闻") + "-2.aspx";
            // The page-1 link on the rewritten page is relative. It is resolved against the
            // rewritten address with a placeholder host, and only the path and query are kept.
            string back = System.Text.RegularExpressions.Regex.Match(browser.Get(address), "<a href='([^']*page=1)'>1</a>").Groups[1].Value;
            Assert.Contains("翻页" + run + "-11</a>", browser.Get(new Uri(new Uri("http://site" + address), back).PathAndQuery));
        }

        [Fact]
        public void UnhandledErrorIsLogged()
        {
            // An id near int.MaxValue, minus a random offset below a million, gives each run its
            // own path for an article that is not there.
            string path = "/View/Content.aspx?id=" + (int.MaxValue - new Random().Next(1000000)) + "&table=dorbefen_Article";
            var browser = new Browser();
            browser.Get(path);
            Assert.Equal(HttpStatusCode.InternalServerError, browser.Status);
            Assert.NotNull(Scalar("select sys_Log_ID from dorbefen_System_Log where sys_Log_Url=@u", "@u", TestEnvironment.SiteUrl + path));
        }
    }
}
