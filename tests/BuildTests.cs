/*
 * Drives the static page builder end to end and reads each generated HTML file back to check its
 * heading or links. Eleven articles are inserted through the BLL into the 新闻 column, and one more
 * is posted through the article form with build on save. Then a multi-select batch, single items,
 * two column indexes and a custom content item are built. The constructor installs the site if
 * needed and switches the data layer to the site's database, and Dispose ends that switch. The
 * order of steps matters: the list pages are checked only after the article edit and the rebuilds
 * that follow it.
 */
using System;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using MelnoLia.Utility;
using Xunit;

namespace MelnoLia.Tests
{
    // J12 static pages of the default template group, built by /Manage/Build/ from the list rows, the
    // multi-select and the article's "build on save", and read back from bulid.config's Dir (~/html/) on
    // the started site. The articles of the list are written into the site's database through the BLL.
    public class BuildTests : IDisposable
    {
        /// <summary>
        /// This template group GUID scopes the column lookups, so only columns of the default group
        /// are matched by name.
        /// </summary>
        const string Group = "2B62EB20-67AA-4295-9EF2-B866569887FB";
        readonly IDisposable siteDatabase;
        /// <summary>
        /// Holds the first 8 hex digits of a new GUID. It tags titles, file paths and the build
        /// pattern, so this run's output is told apart from earlier runs.
        /// </summary>
        readonly string run = Guid.NewGuid().ToString("N").Substring(0, 8);

        public BuildTests()
        {
            Site.EnsureInstalled();
            siteDatabase = TestEnvironment.UseSiteDatabase();
        }

        public void Dispose()
        {
            siteDatabase.Dispose();
        }

        static int Column(string name)
        {
            // ExecuteScalar returns null when no column has the name, and Convert.ToInt32(null)
            // gives 0, so a missing column shows up as id 0 rather than as an exception.
            using (var connection = new SqlConnection(DbHelperSQL.connectionString))
            using (var command = new SqlCommand("select cc_ID from dorbefen_CustomClass where cc_TemplateGroup='" + Group + "' and cc_Name=@n", connection))
            {
                command.Parameters.AddWithValue("@n", name);
                connection.Open();
                return Convert.ToInt32(command.ExecuteScalar());
            }
        }

