/*
 * Checks how the business layer resolves an article's template path. Two templates and two columns
 * are written: one column names both a list and a content template, and the other names only the
 * list template. Articles in each column are then looked up. The static constructor points the
 * data layer at the test database before any test runs. Tag gives each template its own group
 * GUID, so rows from earlier runs are never matched.
 */
using System;
using Xunit;

namespace MelnoLia.Tests
{
    // The v3.1.3 business layer (MelnoLia.Basic.BLL) over its data layer (MelnoLia.Basic.DAL) against the
    // SQL Server stand-in that .ci/run starts with the install schema; rows are told apart by a fresh tag.
    public class BasicDataLayerTests
    {
        /// <summary>
        /// A static constructor runs once, before the type is first used, so every BLL and DAL call
        /// below already goes to the test database.
        /// </summary>
        static BasicDataLayerTests() { TestEnvironment.UseTestDatabase(); }

        static string Tag()
        {
            // The "N" format gives 32 hex digits with no hyphens.
            return Guid.NewGuid().ToString("N");
        }

        static MelnoLia.Data.Model.dorbefen_Template NewTemplate(string group, string path)
        {
            return new MelnoLia.Data.Model.dorbefen_Template
            {
                Guid = Guid.NewGuid().ToString(), Acon = "内容页", Con = "", FilePath = path, DataTid = 0, ConTable = "dorbefen_Article",
                TYPE = 1, GroupGuid = group, AddTime = DateTime.Now, UpTime = DateTime.Now
            };
        }

        [Fact]
        public void ArticleTemplatePathIsTheContentTemplateElseTheColumnTemplate()
        {
            var templates = new MelnoLia.Basic.BLL.dorbefen_Template();
            var content = NewTemplate(Tag(), "/Templates/show.html");
            var column = NewTemplate(Tag(), "/Templates/list.html");
            templates.Add(content);
            templates.Add(column);
            var classes = new MelnoLia.Basic.DAL.dorbefen_CustomClass();
            // This column carries content.Guid as its content template, so its article should
            // resolve to show.html. The next column passes "" instead, so its article has to fall
            // back to the column template, list.html.
            int withBoth = classes.Add(NewColumn(column.Guid, content.Guid));
            int columnOnly = classes.Add(NewColumn(column.Guid, ""));

            var articles = new MelnoLia.Basic.BLL.dorbefen_Article();
            int first = articles.Add(NewArticle(withBoth));
            int second = articles.Add(NewArticle(columnOnly));

            Assert.Equal(withBoth.ToString(), articles.GetCustomClassIdById(first));
            Assert.Equal("/Templates/show.html", articles.GetTemPathById(first));
            Assert.Equal("/Templates/list.html", articles.GetTemPathById(second));
            // An id of -1 matches no article, and the expected result is an empty string rather
            // than null or an exception.
            Assert.Equal("", articles.GetTemPathById(-1));
        }

        static MelnoLia.Data.Model.dorbefen_CustomClass NewColumn(string template, string contentTemplate)
        {
            var c = new MelnoLia.Data.Model.dorbefen_CustomClass { cc_Name = "新闻", cc_TemplateGuid = template, cc_ContemplateGuid = contentTemplate, cc_AddTime = DateTime.Now, cc_UpTime = DateTime.Now };
            // The chained assignment gives each listed string member the value "", so the insert
            // receives none of them as null.
            c.cc_TemplateGroup = c.cc_Guid = c.cc_PGuid = c.cc_Dirname = c.cc_HtmlFile = c.cc_Link = c.cc_Display = c.cc_ConTable = c.cc_InputTemplateGuid = "";
            c.cc_Domain = c.cc_Title = c.cc_KeyWords = c.cc_Description = c.cc_Con = c.cc_Pic = c.cc_Target = "";
            return c;
        }

        static MelnoLia.Data.Model.dorbefen_Article NewArticle(int classId)
        {
            var a = new MelnoLia.Data.Model.dorbefen_Article { art_Title = "标题", CustomClassId = classId, art_AddTime = DateTime.Now, art_UpDateTime = DateTime.Now };
            // The same chained assignment is applied to the article's string members that the test
            // does not inspect.
            a.art_Attribute = a.art_AbTitle = a.art_TitleColor = a.art_Tags = a.art_From = a.art_Author = a.art_Pic = a.art_AbCon = a.art_Con = "";
            a.art_KeyWords = a.art_Description = a.art_HtmlFile = a.art_HrefUrl = a.art_Ato = "";
            return a;
        }
    }
}
