/*
 * Exercises column management through the admin pages. Columns are created by posting the create
 * form, found again by scraping the parent-choice tree for their ids, then listed, edited,
 * deleted, rendered and built. A final test checks that invalid forms are refused. Pick and IdOf
 * pull values out of pages with regular expressions. Create supplies the fields every column needs
 * before the caller's type-specific ones. Each test makes its own names from an 8-character tag,
 * so no test depends on another or on existing rows.
 */
using System;
using System.Text.RegularExpressions;
using Xunit;

namespace MelnoLia.Tests
{
    // J03 columns of the current template group, through the pages of /Manage/Column/ on the started site.
    public class ColumnTests
    {
        /// <summary>
        /// This is the template group whose column.xml is read back after the edit.
        /// </summary>
        const string Group = "2B62EB20-67AA-4295-9EF2-B866569887FB";

        // What the template picker offers (SelectTemplate.aspx?o_table=&type=): the first template's file path and GUID.
        static string[] Pick(Browser browser, string query)
        {
            // The regex takes the first data-path/data-guid pair on the picker page, and the
            // assert fails the test if the picker lists no template.
            Match picked = Regex.Match(browser.Get("/Manage/Column/SelectTemplate.aspx?ele=e&" + query), "data-path=\"([^\"]+)\" data-guid=\"([^\"]+)\"");
            Assert.True(picked.Success);
            return new[] { picked.Groups[1].Value, picked.Groups[2].Value };
        }

        // The column's id in the parent choice the create page offers (Ajax/Action.aspx?action=selectcustom).
        static string IdOf(Browser browser, string name)
        {
            string tree = browser.Get("/Manage/Column/Ajax/Action.aspx?action=selectcustom");
            // The tree text holds entries as name,id, so the digits after the escaped name are the
            // id. When the name is absent, the empty group value "" is returned.
            return Regex.Match(tree, Regex.Escape(name) + ",(\\d+),").Groups[1].Value;
        }

        static string Create(Browser browser, string type, string parent, string name, params string[] fields)
        {
            // hid_cc_type is "-1" for a top column, "0" for a transition column, "1" for a final
            // column and "2" for a single page, as the refusal messages below show. The
            // _ele_name_1/_ele_value_1 pair with sel_language 3 saves an English cc_Name, which
            // the edit page shows back.
            var form = new System.Collections.Generic.List<string> { "hid_cc_type", type, "hi_p_id", parent, "txt_cc_Name", name, "txt_cc_Tax", "1",
                "hid_o_table", "dorbefen_Article", "sel_cc_Display", "block",
                "sel_language", "3", "t_from_table", "dorbefen_CustomClass", "hidItemCount", "2", "_ele_name_1", "cc_Name", "_ele_value_1", "EN " + name };
            // The caller's fields go after the defaults as further name/value pairs.
            form.AddRange(fields);
            return browser.Post("/Manage/Column/ColumnCreate.aspx?action=add", form.ToArray());
        }

