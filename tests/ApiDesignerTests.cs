/*
 * End-to-end xUnit tests drive the running site through Browser. A signed-in browser fills in the
 * data-API designer, and the list page is scraped for the new API's id. A new Browser without
 * sign-in then calls /API/?id= to check the answers. Every name carries 8 random hex characters so
 * separate runs do not see each other's rows.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace MelnoLia.Tests
{
    // J30 data API designer, on the started site.
    public class ApiDesignerTests
    {
        // An API over the articles table made on the designer page; its id as the list shows it.
        static string Create(Browser browser, string useType, string mode, string[] show, string[] input, string[] checks, string where)
        {
            // The form is a flat name, value list. Each checked column adds one ShowColum or
            // InputColum entry, or a pair of NoRepeatColumList and NoDataCoumList entries, as
            // repeated checkbox values.
            string name = "接口" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var form = new System.Collections.Generic.List<string> { "Name", name, "EnName", "e", "Con", "", "UseType", useType, "KeyTable", "dorbefen_Article",
                "IsDomain", "", "IsIpList", "", "StaticWhere", where, "RequestMode", mode, "ReturnData", "10", "Button1", "保存" };
            foreach (string c in show) form.AddRange(new[] { "ShowColum", c });
            foreach (string c in input) form.AddRange(new[] { "InputColum", c });
            foreach (string c in checks) form.AddRange(new[] { "NoRepeatColumList", c, "NoDataCoumList", c });
            Assert.Contains("创建成功!", browser.PostBack("/Manage/API/CreateDataApi.aspx", form.ToArray()));
            // The id is the number in the table cell just before the cell holding the unique name.
            // If nothing matches, the result is an empty string.
            return Regex.Match(browser.Get("/Manage/API/DataList.aspx"), "<td>(\\d+)</td>\\s*<td>" + name + "</td>").Groups[1].Value;
        }

        [Fact]
        public void ListApiAnswersTheChosenColumnsOfItsRowsNewestFirstInItsMethod()
        {
            var browser = Browser.SignedIn();
            string author = "作者" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // UseType "3" with RequestMode "2" builds the API that accepts the posts below. Each
            // post stores a title and the shared unique author.
            string add = Create(browser, "3", "2", new string[0], new[] { "art_Title", "art_Author" }, new string[0], "");
            Assert.Equal("\"添加成功\"", browser.Post("/API/?id=" + add, "art_Title", "第一篇", "art_Author", author));
            Assert.Equal("\"添加成功\"", browser.Post("/API/?id=" + add, "art_Title", "第二篇", "art_Author", author));

            // The list API filters on the author through StaticWhere, so only these two rows come
            // back, the second post first. A POST to this API is refused.
            string list = Create(browser, "1", "1", new[] { "art_Title" }, new string[0], new string[0], "art_Author='" + author + "'");
            Assert.Equal("[{\"art_Title\":\"第二篇\"},{\"art_Title\":\"第一篇\"}]", new Browser().Get("/API/?id=" + list));
            Assert.Equal("\"请求方式错误\"", new Browser().Post("/API/?id=" + list, "a", "1"));
        }

        [Fact]
        public void AddApiRefusesAnEmptyAndARepeatedValue()
        {
            var browser = Browser.SignedIn();
            string title = "标题" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // The checked column goes into both the no-repeat and the no-empty lists. The second
            // identical title and the empty title are therefore each refused with their own
            // message.
            string add = Create(browser, "3", "2", new string[0], new[] { "art_Title" }, new[] { "art_Title" }, "");
            Assert.Equal("\"添加成功\"", browser.Post("/API/?id=" + add, "art_Title", title));
            Assert.Equal("\"art_Title已存在\"", browser.Post("/API/?id=" + add, "art_Title", title));
            Assert.Equal("\"art_Title不能为空\"", browser.Post("/API/?id=" + add, "art_Title", ""));
        }

        [Fact]
        public void ApiIsCreatedListedSearchedEditedAndShownWithSampleCode()
        {
            var browser = Browser.SignedIn();
            string name = "接口" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Assert.Contains("创建成功!", browser.PostBack("/Manage/API/CreateDataApi.aspx", "Name", name, "EnName", "artlist", "Con", "",
                "UseType", "1", "KeyTable", "dorbefen_Article", "ShowColum", "art_ID,art_Title", "InputColum", "art_ID",
                "IsDomain", "", "IsIpList", "", "StaticWhere", "", "RequestMode", "1", "ReturnData", "20", "Button1", "保存"));
            string today = DateTime.Now.ToString("yyyy-MM-dd");
            // A search on AddTime with today's date as both ends must list the new API, while a
            // range in 2000 must not.
            string found = browser.Get("/Manage/API/DataList.aspx?action=search&fitime=1&time_name=AddTime&txt_start_time=" + today + "&txt_end_time=" + today);
            string id = Regex.Match(found, "<td>(\\d+)</td>\\s*<td>" + name + "</td>").Groups[1].Value;
            Assert.NotEqual("", id);
            Assert.DoesNotContain(name, browser.Get("/Manage/API/DataList.aspx?action=search&fitime=1&time_name=AddTime&txt_start_time=2000-01-01&txt_end_time=2000-01-02"));
            Assert.Matches("<td>" + id + "</td>\\s*<td>" + name + "</td>", browser.Get("/Manage/API/DataList.aspx?action=search&sel_key=art_title&txt_con=" + Uri.EscapeDataString(name)));

            string edit = "/Manage/API/DataEdit.aspx?id=" + id;
            // The edit posts back the hidden id, add time and call count along with a changed
            // name, an added art_AddTime column and RequestMode 2. The info page and the sample
            // code must then reflect these changes.
            Assert.Contains("已修改成功!", browser.PostBack(edit, "hidId", id, "hidAddTime", DateTime.Now.ToString(), "hidCallInt", "1",
                "Name", name + "改", "EnName", "artlist", "Con", "", "UseType", "1", "KeyTable", "dorbefen_Article", "ShowColum", "art_ID,art_Title,art_AddTime",
                "InputColum", "art_ID", "IsDomain", "", "IsIpList", "", "StaticWhere", "", "RequestMode", "2", "ReturnData", "20", "Button1", "保存"));
            string info = browser.Get("/Manage/API/DataInfo.aspx?id=" + id);
            Assert.Contains(name + "改", info);
            Assert.Contains("art_ID,art_Title,art_AddTime", info);
            string code = browser.Get("/Manage/API/DataViewCode.aspx?id=" + id);
            Assert.Contains("$.post(\"/API/?id=" + id + "\"", code);
            Assert.Contains("c.art_AddTime", code);
            Assert.Contains("javascript:del(" + id + ")", browser.Get("/Manage/API/DataList.aspx"));
            // Deleting through ActionCenter removes the row, after which the list no longer has an
            // edit link for it.
            Assert.Contains("已完成1条数据删除", browser.Get("/Manage/Content/ActionCenter.aspx?action=delall&key_table=dorbefen_API&listid=" + id));
            Assert.DoesNotContain("DataEdit.aspx?id=" + id + "\"", browser.Get("/Manage/API/DataList.aspx"));

            // the front's test page posts to a page of this site and shows its answer
            string answer = new Browser().PostBack("/API/Test.aspx", "URL", TestEnvironment.SiteUrl + "/Manage/ajax/item.aspx?action=getcolumns&tablename=dorbefen_API",
                "TextBox_pass", "a=1", "DropDownList1", "POST", "TextBox3", "", "Button1", "提交");
            Assert.Contains("{&quot;name&quot;:&quot;KeyTable&quot;", answer);
        }
    }
}
