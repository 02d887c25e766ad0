/*
 * Exercises administrators, permissions, roles and members. Most tests post the console's forms
 * through a signed-in Browser and read the resulting lists back, while two call the business layer
 * in-process against the test database. Tag gives every created name a random suffix so that rows
 * from earlier runs don't collide. RowId, CheckBox and Member pull ids, form field names and
 * answers out of the returned HTML with regular expressions. Steps within a test depend on their
 * order: a row must exist before its id can be read, and a role gets its menus before an account
 * is given that role.
 */
using System;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace MelnoLia.Tests
{
    // J22 administrators, J23 roles, permissions and menu rights, J24 site members, on the started site as the console's
    // forms post them; J25 the member centre's back end in-process where it needs no request, and its pages.
    public class UserTests
    {
        static string Tag()
        {
            // These are the first 8 hex digits of a GUID without dashes, for example 3f2a9c1b:
            // short enough to fit in names, yet unlikely to repeat between runs.
            return Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        // The id in the first cell of the list row whose next cell holds name.
        static string RowId(string list, string name)
        {
            // The name is escaped, so regex characters in it match literally; the id cell must
            // come directly before the name cell, with only whitespace between them.
            Match m = Regex.Match(list, @"<td>(\d+)</td>\s*<td>" + Regex.Escape(name) + "</td>");
            // When no row matches, the calling test fails with the name in the message instead of
            // going on with an empty id.
            Assert.True(m.Success, name + " is not listed");
            return m.Groups[1].Value;
        }
        // The form name of the check box whose ToolTip is title.
        static string CheckBox(string page, string title)
        {
            // Matches the element carrying the title attribute whose next tag is the check box
            // input, and captures that input's form name.
            Match m = Regex.Match(page, "title=\"" + Regex.Escape(title) + "\"><input id=\"[^\"]*\" type=\"checkbox\" name=\"([^\"]*)\"");
            Assert.True(m.Success, "no check box " + title);
            return m.Groups[1].Value;
        }

        static string AddAdministrator(Browser admin, string name)
        {
            // Adds an unlocked account whose two password fields agree; the new row's id is then
            // read from the list, because the add response is not parsed.
            admin.Post("/Manage/User/AdministratorAdd.aspx?action=add", "txt_adm_uname", name, "txt_adm_password", "pw", "txt_adm_password2", "pw", "rad_adm_unlock", "True");
            return RowId(admin.Get("/Manage/User/AdministratorList.aspx"), name);
        }

        [Fact]
        public void AdministratorIsAddedLockedAndDeleted()
        {
            var admin = Browser.SignedIn();
            string name = "adm" + Tag();
            string id = AddAdministrator(admin, name);
            // The second add reuses the name, so the page must report that it already exists, even
            // though the password fields here don't match.
            Assert.Contains("已经存在", admin.Post("/Manage/User/AdministratorAdd.aspx?action=add", "txt_adm_uname", name, "txt_adm_password2", "x", "rad_adm_unlock", "True"));

            Assert.Contains("value=\"" + name + "\"", admin.Get("/Manage/User/AdministratorEdit.aspx?aid=" + id));
            // Saving with rad_adm_unlock set to False locks the account, and the list shows that
            // in the cell after the name.
            admin.Post("/Manage/User/AdministratorEdit.aspx?action=edit", "hid_adm_id", id, "txt_adm_uname", name, "txt_adm_password", "pw2", "rad_adm_unlock", "False");
            Assert.Matches("<td>" + name + @"</td>\s*<td>锁定</td>", admin.Get("/Manage/User/AdministratorList.aspx"));

            // Deletion is a plain GET with action=del on the edit page.
            Assert.Contains("删除成功", admin.Get("/Manage/User/AdministratorEdit.aspx?action=del&aid=" + id));
            Assert.DoesNotContain("<td>" + name + "</td>", admin.Get("/Manage/User/AdministratorList.aspx"));
        }

        [Fact]
        public void LockedAdministratorCannotSignIn()
        {
            // Runs in-process: the data layer is pointed at the test database, and the locked
            // account is then added through the business layer.
            TestEnvironment.UseTestDatabase();
            string name = "adm" + Tag();
            new MelnoLia.Basic.BLL.dorbefen_AdminInfo().Add(new MelnoLia.Data.Model.dorbefen_AdminInfo { adm_UName = name, adm_UPassword = "pw", adm_Unlock = false, adm_AddTime = DateTime.Now });
            // Sign-in validation reads the request, so it runs inside a fake request; the correct
            // password must still fail because adm_Unlock is false.
            using (TestEnvironment.InRequest("Manage/Login.aspx", "action=login"))
            {
                Assert.False(MelnoLia.Basic.Login.LoginAdminValidation(name, "pw", 7));
            }
        }

        [Fact]
        public void RoleSeesOnlyTheMenusItHolds()
        {
            var admin = Browser.SignedIn();
            string tag = Tag();

            // A permission is added, renamed and deleted by its id; after the rename, the list
            // must still show the same id.
            admin.Post("/Manage/User/PermissionsAdd.aspx?action=add", "txt_name", "权限" + tag, "txt_per_sign", "SIGN_" + tag);
            string per = RowId(admin.Get("/Manage/User/PermissionsList.aspx"), "权限" + tag);
            admin.Post("/Manage/User/PermissionsEdit.aspx?action=edit", "hid_adm_id", per, "txt_name", "改" + tag, "txt_per_sign", "SIGN_" + tag);
            Assert.Equal(per, RowId(admin.Get("/Manage/User/PermissionsList.aspx"), "改" + tag));
            admin.Get("/Manage/User/PermissionsEdit.aspx?action=del&aid=" + per);
            Assert.DoesNotContain("改" + tag, admin.Get("/Manage/User/PermissionsList.aspx"));

            admin.Post("/Manage/User/RolePermissionsAdd.aspx?action=add", "txt_name", "角色" + tag);
            string role = RowId(admin.Get("/Manage/User/RolePermissionsList.aspx"), "角色" + tag);
            string tree = admin.Get("/Manage/User/RoleMenuTree.aspx?id=" + role);
            // The tree page is posted back with its own view state, ticking menu 3 for the role.
            Assert.Contains("保存成功", admin.Post("/Manage/User/RoleMenuTree.aspx?id=" + role, "__VIEWSTATE", Browser.ViewState(tree),
                CheckBox(tree, "MENUTREE_3"), "on", "txtName", "角色" + tag, "btnSave", "保存"));

            string account = AddAdministrator(admin, "adm" + tag);
            // The role picker is opened and posted by a fresh browser that holds no sign-in
            // cookies, and the test expects the answer 1.
            string picker = new Browser().Get("/Manage/User/SelectRoles.aspx?accountId=" + account);
            // Roles are sent as a comma-terminated list; here that is one id followed by a comma.
            Assert.Equal("1", new Browser().Post("/Manage/User/SelectRoles.aspx?action=add", "__VIEWSTATE", Browser.ViewState(picker),
                "HiddenField_AccountId", account, "HiddenField_SelectRoles", role + ","));

            var editor = new Browser();
            var site = new Uri(TestEnvironment.SiteUrl);
            // The editor signs in as the new account with the same cookies the sign-in page sets:
            // the account id under the safety key, plus the name.
            editor.Cookies.Add(site, Browser.AdminCookie(account));
            editor.Cookies.Add(site, new Cookie("melnolia_aname", "adm" + tag, "/"));
            // Holding only menu 3, the home must list the article list but neither the
            // administrator list nor the home link itself.
            string home = editor.Get("/Manage/Index.aspx");
            Assert.Contains("href=\"/Manage/Content/ArticleList.aspx\"", home);
            Assert.DoesNotContain("href=\"/Manage/User/AdministratorList.aspx\"", home);
            Assert.DoesNotContain("href=\"/Manage/Index.aspx\"", home);

            // the role's permission panel: keeps the menu it holds (3), adds permission 1 (the home menu) and renames the role
            string panel = admin.Get("/Manage/User/RolePermissionsEdit.aspx?rid=" + role);
            // The panel must show menu 3 already checked; the post then ticks 3 and 1, so the role
            // keeps 3 and gains the home menu.
            Assert.Matches("title=\"3\"><input[^>]*checked=\"checked\"", panel);
            admin.Post("/Manage/User/RolePermissionsEdit.aspx?rid=" + role, "__VIEWSTATE", Browser.ViewState(panel), "hidRoleId", role,
                "txtRoleName", "新" + tag, CheckBox(panel, "3"), "on", CheckBox(panel, "1"), "on", "btn_Save", "保存");
            Assert.Equal(role, RowId(admin.Get("/Manage/User/RolePermissionsList.aspx"), "新" + tag));
            // The editor's cookies are unchanged, so the same home request must now also show the
            // home link, still without the administrator list.
            home = editor.Get("/Manage/Index.aspx");
            Assert.Contains("href=\"/Manage/Index.aspx\"", home);
            Assert.Contains("href=\"/Manage/Content/ArticleList.aspx\"", home);
            Assert.DoesNotContain("href=\"/Manage/User/AdministratorList.aspx\"", home);

            // Deleting a role answers with a redirect; because Browser follows no redirects,
            // Location holds the list page.
            admin.Get("/Manage/User/RolePermissionsDelete.aspx?id=" + role);
            Assert.Equal("/Manage/User/RolePermissionsList.aspx", admin.Location);
            Assert.DoesNotContain("新" + tag, admin.Get("/Manage/User/RolePermissionsList.aspx"));
        }

        [Fact]
        public void MembersAreAddedFoundEditedShownAndDeleted()
        {
            var admin = Browser.SignedIn();
            string tag = Tag();
            // Both members share the tag, so a search by one full name can be shown to leave out
            // the other, and a search by the tag alone finds both.
            foreach (string name in new[] { "a" + tag, "b" + tag })
            {
                // hid_uid 0 creates a new member; an empty txt_ui_AddTime is posted with every
                // save.
                Assert.Contains("已创建成功", admin.Post("/Manage/User/UserEdit.aspx?action=edit", "hid_uid", "0", "txt_ui_Name", name,
                    "txt_ui_Password", "pw", "txt_ui_TrueName", "张三", "txt_ui_Email", name + "@example.test", "txt_ui_Zone", "区" + tag, "txt_ui_Address", "址" + tag, "txt_ui_AddTime", "", "rad_sex", "1"));
            }
            // A create that reuses the first name is refused because the user name already exists.
            Assert.Contains("用户名已存在", admin.Post("/Manage/User/UserEdit.aspx?action=edit", "hid_uid", "0", "txt_ui_Name", "a" + tag, "txt_ui_AddTime", ""));

            // The search for the full b-name must not list the a-name, and it supplies b's id for
            // the steps that follow.
            string found = admin.Get("/Manage/User/UserList.aspx?action=search&sel_key=1&txt_con=b" + tag);
            Assert.DoesNotContain("a" + tag, found);
            string id = RowId(found, "b" + tag);

            string edit = admin.Get("/Manage/User/UserEdit.aspx?uid=" + id);
            Assert.Contains("value=\"张三\"", edit);
            Assert.Contains("value=\"区" + tag + "\"", edit);
            // Saving with the member's real id updates the row, and the new true name must then
            // show on the details page.
            Assert.Contains("已更新", admin.Post("/Manage/User/UserEdit.aspx?action=edit", "hid_uid", id, "txt_ui_Name", "b" + tag,
                "txt_ui_Password", "pw", "txt_ui_TrueName", "李四" + tag, "txt_ui_Email", "b" + tag + "@example.test", "txt_ui_AddTime", "", "rad_sex", "0"));
            Assert.Contains("<td>李四" + tag + "</td>", admin.Get("/Manage/User/UserMore.aspx?uid=" + id));

            // After b is deleted, a search by the tag alone must still find a but not b.
            Assert.Contains("删除成功", admin.Get("/Manage/User/UserDelete.aspx?action=del&uid=" + id));
            string list = admin.Get("/Manage/User/UserList.aspx?action=search&sel_key=1&txt_con=" + tag);
            Assert.DoesNotContain("b" + tag, list);
            Assert.Contains("a" + tag, list);
        }

        [Fact]
        public void MemberRegistersAndChangesItsPassword()
        {
            // In-process against the test database: registering the same e-mail twice must return
            // the same uid, not create a second account.
            TestEnvironment.UseTestDatabase();
            string email = "m" + Tag() + "@example.test";
            int uid = 0, again = 0, error = 0;
            MelnoLia.Basic.UserService.RegUserMin(email, "old", ref uid);
            Assert.NotEqual(0, uid);
            MelnoLia.Basic.UserService.RegUserMin(email, "old", ref again);
            Assert.Equal(uid, again);
            Assert.Equal(email, MelnoLia.Basic.UserService.GetModelUsersInfo(uid).ui_Email);

            // A wrong old password fails with error code 2; the right one succeeds, and the stored
            // password becomes the new text.
            Assert.False(MelnoLia.Basic.UserService.ChangeUserPassword(uid, "wrong", "new", ref error));
            Assert.Equal(2, error);
            Assert.True(MelnoLia.Basic.UserService.ChangeUserPassword(uid, "old", "new", ref error));
            Assert.Equal("new", MelnoLia.Basic.UserService.GetModelUsersInfo(uid).ui_Password);
        }

        // The member centre's page (J25) as a member uses it: each form's answer.
        static string Member(Browser member, string action, params string[] fields)
        {
            // Posts the form with the action in the query and returns the text of the first <p> in
            // the answer, or an empty string when there is none.
            return Regex.Match(member.Post("/PelraVio/index.aspx?action=" + action, fields), "<p>([^<]*)</p>").Groups[1].Value;
        }

        [Fact]
        public void MemberRegistersSignsInChangesItsPasswordAndSignsOut()
        {
            Site.EnsureInstalled();
            var member = new Browser();
            string tag = Tag();
            // Both new addresses register; the third post reuses the a-address and is refused.
            Assert.StartsWith("会员编号", Member(member, "reg", "txt_name", "a" + tag + "@example.test", "txt_password", "pw"));
            Assert.StartsWith("会员编号", Member(member, "reg", "txt_name", "b" + tag + "@example.test", "txt_password", "pw"));
            Assert.Equal("注册失败：帐号已经有人使用", Member(member, "reg", "txt_name", "a" + tag + "@example.test", "txt_password", "other"));

            Assert.Equal("帐号或密码错误", Member(member, "login", "txt_name", "a" + tag + "@example.test", "txt_password", "bad"));
            Assert.Equal("登录成功", Member(member, "login", "txt_name", "a" + tag + "@example.test", "txt_password", "pw"));
            // The change relies on the session from the login just before; after exit the same
            // kind of change fails with (1), and login then works with pw2.
            Assert.Equal("密码已经更改", Member(member, "password", "txt_oldpassword", "pw", "txt_password", "pw2"));
            Assert.Equal("已经退出", Member(member, "exit"));
            Assert.Equal("密码更改失败(1)", Member(member, "password", "txt_oldpassword", "pw2", "txt_password", "pw3"));
            Assert.Equal("登录成功", Member(member, "login", "txt_name", "a" + tag + "@example.test", "txt_password", "pw2"));
        }

        [Fact]
        public void RecoveryMailLinkSetsANewPasswordOnce()
        {
            Site.EnsureInstalled();
            var member = new Browser();
            string email = "r" + Tag() + "@example.test";
            Member(member, "reg", "txt_name", email, "txt_password", "pw");
            string other = "o" + Tag() + "@example.test";
            Member(member, "reg", "txt_name", other, "txt_password", "pw");
            // The first recovery request pairs the account with another member's e-mail, and the
            // second uses its own.
            Member(member, "getpassword", "txt_name", email, "txt_email", other);
            Member(member, "getpassword", "txt_name", email, "txt_email", email);
            string guid;
            // Reads the recovery row straight from the site's database; disposing restores the
            // data layer's previous connection.
            using (TestEnvironment.UseSiteDatabase())
            {
                // TypeN 0 is the same value the link below passes as type.
                guid = Convert.ToString(MelnoLia.Utility.DbHelperSQL.GetSingle("select Guid from dorbefen_UsersGetActiv where Email=@Email and TypeN=0",
                    new System.Data.SqlClient.SqlParameter("@Email", email)));
                // no link for this member goes to another member's e-mail
                Assert.Null(MelnoLia.Utility.DbHelperSQL.GetSingle("select Guid from dorbefen_UsersGetActiv where Email=@Email",
                    new System.Data.SqlClient.SqlParameter("@Email", other)));
            }
            // The link must show a password form, set the new password on first use and refuse a
            // second use; login then works with the new password.
            string link = "/PelraVio/activ.aspx?g=" + guid + "&type=0";
            Assert.Contains("name=\"txt_password\"", member.Get(link));
            Assert.Contains("新密码已经设置", member.Post(link, "txt_password", "new"));
            Assert.Contains("链接无效或已经使用过", member.Post(link, "txt_password", "again"));
            Assert.Equal("登录成功", Member(member, "login", "txt_name", email, "txt_password", "new"));
        }
    }
}
