/*
 * Runs the install wizard and checks its recorded answers, the administrator home menu and the
 * public front page. It also covers the wizard's refusals, the verification image, refused
 * sign-ins and sign-out. Most tests go over HTTP to the started site. WrongPasswordIsRefused
 * instead calls the sign-in check directly, inside a simulated request against the test database,
 * so it can read the sign-in log.
 */
using System;
using System.Net;
using MelnoLia.Utility;
using Xunit;

namespace MelnoLia.Tests
{
    // J31 install wizard, J01 sign-in and guard, J15 verification image, J02 home and menu, on the started site.
    public class InstallAndSignInTests
    {
        [Fact]
        public void WizardInstallsSchemaSeedRowsAndAdministrator()
        {
            // Tests that need the wizard to have run call this first.
            Site.EnsureInstalled();
            // InstallAnswers is read only when it is set. The test expects entries 2, 3 and 4 to
            // hold the wizard's answers: entry 2 must not report code 0, entry 3 must report the
            // connection success text, and entry 4 must report code 1.
            if (Site.InstallAnswers != null)
            {
                Assert.DoesNotContain("\"code\":\"0\"", Site.InstallAnswers[2]);
                Assert.Contains("数据库连接成功", Site.InstallAnswers[3]);
                Assert.Contains("\"code\":\"1\"", Site.InstallAnswers[4]);
            }
            // The signed-in home page must link to each of these back-office lists.
            string home = Browser.SignedIn().Get("/Manage/Index.aspx");
            foreach (string menu in new[] { "/Manage/Column/ColumnList.aspx", "/Manage/Content/ArticleList.aspx", "/Manage/User/AdministratorList.aspx" })
            {
                Assert.Contains("href=\"" + menu + "\"", home);
            }
            // An anonymous visitor's front page must show the seeded menu entry and the
            // latest-articles heading.
            string front = new Browser().Get("/");
            Assert.Contains(">关于我们</a></li>", front);
            Assert.Contains("<h2>最新文章</h2>", front);
        }

        [Fact]
        public void WizardRefusesSiteDataWithoutNameOrAdministrator()
        {
            var browser = new Browser();
            // setup_4 must answer code 0 when the site name is empty, and again when the
            // administrator name and password are empty.
            Assert.Contains("\"code\":\"0\"", browser.Post("/Install/ajax/item.aspx?action=setup_4", "txt_SiteName", "", "txt_AdmName", "a", "txt_AdmPwd", "b"));
            Assert.Contains("\"code\":\"0\"", browser.Post("/Install/ajax/item.aspx?action=setup_4", "txt_SiteName", "站", "txt_AdmName", "", "txt_AdmPwd", ""));
        }

        [Fact]
        public void VerificationImageIsAPng()
        {
            var browser = new Browser();
            // Browser.Get is used first only for the status code. The raw request below reads the
            // content type and bytes.
            browser.Get("/Call/VerifyCode.aspx");
            Assert.Equal(HttpStatusCode.OK, browser.Status);
            var request = (HttpWebRequest)WebRequest.Create(TestEnvironment.SiteUrl + "/Call/VerifyCode.aspx");
            using (var response = request.GetResponse())
            {
                Assert.Equal("image/png", response.ContentType.ToLowerInvariant());
                var head = new byte[4];
                response.GetResponseStream().Read(head, 0, 4);
                // These four bytes are the start of the PNG file signature.
                Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, head);
            }
        }

        [Fact]
        public void WrongCodeIsRefused()
        {
            Site.EnsureInstalled();
            var browser = new Browser();
            // Loading the sign-in page and then the image gives the session a verification code
            // before the post.
            browser.Get("/Manage/Login.aspx");
            browser.Get("/Call/VerifyCode.aspx");
            // The name and password are correct, so the code posted here is the only thing wrong.
            string page = browser.Post("/Manage/Login.aspx?action=login", "txt_admname", Browser.AdminName, "txt_admpassword", Browser.AdminPassword, "ui_Code", "#####");
            Assert.Contains("你输入的验证码不正确请重新输入", page);
            // No melnolia_aid cookie may be set by a refused sign-in.
            Assert.Null(browser.Cookies.GetCookies(new Uri(TestEnvironment.SiteUrl))["melnolia_aid"]);
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            // The BLL now points at the test database, where the new administrator is created and
            // the log is read.
            TestEnvironment.UseTestDatabase();
            // The unique name keeps the log count below limited to this test's attempts.
            string name = "adm" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // The administrator is created unlocked with password "right", so the refusal below
            // comes from the password alone.
            new MelnoLia.Basic.BLL.dorbefen_AdminInfo().Add(new MelnoLia.Data.Model.dorbefen_AdminInfo { adm_UName = name, adm_UPassword = "right", adm_Unlock = true, adm_AddTime = DateTime.Now });
            // the failed sign-in is written to the sign-in log from the request
            using (TestEnvironment.InRequest("Manage/Login.aspx", "action=login"))
            {
                Assert.False(MelnoLia.Basic.Login.LoginAdminValidation(name, "wrong", 7));
                // There must be exactly one log row of type 1 with this name and the
                // wrong-credentials text, written by the single failed call above.
                Assert.Equal(1, new MelnoLia.Basic.BLL.dorbefen_System_Log().GetList("sys_Log_Type=1 and sys_Log_Username='" + name + "' and sys_Log_Logcon='用户名或密码错误!'").Tables[0].Rows.Count);
                // An empty password must be refused as well. The log is not checked again after
                // this second call.
                Assert.False(MelnoLia.Basic.Login.LoginAdminValidation(name, "", 7));
            }
        }

        [Fact]
        public void SignOutRemovesTheSignInCookies()
        {
            var browser = Browser.SignedIn();
            // The sign-out answer points to the sign-in page, and the cookie jar must no longer
            // hold melnolia_aid.
            Assert.Contains("Login.aspx", browser.Get("/Manage/OutLog.aspx"));
            Assert.Null(browser.Cookies.GetCookies(new Uri(TestEnvironment.SiteUrl))["melnolia_aid"]);
            string home = browser.Get("/Manage/Index.aspx");
            // Once signed out, the home page answers with only a script redirect and no page body.
            Assert.Contains("location.href='/Manage/Login.aspx'", home);
            Assert.DoesNotContain("<body", home);
            // a bare id, which the sign-in page never writes, is no sign-in
            browser.Cookies.Add(new Uri(TestEnvironment.SiteUrl), new Cookie("melnolia_aid", "1", "/"));
            // A hand-made melnolia_aid cookie must not give access, so the page must still have no
            // body.
            Assert.DoesNotContain("<body", browser.Get("/Manage/Index.aspx"));
        }
    }
}
