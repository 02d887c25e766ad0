using MelnoLia.Parse;
using Xunit;

namespace MelnoLia.Tests
{
    // A paged column is built as list.html, list_2.html, ...; the pager of a built page links page 1
    // to the default file and the others through the $page$ pattern.
    public class ParseTemplateTests
    {
        [Fact]
        public void BuiltPagerLinksPageOneToTheDefaultFile()
        {
            BodyInfo.Repeate.PageAttribute page = new BodyInfo.Repeate.PageAttribute();
            page.PageUrl = "list_$page$.html";
            page.PageDefaultUrl = "list.html";
            page.PagCur = "2";

            string html = ParseHTML.PageLabelBuild(page, 3);

            Assert.Contains("<a href='list.html'> < <language>上一页</language></a>", html);
            Assert.Contains("<span class='current'>2</span>", html);
            Assert.Contains("<a href='list_3.html'>3</a>", html);
            Assert.DoesNotContain("list_1.html", html);
        }
    }
}
