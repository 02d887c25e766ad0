using System;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace MelnoLia.Tests
{
    // v2 console on the started site: friend links, quick links (lore), tags, resources,
    // v2 administrators and password, members, the v2 plug-in registry, server information, the system log
    // and the site settings, as their forms post them.
    public class V2AdminTests
    {
        static string Tag()
        {
            return Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        // A v2 session as the program offers it without reading the verification image: the image page keeps
        // its code under the session name it is given, and ManagePagebasic asks only that Session["vu"] is set.
        static Browser V2()
        {
            Site.EnsureInstalled();
            var browser = new Browser();
            browser.Get("/Call/VerifyCode.aspx?name=vu");
            return browser;
        }

        // The id in the first cell of the list row whose next cell holds name.
        static string RowId(string list, string name)
        {
            Match m = Regex.Match(list, @"<td>(\d+)</td>\s*<td>(<a [^>]*>)?" + Regex.Escape(name) + "(</a>)?</td>");
            Assert.True(m.Success, name + " is not listed");
            return m.Groups[1].Value;
        }
        [Fact]
        public void FriendLinkIsAddedEditedAndDeleted()
        {
            var v2 = V2();
            string name = "友链" + Tag();
            Assert.Contains("添加成功", v2.Post("/Manage/friend/fri_add.aspx?action=add", "txt_sitename", name, "txt_fri_url", "http://example.org/", "ch_fri_unlock", "1", "txt_fri_sort", "3", "fri_images", ""));
            string id = RowId(v2.Get("/Manage/friend/fri_list.aspx"), name);

            Assert.Contains("value=\"http://example.org/\"", v2.Get("/Manage/friend/fri_edit.aspx?fid=" + id));
            Assert.Contains("已更新", v2.Post("/Manage/friend/fri_edit.aspx?action=edit", "hid_fri_id", id, "txt_sitename", name + "改", "txt_fri_url", "http://example.net/", "fri_images", "", "hidImages", "", "ch_fri_unlock", "0", "txt_fri_sort", "5"));
            Assert.Matches(name + @"改</td>\s*<td>http://example.net/</td>\s*<td></td>\s*<td>否</td>\s*<td>5</td>", v2.Get("/Manage/friend/fri_list.aspx"));

            Assert.Contains("删除成功", v2.Get("/Manage/friend/fri_edit.aspx?action=del&fid=" + id));
            Assert.DoesNotContain(name, v2.Get("/Manage/friend/fri_list.aspx"));
        }

        // A link's picture that is no upload (a resource, kept under /user_upfile/) stays when the link takes another.
        [Fact]
        public void FriendLinkLeavesAPictureOutsideTheUploadFolder()
        {
            var v2 = V2();
            string name = "友链" + Tag(), picture = SystemTests.Resource(v2, "fri" + Tag() + ".png", "picture");
            Assert.Contains("添加成功", v2.Post("/Manage/friend/fri_add.aspx?action=add", "txt_sitename", name, "txt_fri_url", "http://example.org/", "ch_fri_unlock", "1", "txt_fri_sort", "3", "fri_images", picture));
            string id = RowId(v2.Get("/Manage/friend/fri_list.aspx"), name);
            Assert.Contains("已更新", v2.Post("/Manage/friend/fri_edit.aspx?action=edit", "hid_fri_id", id, "txt_sitename", name, "txt_fri_url", "http://example.org/", "fri_images", "", "hidImages", picture, "ch_fri_unlock", "1", "txt_fri_sort", "3"));
            Assert.Equal("picture", new Browser().Get(picture));
            v2.Get("/Manage/friend/fri_edit.aspx?action=del&fid=" + id);
        }

        [Fact]
        public void QuickLinkIsAddedListedEditedAndDeleted()
        {
            var v2 = V2();
            string text = "常用" + Tag();
            Assert.Contains("view_lore.aspx", v2.Post("/Manage/lore/add_lore.aspx?action=add", "txt_lor_con", text, "txt_lor_url", "http://example.org/help", "rad_lor_target", "_blank"));
            string id = RowId(v2.Get("/Manage/lore/view_lore.aspx"), text);

            Assert.Contains("value=\"" + text + "\"", v2.Get("/Manage/lore/edit_lore.aspx?lid=" + id));
            v2.Post("/Manage/lore/edit_lore.aspx?action=edit", "hid_Lid", id, "txt_lor_con", text, "txt_lor_url", "http://example.org/doc", "rad_lor_target", "_self");
            Assert.Contains("<a href=\"http://example.org/doc\" target=\"_self\">" + text + "</a>", v2.Get("/Manage/lore/view_lore.aspx"));

            Assert.Contains("删除成功", v2.Get("/Manage/lore/edit_lore.aspx?action=del&lid=" + id));
            Assert.DoesNotContain(text, v2.Get("/Manage/lore/view_lore.aspx"));
        }

        [Fact]
        public void TagIsAddedRenamedOfferedByThePickerAndDeleted()
        {
            var v2 = V2();
            string name = "标签" + Tag();
            Assert.Contains("表单值为空", v2.Post("/Manage/tag/add_tag.aspx?action=add", "txt_tag_name", ""));
            Assert.Contains("添加成功", v2.Post("/Manage/tag/add_tag.aspx?action=add", "txt_tag_name", name));
            string id = RowId(v2.Get("/Manage/tag/tag_list.aspx"), name);

            string edit = v2.Get("/Manage/tag/tag_edit.aspx?tid=" + id);
            Assert.Contains("value=\"" + name + "\"", edit);
            Assert.Contains("已修改", v2.Post("/Manage/tag/tag_edit.aspx?tid=" + id, "__VIEWSTATE", Browser.ViewState(edit), "txt_tag_name", name + "改", "Button1", "保存"));
            Assert.Contains("ins('" + name + "改','" + id + "')", v2.Get("/Manage/content/tags_list.aspx"));

            Assert.Contains("删除成功", v2.Get("/Manage/tag/tag_edit.aspx?action=del&tid=" + id));
            Assert.DoesNotContain(name, v2.Get("/Manage/tag/tag_list.aspx"));
        }

        [Fact]
        public void ResourceIsUploadedListedAndServed()
        {
            var v2 = V2();
            string file = "res" + Tag() + ".txt", boundary = "----v2" + Tag();
            string form = v2.Get("/Manage/res/res_up.aspx");
            string body = "--" + boundary + "\r\nContent-Disposition: form-data; name=\"__VIEWSTATE\"\r\n\r\n" + Browser.ViewState(form) + "\r\n"
                + "--" + boundary + "\r\nContent-Disposition: form-data; name=\"FileUpload1\"; filename=\"" + file + "\"\r\nContent-Type: text/plain\r\n\r\nresource text\r\n"
                + "--" + boundary + "\r\nContent-Disposition: form-data; name=\"B1\"\r\n\r\n上传\r\n--" + boundary + "--\r\n";
            Assert.Contains("已添加", v2.Send("/Manage/res/res_up.aspx", body, "multipart/form-data; boundary=" + boundary));
            // a file of a type the site settings do not list is not taken
            Assert.Contains("上传失败!", v2.Send("/Manage/res/res_up.aspx", body.Replace(file, "res" + Tag() + ".html"), "multipart/form-data; boundary=" + boundary));

            Match link = Regex.Match(v2.Get("/Manage/res/res_list.aspx"), "<td>" + Regex.Escape(file) + "</td>\\s*<td><a href=\"([^\"]*)\"");
            Assert.True(link.Success, file + " is not listed");
            Assert.Equal("resource text", new Browser().Get(link.Groups[1].Value));
        }

        [Fact]
        public void V2AdministratorIsAddedEditedAndDeleted()
        {
            var v2 = V2();
            string name = "v2adm" + Tag();
            Assert.Contains("添加成功", v2.Post("/Manage/User/add_u_admin.aspx?action=add", "txt_adm_uname", name, "txt_adm_password2", "pw", "rad_adm_unlock", "True"));
            Assert.Contains("已经存在", v2.Post("/Manage/User/add_u_admin.aspx?action=add", "txt_adm_uname", name, "txt_adm_password2", "x", "rad_adm_unlock", "True"));
            string id = RowId(v2.Get("/Manage/User/u_admin_list.aspx"), name);

            Assert.Contains("value=\"" + name + "\"", v2.Get("/Manage/User/edit_u_admin.aspx?aid=" + id));
            Assert.Contains("已更新", v2.Post("/Manage/User/edit_u_admin.aspx?action=edit", "hid_adm_id", id, "txt_adm_uname", name, "txt_adm_password", "pw2", "rad_adm_unlock", "False"));
            Assert.Matches("<td>" + name + @"</td>\s*<td>锁定</td>", v2.Get("/Manage/User/u_admin_list.aspx"));

            Assert.DoesNotContain("删除成功", v2.Get("/Manage/User/edit_u_admin.aspx?action=del&aid=" + id));
            Assert.Contains("<td>" + name + "</td>", v2.Get("/Manage/User/u_admin_list.aspx"));
            Assert.Contains("删除成功", v2.Post("/Manage/User/edit_u_admin.aspx?action=del&aid=" + id));
            Assert.DoesNotContain("<td>" + name + "</td>", v2.Get("/Manage/User/u_admin_list.aspx"));
        }

        // The change itself needs the password that only the sign-in (behind the verification image) keeps in
        // the session; without it, or with another old password, nothing is changed.
        [Fact]
        public void PasswordChangeNeedsTheSignedInPassword()
        {
            var v2 = V2();
            Assert.Contains("登录超时,或Session过期", v2.Post("/Manage/User/rev_password.aspx", "txt_old_upassword", "a", "txt_new_upassword", "b", "txt_new_upassword2", "b"));
            v2.Get("/Call/VerifyCode.aspx?name=adm_upassword");
            Assert.Contains("旧密码输入不正确", v2.Post("/Manage/User/rev_password.aspx", "txt_old_upassword", "a", "txt_new_upassword", "b", "txt_new_upassword2", "b"));
        }

        [Fact]
        public void MembersAreListedAndSearchedByJoiningDate()
        {
            string name = "mem" + Tag();
            Browser.SignedIn().Post("/Manage/User/UserEdit.aspx?action=edit", "hid_uid", "0", "txt_ui_Name", name, "txt_ui_AddTime", "", "txt_ui_NickName", "昵称" + name, "rad_sex", "1");
            var v2 = V2();
            Assert.Contains("<td>昵称" + name + "</td>", v2.Get("/Manage/User/UsersInfo.aspx"));
            string today = DateTime.Now.ToString("yyyy-MM-dd");
            Assert.Contains(name, v2.Get("/Manage/User/UsersInfo.aspx?action=search&fitime=1&time_name=ui_AddTime&txt_start_time=" + today + "&txt_end_time=" + today));
            Assert.DoesNotContain(name, v2.Get("/Manage/User/UsersInfo.aspx?action=search&fitime=1&time_name=ui_AddTime&txt_start_time=2001-01-01&txt_end_time=2001-01-02"));
        }

        [Fact]
        public void PlugInListReadsTheV2Registry()
        {
            var v2 = V2();
            string list = v2.Get("/Manage/plug/plug_list.aspx");
            Assert.Equal(HttpStatusCode.OK, v2.Status);
            Assert.Contains("<th>插件</th><th>配置文件</th>", list);
            Assert.Contains("plug.config", v2.Get("/Manage/plug/add_plug.aspx"));
        }

        [Fact]
        public void ServerInformationAndCountsAreShown()
        {
            Site.EnsureInstalled();
            string page = new Browser().Get("/Manage/BasicInfo.aspx");
            Assert.Matches("<span id=\"lbCpuNum\">[1-9]", page);
            Assert.Matches(@"<td>栏目</td><td>\d+</td>", page);
        }

        [Fact]
        public void ErrorIsLoggedViewedAndDeleted()
        {
            var v2 = V2();
            string missing = "/Manage/missing" + Tag() + ".aspx";
            new Browser().Get(missing);
            string id = Regex.Match(v2.Get("/Manage/system/log/log_list.aspx?type=2"), @"<td>(\d+)</td>(?:(?!</tr>)[\s\S])*" + Regex.Escape(missing)).Groups[1].Value;
            Assert.NotEqual("", id);
            Assert.Contains(missing, v2.Get("/Manage/system/log/log_view.aspx?lid=" + id));
            Assert.Contains("日志删除成功", v2.Get("/Manage/system/log/log_edit.aspx?action=del&lid=" + id + "&type=2"));
            Assert.DoesNotContain(missing, v2.Get("/Manage/system/log/log_list.aspx?type=2"));
        }

        [Fact]
        public void LogMaintenanceClearsOneType()
        {
            var v2 = V2();
            new Browser().Get("/Manage/missing" + Tag() + ".aspx");
            Assert.Contains("log_view.aspx", v2.Get("/Manage/system/log/log_list.aspx?type=2"));
            Assert.Contains("已删除", v2.Post("/Manage/system/log/log_tain.aspx?action=delall&type=2", "action", "delall", "type", "2"));
            Assert.DoesNotContain("log_view.aspx", v2.Get("/Manage/system/log/log_list.aspx?type=2"));
        }

        [Fact]
        public void SiteSettingsAreSaved()
        {
            var v2 = V2();
            string page = v2.Get("/Manage/system/setting/basic_config.aspx");
            var fields = new System.Collections.Generic.List<string>();
            foreach (Match m in Regex.Matches(page, "name=\"(txt_\\w+)\" value=\"([^\"]*)\""))
            {
                fields.Add(m.Groups[1].Value);
                fields.Add(WebUtility.HtmlDecode(m.Groups[2].Value));
            }
            Assert.Equal(62, fields.Count);
            int keywords = fields.IndexOf("txt_MetaKeywords") + 1;
            string before = fields[keywords], after = "关键字" + Tag();
            fields[keywords] = after;
            try
            {
                Assert.Contains("已经保存设置", v2.Post("/Manage/system/setting/basic_config.aspx?action=edit", fields.ToArray()));
                string saved = v2.Get("/Manage/system/setting/basic_config.aspx");
                Assert.Contains("value=\"" + after + "\"", saved);
                Assert.Contains("value=\"" + fields[fields.IndexOf("txt_SiteName") + 1] + "\"", saved);
            }
            finally
            {
                fields[keywords] = before;
                v2.Post("/Manage/system/setting/basic_config.aspx?action=edit", fields.ToArray());
            }
        }
    }
}
