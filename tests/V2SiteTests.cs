/*
 * Drives the v2 management and front pages of the started site over HTTP, posting the same fields
 * their forms and scripts send, and checks each page's reply text. Each test opens its own session
 * with V2, takes a fresh key from Key so its columns, templates and content can't collide with
 * other runs, then adds, reads back, edits and deletes what it made. Forms are reposted by
 * scraping a page with FormOf, changing fields with Set and flattening them with Flat into
 * name/value pairs. Helpers upload and register templates and look up ids by matching rows of the
 * list pages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;
using static MelnoLia.Tests.Forms;

namespace MelnoLia.Tests
{
    // The v2 screens: v2 columns, extension fields and their content, v2 templates and
    // their language strings, the v2 static build and the v2 front pages, driven on the started site as
    // their forms and scripts post them.
    public class V2SiteTests
    {
        // A v2 session. Tests can't read the verification image that login1.aspx asks for; the program's
        // own way past ManagePagebasic without it: the image page stores its code in Session[?name=], and
        // any Session["vu"] that is not empty counts as signed in.
        static Browser V2()
        {
            // Installation runs before the first request, and VerifyCode.aspx is fetched only to
            // leave a value in the session under the name given in the query.
            Site.EnsureInstalled();
            var browser = new Browser();
            browser.Get("/Call/VerifyCode.aspx?name=vu");
            return browser;
        }

        /// <summary>
        /// The first 8 of the 32 hex digits of a new Guid, for example "3f2a9c1e", so names built
        /// from it hold only letters and digits and can go straight into the regexes below.
        /// </summary>
        static string Key()
        {
            return Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        [Fact]
        public void ColumnIsAddedShownOnTheFrontEditedAndDeleted()
        {
            var b = V2();
            string key = Key();
            string path = UploadTemplate(b, "<p>col <!--temr--><view item=\"当前栏目\">[{cc_Name}]</view><!--endtemr--></p>");
            // Besides the column fields, the extra pairs post one extension item, cc_Name with an
            // English value, which the edit page must later show back.
            Assert.Contains("栏目发布成功", b.Post("/Manage/col/Add_CustomClass1.aspx?action=add", ColumnForm("2", "v2b" + key, "c" + key, "dorbefen_SinglePage", "t_tem_dy", path,
                "sel_language", "3", "t_from_table", "dorbefen_CustomClass", "hidItemCount", "2", "_ele_name_1", "cc_Name", "_ele_value_1", "English " + key)));
            int cid = ColumnId(b, "v2b" + key);
            // A new Browser has no session, so this checks the public page as a visitor sees it.
            Assert.Contains("[v2b" + key + "]", new Browser().Get("/Call/ShowCustomClass.aspx?cid=" + cid));

            string edit = b.Get("/Manage/col/Edit_CustomClass.aspx?cid=" + cid);
            Assert.Contains("value=\"English " + key + "\"", edit);
            // The edit page is reposted with all its current fields and only the name changed, so
            // the other settings survive the update.
            var form = FormOf(edit);
            Set(form, "txt_cc_Name", "v2c" + key);
            Assert.Contains("已更新", b.Post("/Manage/col/Edit_CustomClass.aspx?action=edit", Flat(form)));
            Assert.Contains("v2c" + key, b.Get("/Manage/col/CustomClass.aspx"));
            Assert.Contains("[v2c" + key + "]", new Browser().Get("/Call/ShowCustomClass.aspx?cid=" + cid));

            // After deletion the front page must report the column as missing rather than show
            // stale content.
            Assert.Contains("已删除栏目", b.Get("/Manage/col/Edit_CustomClass.aspx?action=del&cid=" + cid));
            Assert.DoesNotContain("v2c" + key, b.Get("/Manage/col/CustomClass.aspx"));
            Assert.Contains("不存在此栏目", new Browser().Get("/Call/ShowCustomClass.aspx?cid=" + cid));
        }

        [Fact]
        public void ColumnFormRefusesATransitionalColumnWithoutParentAndATopColumnWithAParent()
        {
            var b = V2();
            string key = Key();
            string[] transitional = ColumnForm("0", "v2b" + key, "t" + key, "dorbefen_Article", "t_tem_class_list", "/a.html", "t_tem_con", "/b.html");
            // The first check is on a type "0" column left with parent 0.
            Assert.Contains("过渡栏目需要指定所属上级栏目", b.Post("/Manage/col/Add_CustomClass1.aspx?action=add", transitional));
            string[] top = ColumnForm("-1", "v2b" + key, "t" + key, "dorbefen_Article", "t_tem_index", "/a.html");
            // ColumnForm returns flat name/value pairs, so the value of "hi_p_id" sits at the
            // index just after its name.
            top[Array.IndexOf(top, "hi_p_id") + 1] = "1";
            Assert.Contains("顶级栏目不能有上级栏目", b.Post("/Manage/col/Add_CustomClass1.aspx?action=add", top));
            // Neither refused post may leave a column behind.
            Assert.DoesNotContain("v2b" + key, b.Get("/Manage/col/CustomClass.aspx"));
        }

        [Fact]
        public void FormElementIsAddedListedServedAndDeleted()
        {
            var b = V2();
            string name = "颜色" + Key();
            // Without a form type or values the add page must refuse the element.
            Assert.Contains("对不起,表单不完整", b.Post("/Manage/FromInit/froi_add.aspx?action=add", "txt_froi_name", name));
            Assert.Contains("表单模块已添加", b.Post("/Manage/FromInit/froi_add.aspx?action=add", "sel_froi_fro_id", "3", "txt_froi_name", name, "hid_txt_froi_val", "红|绿"));
            // The element's id is read from its list row; the handler then returns the type and
            // the values joined by "|".
            string id = Regex.Match(b.Get("/Manage/FromInit/froi_list.aspx"), "<td>(\\d+)</td><td>" + name + "</td>").Groups[1].Value;
            Assert.Equal("3|红|绿", b.Get("/Manage/content/get_FromInit.ashx?fid=" + id));
            Assert.Contains(">" + name + "</option>", b.Get("/Manage/ext/view_froi.aspx"));
            Assert.Contains("已删除", b.Get("/Manage/FromInit/froi_edit.aspx?action=del&fid=" + id));
            Assert.DoesNotContain(name, b.Get("/Manage/FromInit/froi_list.aspx"));
        }

        [Fact]
        public void ExtensionModelWithItsColumnTakesContentThatIsEditedViewedBuiltAndDeleted()
        {
            var b = V2();
            string key = Key();
            // This handler replies with the bare id of the new element, which is posted below as a
            // field type of the new model.
            string text = b.Post("/Manage/FromInit/call_froi.ashx?action=add", "sel_froi_fro_id", "1", "txt_froi_name", "文本" + key, "hid_txt_froi_val", "");
            string colour = b.Post("/Manage/FromInit/call_froi.ashx?action=add", "sel_froi_fro_id", "3", "txt_froi_name", "颜色" + key, "hid_txt_froi_val", "红|绿");
            Assert.Matches("^\\d+$", text);
            Assert.Contains("内容类型添加成功", b.Post("/Manage/ext/add_ext.aspx?action=add", "txt_extf_type_name", "产品" + key, "hid_zs", "2",
                "txt_extf_name_1", "名称", "hid_fief_type_1", text, "txt_extf_name_2", "颜色", "hid_fief_type_2", colour));
            string eid = Regex.Match(b.Get("/Manage/ext/ext_type.aspx"), "<td>(\\d+)</td><td>产品" + key + "</td>").Groups[1].Value;
            Assert.Contains("颜色" + key + "</span>", b.Get("/Manage/ext/edit_ext.aspx?eid=" + eid));
            Assert.Contains("{fiec_con2}", b.Get("/Manage/ext/templateid.aspx?eid=" + eid));

            // The column's table is the extension table name and the model id joined by a comma.
            string table = "dorbefen_FieldCon," + eid;
            Assert.Contains("栏目发布成功", b.Post("/Manage/col/Add_CustomClass1.aspx?action=add", ColumnForm("1", "库" + key, "p" + key, table, "t_tem_list", "/l.html", "t_tem_con", "/c.html")));
            // The handler's reply is split on commas and its second part is taken as the column
            // id, e.g. "x,42" gives "42".
            string cid = b.Get("/Manage/col/Hd_Get_CustomClass.ashx?totable=" + Uri.EscapeDataString(table)).Split(',')[1];
            Assert.Contains("extcon_list.aspx?eid=" + eid + "&cid=" + cid, b.Get("/Manage/col/CustomClass.aspx"));
            string add = b.Get("/Manage/content/add_FieldCon.aspx?eid=" + eid + "&ki=" + cid);
            // The add page builds the colour field on the client with the element id and its
            // position 2.
            Assert.Contains("Generator('" + colour + "','2')", add);

            // An empty column id must be refused before any content is stored.
            Assert.Contains("表单错误", b.Post("/Manage/content/add_FieldCon_com.ashx", "hid_ccid", "", "ExtfId", eid, "EleCount", "2", "txt_tag", "", "hid_tag_id", ""));
            Assert.Contains("内容添加成功", b.Post("/Manage/content/add_FieldCon_com.ashx", "hid_ccid", cid, "ExtfId", eid, "EleCount", "2", "txt_tag", "新品", "hid_tag_id", "",
                "Hcon_1", "手机" + key, "Hcon_2", "绿", "txt_seo_keywords", "", "txt_seo_description", "", "txt_fiec_htmlfile", "m" + key + ".html"));
            string fid = Regex.Match(b.Get("/Manage/ext/extcon_list.aspx?eid=" + eid), "<td>(\\d+)</td><td>手机" + key + "</td>").Groups[1].Value;

            string edit = b.Get("/Manage/content/con_edit.aspx?fid=" + fid + "&eid=" + eid);
            // The edit page builds the same field again, now with its current value.
            Assert.Contains("Generator('" + colour + "','2','绿')", edit);
            var form = FormOf(edit);
            Set(form, "Hcon_1", "平板" + key, "Hcon_2", "红");
            // The hidden K_id field must carry the column the content was added to, or the update
            // would move it.
            Assert.Equal(cid, form.First(f => f.Key == "K_id").Value);
            Assert.Contains("更新成功", b.Post("/Manage/content/con_edit.aspx?action=edit", Flat(form)));
            string view = b.Get("/Manage/content/con_view.aspx?fid=" + fid);
            Assert.Contains("平板" + key, view);
            Assert.Contains("<td width='77%'>红</td>", view);
            // Building a single content item must succeed before it is deleted.
            Assert.Contains("生成已完成", b.Get("/Manage/content/con_build.aspx?action=build&fid=" + fid));

            Assert.Contains("已删除", b.Get("/Manage/content/con_edit.aspx?action=del&fid=" + fid + "&eid=" + eid));
            Assert.DoesNotContain("平板" + key, b.Get("/Manage/ext/extcon_list.aspx?eid=" + eid));
            Assert.Contains("删除成功", b.Get("/Manage/ext/del_ext.aspx?action=del&eid=" + eid));
            Assert.DoesNotContain("产品" + key, b.Get("/Manage/ext/ext_type.aspx"));
            // Removes the column as cleanup; its reply isn't checked.
            b.Get("/Manage/col/Edit_CustomClass.aspx?action=del&cid=" + cid);
        }

        [Fact]
        public void TemplateIsRegisteredEditedInItsHtmlPreviewedAndDeletedWithItsFile()
        {
            var b = V2();
            string key = Key();
            string path = UploadTemplate(b, "<p>第一 " + key + "</p>");
            string tid = RegisterTemplate(b, "模板" + key, path, "dorbefen_Article", "1");
            var form = FormOf(b.Get("/Manage/Template/tem_edit.aspx?tid=" + tid));
            // The edit form must carry the path the upload returned.
            Assert.Equal(path, form.First(f => f.Key == "txt_tem_FilePath").Value);
            Set(form, "txt_tem_acon", "改名" + key, "hid_o_table", "dorbefen_Soft", "sel_tem_type", "2", "sel_temc_extf_id", "0");
            Assert.Contains("已修改", b.Post("/Manage/Template/tem_edit.aspx?action=edit", Flat(form)));
            // Whitespace is removed from the list before matching, so the expected cells are
            // written with no spaces between them.
            Assert.Contains("<td>改名" + key + "</td><td>" + path + "</td>", Regex.Replace(b.Get("/Manage/Template/tem_list.aspx"), "\\s+", ""));

            form = FormOf(b.Get("/Manage/Template/TemplateHtmlEdit.aspx?tid=" + tid));
            Assert.Contains("第一 " + key, form.First(f => f.Key == "textContentHtml").Value);
            Set(form, "textContentHtml", "<p>第二 " + key + "</p>", "btnSave", "保存");
            // btnSave is set by hand because FormOf leaves submit buttons out, and the page saves
            // only when that button's name is posted.
            Assert.Contains("已更新", b.Post("/Manage/Template/TemplateHtmlEdit.aspx?tid=" + tid, Flat(form)));
            Assert.Contains("<p>第二 " + key + "</p>", b.Get("/Manage/Template/ViewTemplate.aspx?tid=" + tid));

            Assert.Contains("删除成功", b.Get("/Manage/Template/tem_edit.aspx?action=del&tid=" + tid));
            Assert.DoesNotContain("改名" + key, b.Get("/Manage/Template/tem_list.aspx"));
            // Deleting the template must remove its uploaded file as well; a session-less browser
            // only reads the status.
            Assert.Equal(HttpStatusCode.NotFound, StatusOf(path));
        }

        [Fact]
        public void TemplateLanguageStringIsAddedFoundEditedAndDeleted()
        {
            var b = V2();
            string key = Key();
            // No file is uploaded here: language strings need only a registered template id, and
            // the path is made unique by the key.
            string tid = RegisterTemplate(b, "语言" + key, "/upload/none-" + key + ".html", "dorbefen_Article", "1");
            var form = FormOf(b.Get("/Manage/Template/TemLanguageAdd.aspx?temid=" + tid));
            Set(form, "txtChineseValue", "更多" + key, "txtEnglishValue", "More", "btnSave", "保存");
            Assert.Contains("保存成功", b.Post("/Manage/Template/TemLanguageAdd.aspx?temid=" + tid, Flat(form)));
            string list = b.Get("/Manage/Template/TemLanguageList.aspx?temid=" + tid);
            // The row holds the string's id, then its template id, then the Chinese value; an
            // empty match means the save didn't list it.
            string id = Regex.Match(list, "<td>(\\d+)</td><td>" + tid + "</td><td>更多" + key + "</td>").Groups[1].Value;
            Assert.NotEqual("", id);

            form = FormOf(b.Get("/Manage/Template/TemLanguageEdit.aspx?id=" + id));
            Set(form, "txtEnglishValue", "More " + key, "btnSave", "保存");
            Assert.Contains("修改成功", b.Post("/Manage/Template/TemLanguageEdit.aspx?id=" + id, Flat(form)));

            // The search is posted from the list page's own form, so its hidden fields go back
            // with it.
            form = FormOf(list);
            Set(form, "txtKeyword", "更多" + key, "btnSearch", "查询");
            list = b.Post("/Manage/Template/TemLanguageList.aspx?temid=" + tid, Flat(form));
            Assert.Contains("<td>More " + key + "</td>", list);
            form = FormOf(list);
            // FormOf skips checkboxes, so the row's delete box is found by the end of its name and
            // the first match is taken; "on" is what a checked box posts.
            string box = Regex.Match(list, "name=\"([^\"]*DeleteThis)\"").Groups[1].Value;
            Set(form, box, "on", "btnDelete", "删除所选");
            Assert.DoesNotContain("More " + key, b.Post("/Manage/Template/TemLanguageList.aspx?temid=" + tid, Flat(form)));
        }

        [Fact]
        public void ColumnPageIsBuiltIntoTheBuildFolderOfBulidConfig()
        {
            var b = V2();
            string key = Key();
            var settings = FormOf(b.Get("/Manage/build/build_config.aspx"));
            // The current build folder is kept and reposted unchanged, and only the pattern is
            // changed for the check.
            string dir = settings.First(f => f.Key == "txt_Dir").Value;
            Assert.Contains("生成参数已设置", b.Post("/Manage/build/build_config.aspx?action=edit", "hid_TaskAuto", "off", "txt_Dir", dir, "txt_Pattern", "年月日"));
            Assert.Contains("value=\"年月日\"", b.Get("/Manage/build/build_config.aspx"));
            // Puts the original pattern back so later builds use the site's own setting; this
            // reply isn't checked.
            b.Post("/Manage/build/build_config.aspx?action=edit", "hid_TaskAuto", "off", "txt_Dir", dir, "txt_Pattern", settings.First(f => f.Key == "txt_Pattern").Value);

            string path = UploadTemplate(b, "<p>built <!--temr--><view item=\"当前栏目\">[{cc_Name}]</view><!--endtemr--></p>");
            Assert.Contains("栏目发布成功", b.Post("/Manage/col/Add_CustomClass1.aspx?action=add", ColumnForm("2", "v2b" + key, "b" + key, "dorbefen_SinglePage", "t_tem_dy", path)));
            int cid = ColumnId(b, "v2b" + key);
            // Posting the field CC twice must come back as both values joined by a comma, ahead of
            // any markup in the reply.
            Assert.Equal(cid + ",7", b.Post("/Manage/build/build_sel.aspx?action=sel", "CC", cid.ToString(), "CC", "7").Split('<')[0]);
            Assert.Contains("生成成功", b.Get("/Manage/build/Build_Item.aspx?key_table=dorbefen_CustomClass&key_id=" + cid + "&action=go"));
            // For a folder such as "~/html/", trimming gives "/html", and the page is read from
            // "/html/b" + key + "/index.html" under the site address.
            byte[] page = new WebClient().DownloadData(TestEnvironment.SiteUrl + dir.TrimStart('~').TrimEnd('/') + "/b" + key + "/index.html");
            // The built file is read as GB2312 bytes, so the check doesn't depend on how the
            // server would label a text response.
            Assert.Contains("built [v2b" + key + "]", Encoding.GetEncoding("GB2312").GetString(page));
            // Removes the column as cleanup; its reply isn't checked.
            b.Get("/Manage/col/Edit_CustomClass.aspx?action=del&cid=" + cid);
        }

        [Fact]
        public void SinglePageOfAColumnIsShownThroughTheColumnTemplate()
        {
            var b = V2();
            string key = Key();
            // The template's query takes the shown item's id through {key_id}, so the front page
            // shows the single page's own title.
            string path = UploadTemplate(b, "<p>page <!--temr--><view sql=\"select * from dorbefen_SinglePage where sp_ID={key_id}\" table=\"dorbefen_SinglePage\">[{sp_Title}]</view><!--endtemr--></p>");
            Assert.Contains("栏目发布成功", b.Post("/Manage/col/Add_CustomClass1.aspx?action=add", ColumnForm("2", "v2b" + key, "s" + key, "dorbefen_SinglePage", "t_tem_dy", path)));
            int cid = ColumnId(b, "v2b" + key);
            var form = FormOf(b.Get("/Manage/BasicContent/SinglePage_Add.aspx"));
            Set(form, "hid_cc_id", cid.ToString(), "txt_title", "单页" + key, "txt_con", "内容");
            Assert.Contains("已发布成功", b.Post("/Manage/BasicContent/SinglePage_Add.aspx?action=add", Flat(form)));
            // The single page's id is taken from the first sp_id link in the column's page list.
            string id = Regex.Match(b.Get("/Manage/BasicContent/SinglePage.aspx?cid=" + cid), "sp_id=(\\d+)").Groups[1].Value;

            // A session-less browser checks that the page is served through the column's template.
            Assert.Contains("<p>page [单页" + key + "]</p>", new Browser().Get("/Call/ShowContent.aspx?id=" + id + "&table=dorbefen_SinglePage"));
            b.Get("/Manage/BasicContent/SinglePage_Edit.aspx?action=del&sp_id=" + id);
            // Cleanup removes the page before its column; neither reply is checked.
            b.Get("/Manage/col/Edit_CustomClass.aspx?action=del&cid=" + cid);
        }

        [Fact]
        public void RewriterPageAnswersAMissingStaticFile()
        {
            string key = Key();
            // The random name makes sure no static file or template exists for the requested
            // address.
            Assert.Contains("不存在此html文件,也无对应的模板", new Browser().Get("/app_urlRewriter.aspx?rq_url=/news/" + key + ".html"));
        }

        // --- forms as the pages post them ---

        static string[] ColumnForm(string type, string name, string dir, string table, params string[] templates)
        {
            // Fields are given as a flat array of name, value, name, value; the template field
            // names and paths passed in are added at the end in the same way.
            var form = new List<string> { "hid_cc_type", type, "hi_p_id", "0", "txt_cc_Name", name, "txt_cc_Tax", "0", "hid_o_table", table,
                "txt_cc_Dirname", dir, "txt_cc_HtmlFile", "index.html", "txt_cc_Link", "http://", "sel_cc_Display", "block",
                "txt_cc_Domain", "", "txt_cc_Title", "", "txt_cc_KeyWords", "", "txt_cc_Description", "", "txt_cc_Con", "", "txt_cc_Pic", "" };
            form.AddRange(templates);
            return form.ToArray();
        }

        static int ColumnId(Browser b, string name)
        {
            // Finds the column's row in the list by its name after the icon; int.Parse throws if
            // no row matches.
            return int.Parse(Regex.Match(b.Get("/Manage/col/CustomClass.aspx"), "<div align='center'>(\\d+)</div></td><td><div align='left'>[^<]*<img[^>]*> " + name + "<").Groups[1].Value);
        }

        // A template file through the v2 upload frame (upload.aspx?type=html), as add_tem's frame posts it.
        static string UploadTemplate(Browser b, string html)
        {
            // The id query value is the field that the upload frame's script fills in on its
            // parent page.
            const string url = "/Manage/upload.aspx?p=Template&type=html&id=txt_tem_fname";
            string boundary = "----v2sitetests";
            var body = new StringBuilder();
            // The upload page is read first so that all its own fields go back as form-data parts
            // ahead of the file.
            foreach (var f in FormOf(b.Get(url)))
            {
                body.Append("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + f.Key + "\"\r\n\r\n" + f.Value + "\r\n");
            }
            body.Append("--" + boundary + "\r\nContent-Disposition: form-data; name=\"file1\"; filename=\"t.html\"\r\nContent-Type: text/html\r\n\r\n" + html + "\r\n--" + boundary + "--\r\n");
            // Sent as multipart because the page reads the file from the part named file1.
            string frame = b.Send(url, body.ToString(), "multipart/form-data; boundary=" + boundary);
            // The reply is a script that hands the saved path to the parent page; the path is
            // taken from that call.
            string path = Regex.Match(frame, "parent\\.uploadsuccess\\('([^']+)','txt_tem_fname'\\)").Groups[1].Value;
            Assert.StartsWith("/upload/Template/", path);
            return path;
        }

        static string RegisterTemplate(Browser b, string name, string path, string table, string type)
        {
            // An empty extension model id is posted, as for a template not tied to an extension
            // model.
            Assert.Contains("已上传", b.Post("/Manage/Template/up_template.aspx?action=add", "txt_tem_acon", name, "txt_tem_fname", path, "hid_o_table", table, "sel_temc_extf_id", "", "sel_tem_type", type));
            // Returns the id from the list row whose name matches; it is empty if no row does.
            return Regex.Match(b.Get("/Manage/Template/tem_list.aspx"), "<td>(\\d+)</td><td>" + name + "</td>").Groups[1].Value;
        }

        static HttpStatusCode StatusOf(string path)
        {
            // A new browser is used so the status reflects only this request.
            var browser = new Browser();
            browser.Get(path);
            return browser.Status;
        }

        // The fields a page's form would post: its inputs (checkboxes and buttons left out) and textareas.
        static List<KeyValuePair<string, string>> FormOf(string html)
        {
            var form = new List<KeyValuePair<string, string>>();
            // Each input keeps its decoded value; one with no type counts as text and one with no
            // name is skipped.
            foreach (Match input in Regex.Matches(html, "<input\\b[^>]*>"))
            {
                string name = Attribute(input.Value, "name"), type = Attribute(input.Value, "type") ?? "text";
                if (name != null && type != "checkbox" && type != "submit" && type != "button" && type != "image")
                {
                    form.Add(new KeyValuePair<string, string>(name, WebUtility.HtmlDecode(Attribute(input.Value, "value") ?? "")));
                }
            }
            foreach (Match select in Regex.Matches(html, "<select\\b[^>]*\\bname=\"([^\"]+)\"[^>]*>(.*?)</select>", RegexOptions.Singleline))
            {
                // One regex branch fills group 1 and the other group 2, so joining them gives the
                // selected value whichever way the attributes are ordered.
                Match option = Regex.Match(select.Groups[2].Value, "<option[^>]*selected[^>]*value=\"([^\"]*)\"|<option[^>]*value=\"([^\"]*)\"[^>]*selected");
                // With no selected option the first option is used, as a browser would post it;
                // the empty "()" keeps group 2 so the join below still works.
                if (!option.Success) option = Regex.Match(select.Groups[2].Value, "<option[^>]*value=\"([^\"]*)\"()");
                // A select with no options posts an empty value, since both groups are then empty.
                form.Add(new KeyValuePair<string, string>(select.Groups[1].Value, option.Groups[1].Value + option.Groups[2].Value));
            }
            foreach (Match area in Regex.Matches(html, "<textarea\\b[^>]*\\bname=\"([^\"]+)\"[^>]*>(.*?)</textarea>", RegexOptions.Singleline))
            {
                // The first line break after the opening tag is dropped, as a browser drops it, so
                // the value posts back unchanged.
                form.Add(new KeyValuePair<string, string>(area.Groups[1].Value, WebUtility.HtmlDecode(area.Groups[2].Value.TrimStart('\r', '\n'))));
            }
            return form;
        }

        static string Attribute(string tag, string name)
        {
            // Only double-quoted attributes are read; null means the attribute isn't there.
            Match m = Regex.Match(tag, "\\b" + name + "=\"([^\"]*)\"");
            return m.Success ? m.Groups[1].Value : null;
        }


        static string[] Flat(List<KeyValuePair<string, string>> form)
        {
            // Pairs become the flat array the posts take, e.g. (a,1),(b,2) gives a, 1, b, 2;
            // repeated names stay in order.
            return form.SelectMany(f => new[] { f.Key, f.Value }).ToArray();
        }
    }
}