        [Fact]
        public void ColumnsAreCreatedListedEditedAndDeleted()
        {
            var browser = Browser.SignedIn();
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            // The create page's own hidItemCount is 2, the same value Create posts.
            Assert.Contains("name=\"hidItemCount\" value=\"2\"", browser.Get("/Manage/Column/ColumnCreate.aspx"));
            // Type 1 lists article list templates and type 2 lists single-page templates. The
            // first one offered of each kind is used.
            string[] list = Pick(browser, "o_table=dorbefen_Article&type=1"), single = Pick(browser, "o_table=dorbefen_SinglePage&type=2");
            string path = list[0], guid = list[1];

            Assert.Contains("栏目发布成功", Create(browser, "-1", "0", "top" + tag, "t_tem_index", path, "hid_t_tem_index", guid, "txt_cc_Dirname", "d" + tag, "txt_cc_HtmlFile", "index.html"));
            string top = IdOf(browser, "top" + tag);
            // This final column sits under the top column with Dirname "l", so its path joins the
            // parent's folder: /d<tag>/l/index.html.
            Assert.Contains("栏目发布成功", Create(browser, "1", top, "list" + tag, "t_tem_list", path, "hid_t_tem_list", guid, "t_tem_con", path, "hid_t_tem_con", guid, "txt_cc_Dirname", "l", "txt_cc_HtmlFile", "index.html"));
            // A single page at root level has no Dirname, only a file name, so its path is
            // /p<tag>.html.
            Assert.Contains("栏目发布成功", Create(browser, "2", "0", "page" + tag, "t_tem_dy", single[0], "hid_t_tem_dy", single[1], "txt_cc_HtmlFile", "p" + tag + ".html"));
            string listId = IdOf(browser, "list" + tag), page = IdOf(browser, "page" + tag);

            string tree = browser.Get("/Manage/Column/ColumnList.aspx");
            Assert.True(tree.IndexOf("top" + tag) < tree.IndexOf("list" + tag) && tree.IndexOf("list" + tag) < tree.IndexOf("page" + tag));
            Assert.Contains("/d" + tag + "/l/index.html", tree);
            Assert.Contains("/p" + tag + ".html", tree);

            string edit = browser.Get("/Manage/Column/ColumnEdit.aspx?cid=" + listId);
            Assert.Contains("value=\"EN list" + tag + "\"", edit);
            // The edit renames the column, sets its sort to 7, sets display to none and replaces
            // the English name. The reloaded edit page and the group's column.xml are checked for
            // each change afterwards.
            Assert.Contains("已更新", browser.Post("/Manage/Column/ColumnEdit.aspx?action=edit", "hid_ccid", listId, "hid_pid", top, "txt_cc_Name", "news" + tag,
                "txt_cc_Tax", "7", "txt_cc_Display", "none", "txt_cc_Type", "1", "txt_cc_ConTable", "dorbefen_Article", "txt_cc_Dirname", "l", "txt_cc_HtmlFile", "index.html",
                "hid_txt_cc_Template", guid, "sel_language", "3", "t_from_table", "dorbefen_CustomClass", "hidItemCount", "2", "_ele_name_1", "cc_Name", "_ele_value_1", "EN news" + tag));
            edit = browser.Get("/Manage/Column/ColumnEdit.aspx?cid=" + listId);
            Assert.Contains("value=\"EN news" + tag + "\"", edit);
            Assert.Contains("name=\"txt_cc_Tax\" value=\"7\"", edit);
            Assert.Contains("value=\"none\" selected", edit);
            // The edited name appears in the group's column.xml, so a column edit also rewrites
            // that file.
            Assert.Contains("<cc_Name>news" + tag + "</cc_Name>", browser.Get("/Template/" + Group + "/column.xml"));

            // Deletion is a plain GET with action=del on the edit page.
            Assert.Contains("已删除栏目", browser.Get("/Manage/Column/ColumnEdit.aspx?action=del&cid=" + page));
            tree = browser.Get("/Manage/Column/ColumnList.aspx");
            // Deleting the single page leaves the renamed list column in the tree.
            Assert.Contains("news" + tag, tree);
            Assert.DoesNotContain("page" + tag, tree);
        }

        // A top column's 首页模板 is its page template: the front page and the static build render it.
        [Fact]
        public void TopColumnShowsAndBuildsItsIndexTemplate()
        {
            var browser = Browser.SignedIn();
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            string[] index = Pick(browser, "o_table=dorbefen_SinglePage&type=2");
            // The test relies on the first single-page template being the one whose file ends in
            // _首页.html.
            Assert.EndsWith("_首页.html", index[0]);
            Assert.Contains("栏目发布成功", Create(browser, "-1", "0", "top" + tag, "t_tem_index", index[0], "hid_t_tem_index", index[1], "txt_cc_Dirname", "t" + tag, "txt_cc_HtmlFile", "index.html"));
            string id = IdOf(browser, "top" + tag);
            // The same index template is rendered live through Column.aspx and, after the build,
            // as /html/t<tag>/index.html.
            Assert.Contains("<h2>最新文章</h2>", browser.Get("/View/Column.aspx?cid=" + id));
            Assert.Contains("生成成功", browser.Get("/Manage/Build/BuildItem.aspx?key_table=dorbefen_CustomClass&key_id=" + id + "&action=go"));
            Assert.Contains("<h2>最新文章</h2>", browser.Get("/html/t" + tag + "/index.html"));
        }

        [Fact]
        public void CreateRefusesAWrongParentMissingFieldsAndAPathOutsideTheSite()
        {
            var browser = Browser.SignedIn();
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            // A top column given parent 5 is refused with the message for a top column that has a
            // parent.
            Assert.Contains("顶级栏目不能有上级栏目", Create(browser, "-1", "5", "a" + tag, "t_tem_index", "x", "txt_cc_Dirname", "a", "txt_cc_HtmlFile", "a.html"));
            // A transition column at root level (parent 0) is refused for lacking a parent.
            Assert.Contains("过渡栏目需要指定所属上级栏目", Create(browser, "0", "0", "b" + tag, "t_tem_class_list", "x", "t_tem_con", "x", "txt_cc_Dirname", "b", "txt_cc_HtmlFile", "b.html"));
            // A final column without list and content templates is refused for empty required
            // fields.
            Assert.Contains("最终栏目-表单所需项有空值", Create(browser, "1", "0", "c" + tag, "txt_cc_Dirname", "c", "txt_cc_HtmlFile", "c.html"));
            // A Dirname climbing out of the site with ../../ ends in the generic error message.
            Assert.Contains("发生错误", Create(browser, "-1", "0", "d" + tag, "t_tem_index", "x", "txt_cc_Dirname", "../../d" + tag, "txt_cc_HtmlFile", "d.html"));
            // None of the four tagged names appears in the tree, so no refused form stored a
            // column.
            Assert.DoesNotContain(tag, browser.Get("/Manage/Column/Ajax/Action.aspx?action=selectcustom"));
        }
    }
}
