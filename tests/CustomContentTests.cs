/*
 * Covers custom content models through the admin pages. A model is created, and its fields are
 * added, reordered, edited and deleted on SetUsual.aspx by replaying WebForms post backs. A column
 * is bound to the model, and content items are created, searched, edited, audited and deleted.
 * Form rebuilds what a browser would post from a page's HTML, PostBack uses it to send SetUsual
 * its own state, and ModelWithColumn chains these into a ready model and column. FieldNames maps
 * each field to its Usual<Sort> form name, which depends on the current field order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace MelnoLia.Tests
{
    // J06 custom content models: a model, its fields (SetUsual), a column on it and content items, through the
    // pages of /Manage/Content/ on the started site.
    public class CustomContentTests
    {
        // The fields a browser posts from page: text and hidden inputs, checked boxes, text areas, each select's
        // chosen option; plain leaves out the page state (__*), as the pages' plainPost does.
        static List<string> Form(string page, bool plain, params string[] typed)
        {
            // Keys are field names, so a later input with the same name overwrites an earlier one.
            // The typed pairs are applied last and therefore win.
            var form = new Dictionary<string, string>();
            foreach (Match m in Regex.Matches(page, "<input[^>]*>"))
            {
                // An input with no type attribute counts as text, as browsers treat it. Inputs
                // with no name are skipped.
                string name = Attr(m.Value, "name"), type = Attr(m.Value, "type") ?? "text";
                if (name == null || (plain && name.StartsWith("__"))) continue;
                // Other input types such as submit, button and file are not collected, so no
                // button is posted unless the caller types it in.
                if (type == "hidden" || type == "text" || ((type == "radio" || type == "checkbox") && m.Value.Contains("checked")))
                    form[name] = Attr(m.Value, "value") ?? "";
            }
            // The lazy (.*?) match with Singleline takes each textarea's content up to its own
            // closing tag, even across lines.
            foreach (Match m in Regex.Matches(page, "<textarea[^>]*name=\"([^\"]*)\"[^>]*>(.*?)</textarea>", RegexOptions.Singleline))
            {
                form[WebUtility.HtmlDecode(m.Groups[1].Value)] = WebUtility.HtmlDecode(m.Groups[2].Value);
            }
            foreach (Match m in Regex.Matches(page, "<select[^>]*name=\"([^\"]*)\"[^>]*>(.*?)</select>", RegexOptions.Singleline))
            {
                // The option marked selected is used if there is one, otherwise the first option,
                // which is what a browser posts. A select with no options is left out.
                Match chosen = Regex.Match(m.Groups[2].Value, "<option[^>]*selected[^>]*>");
                if (!chosen.Success) chosen = Regex.Match(m.Groups[2].Value, "<option[^>]*>");
                if (chosen.Success) form[WebUtility.HtmlDecode(m.Groups[1].Value)] = Attr(chosen.Value, "value");
            }
            // Typed values come in name/value pairs. A trailing odd element is ignored because i +
            // 1 must stay below the array length.
            for (int i = 0; i + 1 < typed.Length; i += 2) form[typed[i]] = typed[i + 1];
            // The dictionary is flattened into alternating names and values, the shape
            // Browser.Post receives elsewhere.
            return form.SelectMany(f => new[] { f.Key, f.Value }).ToList();
        }

        static string Attr(string tag, string name)
        {
            // The leading \s stops "name" from matching inside "data-name=". The first matching
            // value is returned decoded, and null is returned when the attribute is absent.
            Match m = Regex.Match(tag, "\\s" + name + "=\"([^\"]*)\"");
            return m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value) : null;
        }

        // SetUsual's own post back: a button of the add form, or a command of the grid (e.g. "up$2").
        static string PostBack(Browser browser, string url, string page, string command, params string[] typed)
        {
            var fields = typed.ToList();
            // Targeting Gvw_Twotype with an argument such as "up$1" or "Edit$2" raises the grid's
            // row command. Button posts pass null here and type Btn_Add instead.
            if (command != null) fields.AddRange(new[] { "__EVENTTARGET", "Gvw_Twotype", "__EVENTARGUMENT", command });
            // plain is false, so __VIEWSTATE and the other page-state fields are sent back and
            // SetUsual can process the post back.
            return browser.Post(url, Form(page, false, fields.ToArray()).ToArray());
        }

        // A model with text fields (names) and a column on it: (dtid, column id, SetUsual's url and page).
        static string[] ModelWithColumn(Browser browser, string name, out string fieldsPage, params string[] fields)
        {
            Assert.Contains("已创建成功", browser.Post("/Manage/Content/CreateDataTemplate.aspx?action=add", "TemplateName", name, "Sort", "1"));
            // The dtid is the number in the <td> just before the cell holding the model's name on
            // the model list.
            string dtid = Regex.Match(browser.Get("/Manage/Content/CustomContentList.aspx"), "<td>(\\d+)</td>\\s*<td>" + name + "</td>").Groups[1].Value;
            string url = "/Manage/Content/SetUsual.aspx?dtid=" + dtid;
            fieldsPage = browser.Get(url);
            // Fields come in triples of name, control and content. Each add posts from the page
            // the previous post returned, so the page state stays current.
            for (int i = 0; i + 2 < fields.Length; i += 3)
            {
                fieldsPage = PostBack(browser, url, fieldsPage, null, "Txt_Name", fields[i], "Ddl_Control", fields[i + 1], "Txt_Content", fields[i + 2], "Btn_Add", "添加");
            }
            // A top column on dorbefen_Content with sel_temc_extf_id = dtid binds the new column
            // to the model.
            Assert.Contains("栏目发布成功", browser.Post("/Manage/Column/ColumnCreate.aspx?action=add", "hid_cc_type", "-1", "hi_p_id", "0", "txt_cc_Name", "col" + name,
                "txt_cc_Tax", "1", "hid_o_table", "dorbefen_Content", "sel_temc_extf_id", dtid, "t_tem_index", "~/x.html", "txt_cc_Dirname", "d" + name,
                "txt_cc_HtmlFile", "index.html", "sel_cc_Display", "block"));
            string cid = Regex.Match(browser.Get("/Manage/Column/Ajax/Action.aspx?action=selectcustom&totable=dorbefen_Content"), "col" + name + ",(\\d+),").Groups[1].Value;
            return new[] { dtid, cid, url };
        }

        // The form field of each of the column's fields, as the page's script names it: Usual<Sort>.
        static Dictionary<string, string> FieldNames(Browser browser, string cid)
        {
            string json = browser.Get("/Manage/ajax/item.aspx?action=getdatatemplate&cid=" + cid);
            // Only entries with a nonzero TemplateProjectId are taken. Each field name maps to
            // "Usual" + Sort, so Sort 2 gives Usual2. ToDictionary throws if two fields share a
            // name.
            return Regex.Matches(json, "\"TemplateName\":\"([^\"]*)\",\"TemplateId\":\\d+,\"TemplateProjectId\":[1-9]\\d*,\"Sort\":(\\d+)")
                .Cast<Match>().ToDictionary(m => m.Groups[1].Value, m => "Usual" + m.Groups[2].Value);
        }

        static string Create(Browser browser, string dtid, string cid, string title, params string[] values)
        {
            // The form is read from the create page without its page state. The field values are
            // appended afterwards as extra name/value pairs.
            var form = Form(browser.Get("/Manage/Content/CreateContent.aspx?dtid=" + dtid), true, "hid_ccid", cid, "txt_art_Title", title, "txt_art_Con", title + "介绍");
            form.AddRange(values);
            return browser.Post("/Manage/Content/CreateContent.aspx?action=add", form.ToArray());
        }

        // The list's visible cells (th or td), without the tags.
        static string[] Visible(string list, string cell)
        {
            // Only cells carrying exactly style="display:;" are returned, in page order, with
            // their tags stripped.
            return Regex.Matches(list, "<" + cell + " style=\"display:;\">(.*?)</" + cell + ">").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
        }

        [Fact]
        public void ModelFieldsColumnAndContentItems()
        {
            var browser = Browser.SignedIn();
            string tag = Guid.NewGuid().ToString("N").Substring(0, 6), fieldsPage;
            // Adds four fields: 型号 and 备注 as text, 颜色 as a drop-down with three options, and 包装 as
            // a button field with two.
            string[] ids = ModelWithColumn(browser, "产品" + tag, out fieldsPage, "型号", "txt", "", "颜色", "ddl", "红,绿,蓝", "包装", "button", "盒装,袋装", "备注", "txt", "");
            string dtid = ids[0], cid = ids[1], url = ids[2];

            // 颜色 moved up, 包装 edited (it stays a button field), 备注 deleted
            fieldsPage = PostBack(browser, url, fieldsPage, "up$1");
            // Grid arguments are zero-based row indexes. up$1 moves the second row, 颜色, above 型号,
            // then Edit$2 and Delete$3 address 包装 and 备注.
            Assert.True(fieldsPage.IndexOf("颜色") < fieldsPage.IndexOf("型号"));
            fieldsPage = PostBack(browser, url, fieldsPage, "Edit$2");
            Assert.Matches("<option selected=\"selected\" value=\"button\">", fieldsPage);
            // The edit row's options box is found by its current value, and its generated name is
            // used to post the new value.
            string options = Attr(Regex.Match(fieldsPage, "<input[^>]*value=\"盒装,袋装\"[^>]*>").Value, "name");
            fieldsPage = PostBack(browser, url, fieldsPage, "Update$2", options, "盒装,袋装,散装");
            fieldsPage = PostBack(browser, url, fieldsPage, "Delete$3");
            Assert.DoesNotContain("备注", fieldsPage);
            string json = browser.Get("/Manage/ajax/item.aspx?action=getdatatemplate&cid=" + cid);
            Assert.Contains("\"TemplateName\":\"包装\",\"TemplateId\":" + dtid, json);
            Assert.Contains("\"Control\":\"button\",\"Content\":\"盒装,袋装,散装\"", json);

            var f = FieldNames(browser, cid);
            // After the move the sorts are 颜色 1, 型号 2 and 包装 3, so 颜色 is posted as Usual1.
            Assert.Equal(new[] { "Usual1", "Usual2", "Usual3" }, new[] { f["颜色"], f["型号"], f["包装"] });
            Assert.Contains("添加成功", Create(browser, dtid, cid, "一号" + tag, f["型号"], "A-1", f["颜色"], "绿", f["包装"], "袋装"));
            Assert.Contains("添加成功", Create(browser, dtid, cid, "二号" + tag, f["型号"], "B-2", f["颜色"], "蓝", f["包装"], "盒装"));

            string list = browser.Get("/Manage/Content/ContentList.aspx?dtid=" + dtid);
            // Headers follow field order, and rows come newest first, so 二号's values come before
            // 一号's.
            Assert.Equal(new[] { "颜色", "型号", "包装", "蓝", "B-2", "盒装", "绿", "A-1", "袋装" }, Visible(list, "th").Concat(Visible(list, "td")).ToArray());
            string first = Regex.Match(list, "<td>(\\d+)</td>\\s*<td>一号" + tag).Groups[1].Value, second = Regex.Match(list, "<td>(\\d+)</td>\\s*<td>二号" + tag).Groups[1].Value;
            // Searches titles within the column for 二号, escaped for the query string.
            list = browser.Get("/Manage/Content/ContentList.aspx?action=search&dtid=" + dtid + "&sel_Sub=" + cid + "&sel_key=art_title&txt_con=" + Uri.EscapeDataString("二号"));
            Assert.Contains("二号" + tag, list);
            Assert.DoesNotContain("一号" + tag, list);

            string edit = browser.Get("/Manage/Content/EditContent.aspx?contentId=" + first);
            // The edit page holds the saved field value in quotes, as 'A-1'.
            Assert.Contains("'A-1'", edit);
            // This posts the edit page's own fields, hidden ones included, with the title and all
            // three field values replaced.
            var form = Form(edit, true, "txt_art_Title", "一号改" + tag, f["型号"], "A-1s", f["颜色"], "红", f["包装"], "散装");
            Assert.Contains("已更新", browser.Post("/Manage/Content/EditContent.aspx?action=edit", form.ToArray()));
            Assert.Contains("已删除", browser.Get("/Manage/Content/EditContent.aspx?action=del&ContentId=" + second));

            list = browser.Get("/Manage/Content/ContentList.aspx?dtid=" + dtid + "&sel_Sub=" + cid);
            Assert.Contains("一号改" + tag, list);
            Assert.DoesNotContain("二号" + tag, list);
            // Only the edited item is left, and its values show in field order.
            Assert.Equal(new[] { "红", "A-1s", "散装" }, Visible(list, "td"));
        }

        // 审核不通过 (ActionCenter's auditing2) marks the chosen approved items 未通过.
        [Fact]
        public void BatchAuditMarksContentItemsNotApproved()
        {
            var browser = Browser.SignedIn();
            string tag = Guid.NewGuid().ToString("N").Substring(0, 6), fieldsPage;
            string[] ids = ModelWithColumn(browser, "审核" + tag, out fieldsPage);
            Assert.Contains("添加成功", Create(browser, ids[0], ids[1], "一" + tag));
            Assert.Contains("添加成功", Create(browser, ids[0], ids[1], "二" + tag));
            string list = "/Manage/Content/ContentList.aspx?dtid=" + ids[0];
            // The listed ids are joined with commas into the listid the batch action takes.
            string page = browser.Get(list), items = string.Join(",", Forms.Ids(page));
            // Both new items start as approved, so the batch has two rows to change.
            Assert.Equal(2, Regex.Matches(page, "<td>已通过</td>").Count);
            Assert.Contains("已完成2条数据审核[未通过]", browser.Get("/Manage/Content/ActionCenter.aspx?action=auditing2&key_table=dorbefen_Content&listid=" + items));
            page = browser.Get(list);
            Assert.Equal(2, Regex.Matches(page, "<td>未通过</td>").Count);
            Assert.DoesNotContain("<td>已通过</td>", page);
        }

        // A field's values stand in column Usual<Sort>: moving a field swaps them with its neighbour's, deleting
        // one moves those after it left, and the list heads each column by the field that now owns it.
        [Fact]
        public void MovingAndDeletingFieldsKeepEachValueUnderItsField()
        {
            var browser = Browser.SignedIn();
            string tag = Guid.NewGuid().ToString("N").Substring(0, 6), fieldsPage;
            // Three text fields get sorts 1 to 3, so their values are stored under Usual1 to
            // Usual3.
            string[] ids = ModelWithColumn(browser, "模型" + tag, out fieldsPage, "甲", "txt", "", "乙", "txt", "", "丙", "txt", "");
            var f = FieldNames(browser, ids[1]);
            Assert.Contains("添加成功", Create(browser, ids[0], ids[1], "项" + tag, f["甲"], "a", f["乙"], "b", f["丙"], "c"));
            string list = "/Manage/Content/ContentList.aspx?dtid=" + ids[0];

            // up$2 moves 丙 above 乙, then up$1 moves it above 甲, giving 丙, 甲, 乙. The values c, a, b
            // follow their fields.
            fieldsPage = PostBack(browser, ids[2], fieldsPage, "up$2");
            fieldsPage = PostBack(browser, ids[2], fieldsPage, "up$1");
            string page = browser.Get(list);
            Assert.Equal(new[] { "丙", "甲", "乙", "c", "a", "b" }, Visible(page, "th").Concat(Visible(page, "td")).ToArray());
            // Delete$1 removes 甲, now the second row. Its value a disappears, and c, b stay under
            // 丙, 乙.
            PostBack(browser, ids[2], fieldsPage, "Delete$1");
            page = browser.Get(list);
            Assert.Equal(new[] { "丙", "乙", "c", "b" }, Visible(page, "th").Concat(Visible(page, "td")).ToArray());
        }
    }
}
