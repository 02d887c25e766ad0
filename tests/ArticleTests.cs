/*
 * Drives the back office's article, single-page, batch-action and upload pages over HTTP as the
 * signed-in administrator, posting forms rebuilt from each page's own HTML so hidden fields go
 * back as a browser would send them. Each test first makes its own column through Column, which
 * posts the column form and reads the new id back from the column picker. Rows are then added
 * either through the pages or straight through the BLL with Article. The per-instance key is added
 * to every name, so searches and lists match only this test's rows. The constructor switches the
 * BLL to the site's database for the life of the instance, and Dispose releases that switch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using MelnoLia.Utility;
using Xunit;
using static MelnoLia.Tests.Forms;

namespace MelnoLia.Tests
{
    // J04 articles, J05 single pages, J10 batch actions (ActionCenter), J11 language and resource controls
    // and the upload frame, driven on the started site as the pages' own forms post them.
    public class ArticleTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own signed-in session
        /// as well as its own key.
        /// </summary>
        readonly Browser browser = Browser.SignedIn();
        /// <summary>
        /// The first 8 hex characters of a new GUID are added to column names, titles, directories
        /// and file names, so rows left by other runs or tests never match this test's searches.
        /// </summary>
        readonly string key = Guid.NewGuid().ToString("N").Substring(0, 8);
        /// <summary>
        /// This is the yyyy-MM-dd form that the list search's start and end date fields take. Using
        /// it as both bounds selects the rows added today.
        /// </summary>
        static readonly string Today = DateTime.Now.ToString("yyyy-MM-dd");

        // the rows the batch and paging tests act on go in with the program's own BLL straight into the site's database
        readonly IDisposable siteDatabase;

        public ArticleTests()
        {
            // Without this, the BLL inserts made by Article and the single-page insert would go to
            // a database the running site does not read.
            siteDatabase = TestEnvironment.UseSiteDatabase();
        }

        public void Dispose()
        {
            siteDatabase.Dispose();
        }

        [Fact]
        public void ArticleWithUploadedPictureEnglishTitleAndResourceIsBuiltListedFoundEditedAndDeleted()
        {
            int cid = Column("新闻" + key, 1);
            // The first GET supplies the frame's hidden fields, and the same URL is then posted as
            // multipart with the picture in field file1. The id=txt_art_Pic parameter is echoed
            // back in the frame's script.
            string frame = browser.Send("/Manage/_minupload/UpLoad.aspx?p=Article&type=images&id=txt_art_Pic",
                Multipart(FormOf(browser.Get("/Manage/_minupload/UpLoad.aspx?p=Article&type=images&id=txt_art_Pic")), "file1", "pic.png", "picture " + key), MultipartType);
            // On success the frame writes parent.uploadsuccess('path','txt_art_Pic'), and the
            // first group captures that path. If the call is missing, Value is empty and the
            // StartsWith below fails.
            string pic = Regex.Match(frame, @"parent\.uploadsuccess\('([^']+)','txt_art_Pic'\)").Groups[1].Value;
            Assert.StartsWith("/upload/Article/", pic);
            // A new Browser carries no sign-in, so this checks that the stored file is served to
            // anyone with exactly the uploaded bytes.
            Assert.Equal("picture " + key, new Browser().Get(pic));

            var form = FormOf(browser.Get("/Manage/Content/ArticleCreat.aspx"));
            // The pairs are name then value. ra_art_Build True asks for a static page, which is
            // built from the column directory, txt_BuildPattern and txt_art_HtmlFile.
            Set(form, "hid_ccid", cid.ToString(), "txt_art_Title", "标题" + key, "txt_art_Con", "正文" + key, "txt_art_Author", "作者",
                "txt_art_Pic", pic, "txt_BuildPattern", "b", "txt_art_HtmlFile", key, "ra_art_Build", "True", "txt_art_AddTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            // The art_Title field that LanguageField picks from the form is filled, and the edit
            // page is later expected to show this value again.
            Set(form, LanguageField(form, "art_Title"), "Title " + key);
            // res_title_1 names the resource file that is posted as res_file_1 below.
            Set(form, "res_title_1", "附件" + key);
            string created = browser.Send("/Manage/Content/ArticleCreat.aspx?action=add", Multipart(form, "res_file_1", "a.txt", "resource " + key), MultipartType);
            Assert.Contains("添加成功", created);
            // The static path combines the column directory "c"+key (set in Column), the pattern
            // "b" and the file name key. With key ab12cd34 this gives
            // /html/cab12cd34/b/ab12cd34.html.
            Assert.Contains("<h2>标题" + key + "</h2>", new Browser().Get("/html/c" + key + "/b/" + key + ".html"));

            // hi_p_id=0 searches every column, sel_key picks the database column the text is
            // matched against, and txt_con holds the escaped text.
            string found = browser.Get("/Manage/Content/ArticleList.aspx?action=search&hi_p_id=0&sel_key=art_title&txt_con=" + Uri.EscapeDataString("标题" + key));
            // Single fails when the search finds no row or more than one. The unique key is what
            // makes exactly one row the expected result.
            string id = Ids(found).Single();
            Assert.Contains("<td>新闻" + key + "</td>", found);
            // An empty txt_con with fitime=1 filters only by art_AddTime. Today's range must
            // return just this article.
            Assert.Equal(new[] { id }, Ids(browser.Get("/Manage/Content/ArticleList.aspx?action=search&hi_p_id=" + cid + "&sel_key=art_title&txt_con=&fitime=1&time_name=art_AddTime&txt_start_time=" + Today + "&txt_end_time=" + Today)));
            // A range years before the article's add time must return nothing, which shows the
            // date filter is really applied.
            Assert.Empty(Ids(browser.Get("/Manage/Content/ArticleList.aspx?action=search&hi_p_id=" + cid + "&sel_key=art_title&txt_con=&fitime=1&time_name=art_AddTime&txt_start_time=2001-01-01&txt_end_time=2001-01-02")));

            string edit = browser.Get("/Manage/Content/ArticleEdit.aspx?action=edit&aid=" + id + "&from=ArticleList.aspx");
            Assert.Contains("value=\"" + pic + "\"", edit);
            Assert.Contains("value=\"Title " + key + "\"", edit);
            // The edit page links each stored resource under /upload/Res/, and the captured href
            // is fetched without a sign-in.
            string res = Regex.Match(edit, "<a href=\"(/upload/Res/[^\"]+)\"").Groups[1].Value;
            Assert.Equal("resource " + key, new Browser().Get(res));

            // The form is rebuilt from the edit page, so the article's hidden id and its saved
            // values are posted back unchanged, apart from the fields set below.
            form = FormOf(edit);
            Set(form, "txt_art_Title", "改" + key);
            Set(form, LanguageField(form, "art_Title"), "Changed " + key);
            Set(form, "res_title_1", "附件改" + key);
            // Multipart with no file part sends the edit without a new resource, so the existing
            // resource is kept and only its title changes.
            Assert.Contains("已更新", browser.Send("/Manage/Content/ArticleEdit.aspx?action=edit", Multipart(form), MultipartType));
            Assert.Equal(new[] { id }, Ids(browser.Get("/Manage/Content/ArticleList.aspx?action=search&hi_p_id=0&sel_key=art_title&txt_con=" + Uri.EscapeDataString("改" + key))));
            // The author search uses sel_key=art_uid with the author text "作者". Other articles may
            // share that author, so Contains is used instead of Equal.
            Assert.Contains(id, Ids(browser.Get("/Manage/Content/ArticleList.aspx?action=search&hi_p_id=0&sel_key=art_uid&txt_con=" + Uri.EscapeDataString("作者"))));
            edit = browser.Get("/Manage/Content/ArticleEdit.aspx?action=edit&aid=" + id);
            Assert.Contains("value=\"Changed " + key + "\"", edit);
            Assert.Contains("value=\"附件改" + key + "\"", edit);

            // Deletion is a plain GET with action=del.
            Assert.Contains("已删除", browser.Get("/Manage/Content/ArticleEdit.aspx?action=del&aid=" + id + "&from=ArticleList.aspx"));
            // Listing by cid alone must show no rows once the column's only article is gone.
            Assert.Empty(Ids(browser.Get("/Manage/Content/ArticleList.aspx?cid=" + cid)));
        }

        [Fact]
        public void SinglePageWithEnglishTitleIsListedFoundEditedAndDeleted()
        {
            // Type 2 makes a single-page column (see Column), which is what the single-page forms
            // need for hid_cc_id.
            int cid = Column("关于" + key, 2);
            var form = FormOf(browser.Get("/Manage/Content/SinglePageCreat.aspx"));
            Set(form, "hid_cc_id", cid.ToString(), "txt_title", "单页" + key, "txt_con", "介绍" + key);
            Set(form, LanguageField(form, "sp_Title"), "About " + key);
            // One resource file goes with the new page. Its link is checked on the edit page
            // below.
            Assert.Contains("已发布成功", browser.Send("/Manage/Content/SinglePageCreat.aspx?action=add", Multipart(form, "res_file_1", "b.txt", "page resource"), MultipartType));

            // The search combines a title match in this column with today's date range on
            // sp_AddTime.
            string id = Ids(browser.Get("/Manage/Content/SinglePageList.aspx?action=search&hi_p_id=" + cid + "&sel_key=sp_title&txt_con=" + Uri.EscapeDataString("单页" + key) + "&fitime=1&time_name=sp_AddTime&txt_start_time=" + Today + "&txt_end_time=" + Today)).Single();
            string edit = browser.Get("/Manage/Content/SinglePageEdit.aspx?action=edit&sp_id=" + id + "&from=SinglePageList.aspx");
            Assert.Contains("value=\"About " + key + "\"", edit);
            Assert.Matches("<a href=\"/upload/Res/[^\"]+\\.txt\"", edit);

            form = FormOf(edit);
            Set(form, "txt_con", "新介绍" + key);
            Assert.Contains("单页内容已更新", browser.Send("/Manage/Content/SinglePageEdit.aspx?action=edit", Multipart(form), MultipartType));
            // sel_key=sp_con searches the page body, so only the new text finds the page, which
            // proves the edit was saved.
            Assert.Equal(new[] { id }, Ids(browser.Get("/Manage/Content/SinglePageList.aspx?action=search&hi_p_id=0&sel_key=sp_con&txt_con=" + Uri.EscapeDataString("新介绍" + key))));

            Assert.Contains("已删除", browser.Get("/Manage/Content/SinglePageEdit.aspx?action=del&sp_id=" + id + "&from=SinglePageList.aspx"));
            Assert.Empty(Ids(browser.Get("/Manage/Content/SinglePageList.aspx?cid=" + cid)));
        }

        [Fact]
        public void ActionCenterAuditsAndDeletesTheCheckedRows()
        {
            // Three articles are inserted through the BLL with titles "批量"+key+1..3, and their ids
            // are kept as strings for the listid parameter.
            int cid = Column("批量" + key, 1);
            string[] ids = Enumerable.Range(1, 3).Select(i => Article(cid, "批量" + key + i).ToString()).ToArray();
            // listid is a comma-separated id list and key_table names the table. auditing marks
            // the rows as passed, and the answer reports how many rows it changed (2 here).
            Assert.Equal("已完成2条数据审核[已通过]", browser.Get("/Manage/Content/ActionCenter.aspx?action=auditing&key_table=dorbefen_Article&listid=" + ids[0] + "," + ids[1]));
            // auditing2 marks the rows as not passed. Only the third id is sent, so the count is
            // 1.
            Assert.Equal("已完成1条数据审核[未通过]", browser.Get("/Manage/Content/ActionCenter.aspx?action=auditing2&key_table=dorbefen_Article&listid=" + ids[2]));
            string list = browser.Get("/Manage/Content/ArticleList.aspx?cid=" + cid);
            // Each status shows as its own table cell, so counting the cells checks exactly two
            // passed rows and one that did not pass.
            Assert.Equal(2, Regex.Matches(list, "<td>已通过</td>").Count);
            Assert.Single(Regex.Matches(list, "<td>未通过</td>").Cast<Match>());

            // delall with all three ids removes them together and reports 3.
            Assert.Equal("已完成3条数据删除", browser.Get("/Manage/Content/ActionCenter.aspx?action=delall&key_table=dorbefen_Article&listid=" + string.Join(",", ids)));
            Assert.Empty(Ids(browser.Get("/Manage/Content/ArticleList.aspx?cid=" + cid)));

            int pages = Column("单页批量" + key, 2);
            // A single page is inserted straight through the BLL into the type-2 column, and its
            // new id comes from Add.
            int page = new MelnoLia.Basic.BLL.dorbefen_SinglePage().Add(new MelnoLia.Data.Model.dorbefen_SinglePage { sp_Title = "t", sp_Con = "c", sp_CustomClassId = pages, sp_AddTime = DateTime.Now });
            // delall is called with the single-page table, so the batch action works for more than
            // one content table.
            Assert.Equal("已完成1条数据删除", browser.Get("/Manage/Content/ActionCenter.aspx?action=delall&key_table=dorbefen_SinglePage&listid=" + page));
            Assert.Empty(Ids(browser.Get("/Manage/Content/SinglePageList.aspx?cid=" + pages)));
        }

        [Fact]
        public void ArticleListPagesByTheSiteSettingsPageSize()
        {
            int cid = Column("分页" + key, 1);
            // Eleven rows are one more than the ten the first page is expected to hold.
            for (int i = 1; i <= 11; i++) Article(cid, "分页" + key + i);
            string first = browser.Get("/Manage/Content/ArticleList.aspx?cid=" + cid);
            // 11 rows give 10 on page 1 and a link to page=2, where the remaining 1 row is listed.
            Assert.Equal(10, Ids(first).Count);
            Assert.Contains("page=2", first);
            Assert.Single(Ids(browser.Get("/Manage/Content/ArticleList.aspx?cid=" + cid + "&page=2")));
        }

        [Fact]
        public void ArticleFormsRefuseAnArticleWithoutTitleOrColumn()
        {
            int cid = Column("拒绝" + key, 1);
            var form = FormOf(browser.Get("/Manage/Content/ArticleCreat.aspx"));
            // The title is posted empty while the column and content are set, so the refusal can
            // only come from the missing title.
            Set(form, "hid_ccid", cid.ToString(), "txt_art_Title", "", "txt_art_Con", "c");
            Assert.Contains("必要有表单项为空值", browser.Send("/Manage/Content/ArticleCreat.aspx?action=add", Multipart(form), MultipartType));
            // The refused post must not have added a row to the column.
            Assert.Empty(Ids(browser.Get("/Manage/Content/ArticleList.aspx?cid=" + cid)));

            int id = Article(cid, "拒绝" + key);
            form = FormOf(browser.Get("/Manage/Content/ArticleEdit.aspx?action=edit&aid=" + id));
            // hid_ccid "0" clears the column while the title is changed, so the edit must be
            // refused for the missing column.
            Set(form, "hid_ccid", "0", "txt_art_Title", "改" + key);
            Assert.Contains("所属栏目未选择", browser.Send("/Manage/Content/ArticleEdit.aspx?action=edit", Multipart(form), MultipartType));
            // Reading the row back through the BLL shows the refused edit left the stored title as
            // inserted.
            Assert.Equal("拒绝" + key, new MelnoLia.Basic.BLL.dorbefen_Article().GetModel(id).art_Title);
        }

        [Fact]
        public void UploadFrameKeepsTheFileNameWhenNotRandom()
        {
            // israndom=0 asks the frame to store the file under its own name, in the folder named
            // by p.
            string url = "/Manage/_minupload/UpLoad.aspx?p=Template&type=zip&israndom=0&id=txt_file";
            string frame = browser.Send(url, Multipart(FormOf(browser.Get(url)), "file1", key + ".zip", "zip " + key), MultipartType);
            // The file name key.zip is kept, so the reported path is /upload/Template/ followed by
            // key.zip.
            Assert.Contains("parent.uploadsuccess('/upload/Template/" + key + ".zip','txt_file')", frame);
            Assert.Equal("zip " + key, new Browser().Get("/upload/Template/" + key + ".zip"));
        }

        [Fact]
        public void UploadFrameRefusesAFileNotOfItsType()
        {
            // type=images applies the image type rule, so a .txt file must be refused.
            string url = "/Manage/_minupload/UpLoad.aspx?p=Article&type=images&id=txt_art_Pic";
            string frame = browser.Send(url, Multipart(FormOf(browser.Get(url)), "file1", key + ".txt", "text " + key), MultipartType);
            Assert.Contains("parent.uploaderror()", frame);
            // A frame that reports the error must also report no success.
            Assert.DoesNotContain("parent.uploadsuccess(", frame);
        }

        // a column made on the column page with the default template group's templates (Install/SQL/template.sql),
        // its id read from the column picker's tree
        int Column(string name, int type)
        {
            // A type-1 (article) column gets list and content templates, directory "c"+key and
            // index.html. Any other type gets the single-page template and its own page file
            // "p"+key+".html". The t_ fields hold the template names shown in the form and the
            // hid_ fields hold their ids.
            string[] templates = type == 1
                ? new[] { "hid_o_table", "dorbefen_Article", "t_tem_list", "_列表.html", "hid_t_tem_list", "9F4E5A61-2C1B-4D3E-8A7F-0B1C2D3E4F02",
                    "t_tem_con", "_文章.html", "hid_t_tem_con", "9F4E5A61-2C1B-4D3E-8A7F-0B1C2D3E4F03", "txt_cc_Dirname", "c" + key, "txt_cc_HtmlFile", "index.html" }
                : new[] { "hid_o_table", "dorbefen_SinglePage", "t_tem_dy", "_单页.html", "hid_t_tem_dy", "9F4E5A61-2C1B-4D3E-8A7F-0B1C2D3E4F04", "txt_cc_HtmlFile", "p" + key + ".html" };
            // hi_p_id 0 makes a top-level column. The fixed fields are concatenated with the
            // type's template fields into one flat name/value array.
            Assert.Contains("栏目发布成功", browser.Post("/Manage/Column/ColumnCreate.aspx?action=add",
                new[] { "hid_cc_type", type.ToString(), "hi_p_id", "0", "txt_cc_Name", name, "txt_cc_Tax", "1", "sel_cc_Display", "block" }.Concat(templates).ToArray()));
            // The picker answer holds records separated by '|', each starting with name,id. The
            // regex anchors the name at the start or after a '|' and captures the id, so
            // "…|新闻ab12cd34,57,…" gives 57. An unmatched name leaves an empty group, and int.Parse
            // then throws.
            return int.Parse(Regex.Match(browser.Get("/Manage/Column/Ajax/Action.aspx?action=selectcustom"), "(?:^|\\|)" + Regex.Escape(name) + ",(\\d+),").Groups[1].Value);
        }

        static int Article(int cid, string title)
        {
            // This bypasses the forms and relies on the constructor's database switch. It returns
            // the id that Add gives back.
            return new MelnoLia.Basic.BLL.dorbefen_Article().Add(new MelnoLia.Data.Model.dorbefen_Article { CustomClassId = cid, art_Title = title, art_Con = "c", art_AddTime = DateTime.Now });
        }

        // what a browser posts from a page: its text, hidden and checked fields and its textareas
        static List<KeyValuePair<string, string>> FormOf(string html)
        {
            var form = new List<KeyValuePair<string, string>>();
            // Every input tag is matched whether or not it is self-closed, and its attributes are
            // read one by one.
            foreach (Match input in Regex.Matches(html, "<input\\b[^>]*>"))
            {
                // An input without a type attribute counts as text, as a browser treats it.
                string tag = input.Value, name = Attribute(tag, "name"), type = Attribute(tag, "type") ?? "text";
                // Fields without a name are skipped, as are file inputs, buttons and radios or
                // checkboxes that are not checked. "checked" is tested as a substring of the whole
                // tag.
                if (name == null || type == "file" || type == "button" || type == "submit" || ((type == "radio" || type == "checkbox") && !tag.Contains("checked"))) continue;
                // Values are HTML-decoded so entities in the page go back as the characters a
                // browser would post. A missing value posts as empty.
                form.Add(new KeyValuePair<string, string>(name, WebUtility.HtmlDecode(Attribute(tag, "value") ?? "")));
            }
            // Singleline lets the body span lines, and the lazy group stops at the first closing
            // tag. Only names in double quotes are matched.
            foreach (Match area in Regex.Matches(html, "<textarea\\b[^>]*\\bname=\"([^\"]+)\"[^>]*>(.*?)</textarea>", RegexOptions.Singleline))
            {
                form.Add(new KeyValuePair<string, string>(area.Groups[1].Value, WebUtility.HtmlDecode(area.Groups[2].Value)));
            }
            return form;
        }
    }
}
