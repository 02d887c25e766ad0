using System;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace MelnoLia.Tests
{
    // J30 data API designer, on the started site.
    public class ApiDesignerTests
    {
        [Fact]
        public void ApiIsCreatedListedSearchedEditedAndShownWithSampleCode()
        {
            var browser = Browser.SignedIn();
            string name = "接口" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Assert.Contains("创建成功!", browser.PostBack("/Manage/API/CreateDataApi.aspx", "Name", name, "EnName", "artlist", "Con", "",
                "UseType", "1", "KeyTable", "dorbefen_Article", "ShowColum", "art_ID,art_Title", "InputColum", "art_ID",
                "IsDomain", "", "IsIpList", "", "StaticWhere", "", "RequestMode", "1", "ReturnData", "20", "Button1", "保存"));
            string today = DateTime.Now.ToString("yyyy-MM-dd");
            string found = browser.Get("/Manage/API/DataList.aspx?action=search&fitime=1&time_name=AddTime&txt_start_time=" + today + "&txt_end_time=" + today);
            string id = Regex.Match(found, "<td>(\\d+)</td>\\s*<td>" + name + "</td>").Groups[1].Value;
            Assert.NotEqual("", id);
            Assert.DoesNotContain(name, browser.Get("/Manage/API/DataList.aspx?action=search&fitime=1&time_name=AddTime&txt_start_time=2000-01-01&txt_end_time=2000-01-02"));

            string edit = "/Manage/API/DataEdit.aspx?id=" + id;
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
            Assert.Contains("已完成1条数据删除", browser.Get("/Manage/Content/ActionCenter.aspx?action=delall&key_table=dorbefen_API&listid=" + id));
            Assert.DoesNotContain("DataEdit.aspx?id=" + id + "\"", browser.Get("/Manage/API/DataList.aspx"));

            // the front's test page posts to a page of this site and shows its answer
            string answer = new Browser().PostBack("/API/Test.aspx", "URL", TestEnvironment.SiteUrl + "/Manage/ajax/item.aspx?action=getcolumns&tablename=dorbefen_API",
                "TextBox_pass", "a=1", "DropDownList1", "POST", "TextBox3", "", "Button1", "提交");
            Assert.Contains("{&quot;name&quot;:&quot;KeyTable&quot;", answer);
        }
    }
}