        [Fact]
        public void ColumnsArticlesAndContentItemsAreWrittenAsHtml()
        {
            var articles = new MelnoLia.Basic.BLL.dorbefen_Article();
            // There are eleven articles so that the oldest, a1, lands on the list's second page,
            // index_2.html, as checked further down.
            int[] ids = new int[11];
            for (int i = 0; i < ids.Length; i++)
            {
                // Each art_HtmlFile such as "/" + run + "/a2.html" is built under the column
                // folder, which yields /html/news/<run>/a2.html.
                ids[i] = articles.Add(new MelnoLia.Data.Model.dorbefen_Article
                {
                    art_Title = "文章" + run + "-" + (i + 1), art_Con = "<p>正文</p>", art_Author = "", art_Attribute = "", art_HrefUrl = "",
                    art_HtmlFile = "/" + run + "/a" + (i + 1) + ".html", CustomClassId = Column("新闻"), art_AddTime = DateTime.Now, art_UpDateTime = DateTime.Now
                });
            }
            var browser = Browser.SignedIn();
            // Holds name/value pairs shared by the article form and the content form.
            // txt_BuildPattern = run puts the built file in folder <run>, txt_art_HtmlFile
            // supplies its name and txt_art_HtmlFile2 its extension. For example, "saved" gives
            // /html/news/<run>/saved.html.
            string[] common = { "txt_art_AbTitle", "", "txt_art_TitleColor", "", "txt_art_Tags", "", "txt_art_From", "", "txt_txt_art_From2", "", "txt_art_Author", "",
                "txt_art_Pic", "", "txt_art_AbCon", "", "txt_art_AddTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "ra_art_PageWay", "false",
                "ra_art_IsAllowComment", "true", "txt_BuildPattern", run, "txt_art_HtmlFile2", ".html", "txt_art_HrefUrl", "", "ra_ra_art_AudiTing", "1" };
            // ra_art_Build = True builds the page as part of the save, so the next line can fetch
            // it without a separate build request.
            Assert.Contains("添加成功", browser.Post("/Manage/Content/ArticleCreat.aspx?action=add", Concat(common, "hid_ccid", Column("新闻").ToString(),
                "txt_art_Title", "保存" + run, "txt_art_Con", "<p>保存的正文</p>", "ra_art_Build", "True", "txt_art_HtmlFile", "saved")));
            Assert.Contains("<h2>保存" + run + "</h2>", browser.Get("/html/news/" + run + "/saved.html"));

            // BuildCall answers with a page whose iframe runs the batch. The iframe src is
            // HTML-encoded, so &amp; is turned back into & before the src is requested.
            string call = browser.Get("/Manage/Build/BuildCall.aspx?key_table=dorbefen_Article&listid=" + ids[0] + "," + ids[1]);
            string frame = Regex.Match(call, "<iframe src=\"([^\"]+)\"").Groups[1].Value.Replace("&amp;", "&");
            // SetProgress('2','2') is the progress call for the second of two items, matching the
            // two ids in listid.
            Assert.Contains("SetProgress('2','2');", browser.Get("/Manage/Build/" + frame));
            Assert.Contains("<h2>文章" + run + "-2</h2>", browser.Get("/html/news/" + run + "/a2.html"));
            // The title changes only in the database. a1.html keeps the old heading until
            // BuildItem rebuilds it on the next line.
            var first = articles.GetModel(ids[0]);
            first.art_Title = "改过" + run;
            articles.Update(first);
            Assert.Contains("生成成功", browser.Get("/Manage/Build/BuildItem.aspx?key_table=dorbefen_Article&key_id=" + ids[0] + "&action=go"));
            Assert.Contains("<h2>改过" + run + "</h2>", browser.Get("/html/news/" + run + "/a1.html"));

            // The home and 新闻 indexes are rebuilt after every article change, so their links show
            // the edited title and the article saved through the form.
            foreach (string name in new[] { "首页", "新闻" })
            {
                Assert.Contains("生成成功", browser.Get("/Manage/Build/BuildItem.aspx?key_id=" + Column(name) + "&key_table=dorbefen_CustomClass&action=go"));
            }
            // Links in the built pages point at site paths without the /html prefix, for example
            // /news/<run>/saved.html.
            Assert.Contains("<a href=\"/news/" + run + "/saved.html\">保存" + run + "</a>", browser.Get("/html/index.html"));
            Assert.Contains("<a href=\"/news/" + run + "/a11.html\">文章" + run + "-11</a>", browser.Get("/html/news/index.html"));
            string second = browser.Get("/html/news/index_2.html");
            Assert.Contains("<a href=\"/news/" + run + "/a1.html\">改过" + run + "</a>", second);
            // On page two, the pager links page 1 to index.html and marks 2 with the current span.
            Assert.Contains("<a href='index.html'>1</a><span class='current'>2</span>", second);

            // Creates a top column on dorbefen_Content. The hid_t_tem_* fields carry the template
            // GUIDs it stores, and the visible t_tem_* fields only carry "x".
            Assert.Contains("栏目发布成功", browser.Post("/Manage/Column/ColumnCreate.aspx?action=add", "hid_cc_type", "1", "hi_p_id", "0", "txt_cc_Name", "c" + run,
                "txt_cc_Tax", "9", "hid_o_table", "dorbefen_Content", "t_tem_list", "x", "hid_t_tem_list", "9F4E5A61-2C1B-4D3E-8A7F-0B1C2D3E4F02", "t_tem_con", "x",
                "hid_t_tem_con", "9F4E5A61-2C1B-4D3E-8A7F-0B1C2D3E4F05", "txt_cc_Dirname", "c" + run, "txt_cc_HtmlFile", "index.html", "sel_cc_Display", "block"));
            Assert.Contains("添加成功", browser.Post("/Manage/Content/CreateContent.aspx?action=add", Concat(common, "dtid", "0", "hid_ccid", Column("c" + run).ToString(),
                "txt_art_Title", "内容" + run, "txt_art_Con", "<p>内容的正文</p>", "ra_art_Build", "true", "txt_art_HtmlFile", "item")));
            string list = browser.Get("/Manage/Content/ContentList.aspx");
            // The build link is relative (../Build/BuildItem.aspx?...). It is therefore requested
            // under /Manage/Content/, after decoding &amp;.
            string build = Regex.Match(list, "\"(\\.\\./Build/BuildItem\\.aspx\\?key_table=dorbefen_Content[^\"]+)\"").Groups[1].Value.Replace("&amp;", "&");
            Assert.Contains("生成成功", browser.Get("/Manage/Content/" + build));
            // A content item is built under its column's Dirname c<run> and then the pattern
            // folder <run>.
            Assert.Contains("<h2>内容" + run + "</h2>", browser.Get("/html/c" + run + "/" + run + "/item.html"));
        }

        /// <summary>
        /// Returns a new array holding common followed by fields, so the caller's pairs come after
        /// the shared ones. Neither input is changed.
        /// </summary>
        static string[] Concat(string[] common, params string[] fields)
        {
            var all = new string[common.Length + fields.Length];
            common.CopyTo(all, 0);
            fields.CopyTo(all, common.Length);
            return all;
        }
    }
}
