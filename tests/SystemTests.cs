/*
 * Drives the administrator's site settings, error log and upload pages over HTTP on the running
 * site, each test starting from Browser.SignedIn. Inputs scrapes a page's text and hidden inputs
 * into a dictionary, and PostFields flattens it back into the name, value, name, value ... array
 * Browser.Post takes, so a settings form can be read, changed and sent back. CauseError asks the
 * log viewer for a lid that is not a number, which leaves a log entry carrying a known marker.
 * Tests that change site settings put the saved values back in a finally block, because later
 * tests use the same site.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace MelnoLia.Tests
{
    // J26 site settings, J27 system log, J28 uploads, on the started site.
    public class SystemTests
    {
        // The named inputs of a page's form with their values, as a browser would post them back.
        static Dictionary<string, string> Inputs(string page)
        {
            var fields = new Dictionary<string, string>();
            // Only inputs whose type comes before name, with value later in the same tag, are
            // taken. A name seen twice keeps its last value.
            foreach (Match m in Regex.Matches(page, "<input type=\"(?:text|hidden)\" name=\"([^\"]+)\"[^>]*value=\"([^\"]*)\""))
            {
                // Decoded so that a value such as "a&amp;b" is posted back as "a&b", the way a
                // browser would send it.
                fields[m.Groups[1].Value] = System.Net.WebUtility.HtmlDecode(m.Groups[2].Value);
            }
            return fields;
        }

        static string PostFields(Browser browser, string path, Dictionary<string, string> fields)
        {
            // Each pair becomes two array items, for example {txt_SiteName: x} becomes
            // "txt_SiteName", "x".
            return browser.Post(path, fields.SelectMany(f => new[] { f.Key, f.Value }).ToArray());
        }

        static void CauseError(Browser browser, string marker)
        {
            // The markers passed in start with a letter, so this lid is not a number and the
            // request ends in a logged page error.
            browser.Get("/Manage/SystemManage/LogView.aspx?lid=" + marker);
        }

        [Fact]
        public void SettingsAreSavedToSiteInfoAndUsed()
        {
            var browser = Browser.SignedIn();
            var saved = Inputs(browser.Get("/Manage/SystemManage/BasicParameters.aspx"));
            // Counts only the settings fields: the page's own state fields start with "__" and are
            // not counted.
            Assert.Equal(33, saved.Keys.Count(k => k.StartsWith("txt_") || k.StartsWith("hid_")));
            // A random suffix makes the name differ from whatever was saved before, so reading it
            // back proves this run saved it.
            string name = "站点" + Guid.NewGuid().ToString("N").Substring(0, 6);
            var changed = new Dictionary<string, string>(saved);
            changed["txt_SiteName"] = name;
            // Sets the list's entries per page to 2, which the log list check below relies on.
            changed["txt_ConListEntry"] = "2";
            changed["txt_EmailSmtpServer"] = "smtp." + name;
            // Checked below in the upload frame's script.
            changed["txt_ImagesType"] = "png|gif";
            try
            {
                Assert.Contains("已经保存设置!", PostFields(browser, "/Manage/SystemManage/BasicParameters.aspx?action=edit", changed));
                var now = Inputs(browser.Get("/Manage/SystemManage/BasicParameters.aspx"));
                Assert.Equal(name, now["txt_SiteName"]);
                Assert.Equal("smtp." + name, now["txt_EmailSmtpServer"]);
                // A field the test left alone keeps its saved value, which shows the whole form
                // was posted back.
                Assert.Equal(saved["txt_EmailPort"], now["txt_EmailPort"]);
                // the upload frame's check takes the allowed types from the settings
                Assert.Contains("var types = 'png|gif';", browser.Get("/Manage/_minupload/UpLoad.aspx?p=Article&type=images&id=x"));
                for (int i = 0; i < 3; i++) CauseError(browser, "size" + i);
                string list = browser.Get("/Manage/SystemManage/LogList.aspx?type=2");
                // Three errors were logged, but with two entries per page the first page shows two
                // view links.
                Assert.Equal(2, Regex.Matches(list, "href=\"LogView.aspx\\?lid=").Count);
            }
            finally
            {
                // Posts the settings read at the start, so the site name, page size and image
                // types go back to what they were.
                PostFields(browser, "/Manage/SystemManage/BasicParameters.aspx?action=edit", saved);
            }
        }

        [Fact]
        public void PageErrorIsListedViewedAndDeleted()
        {
            var browser = Browser.SignedIn();
            string marker = "e" + Guid.NewGuid().ToString("N").Substring(0, 8);
            CauseError(browser, marker);
            string list = browser.Get("/Manage/SystemManage/LogList.aspx?type=2");
            // The lid is the log entry's numeric id; the marker only appears inside the logged
            // address.
            string lid = Regex.Match(list, "LogView.aspx\\?lid=(\\d+)\"").Groups[1].Value; // newest first
            Assert.Contains("lid=" + marker, list);
            Assert.Contains("lid=" + marker, browser.Get("/Manage/SystemManage/LogView.aspx?lid=" + lid));
            Assert.Contains("日志删除成功!", browser.Get("/Manage/SystemManage/LogDelete.aspx?action=del&lid=" + lid + "&type=2"));
            Assert.DoesNotContain("lid=" + marker, browser.Get("/Manage/SystemManage/LogList.aspx?type=2"));

            // type=2 clears the page-error log only; type=0 below clears every log, after which
            // the unfiltered list has no view links.
            CauseError(browser, marker);
            Assert.Contains("已删除！", browser.Post("/Manage/SystemManage/Logtain.aspx?action=delall&type=2", "action", "delall", "type", "2"));
            Assert.DoesNotContain("lid=" + marker, browser.Get("/Manage/SystemManage/LogList.aspx?type=2"));
            CauseError(browser, marker);
            Assert.Contains("已全部清除", browser.Post("/Manage/SystemManage/Logtain.aspx?action=delall&type=0", "action", "delall", "type", "0"));
            Assert.DoesNotContain("LogView.aspx?lid=", browser.Get("/Manage/SystemManage/LogList.aspx"));
        }

        [Fact]
        public void UploadedFileIsSavedAndDeleted()
        {
            var browser = Browser.SignedIn();
            string key = Guid.NewGuid().ToString("N").Substring(0, 8);
            // A multipart body built by hand with boundary "b". The key inside the file text lets
            // the served file be matched to this run.
            string body = "--b\r\nContent-Disposition: form-data; name=\"FileData\"; filename=\"a.zip\"\r\nContent-Type: application/octet-stream\r\n\r\nzip " + key + "\r\n--b--\r\n";
            // The to value gives each run its own folder; the page answers with the saved file's
            // address, trimmed of surrounding whitespace.
            string path = browser.Send("/Manage/XYSwfUploadDemo/upload.aspx?to=Swf" + key, body, "multipart/form-data; boundary=b").Trim();
            Assert.Matches("^/upload/Swf" + key + "/[^/]+\\.zip$", path);
            // A fresh Browser has no cookies, so this checks that the file is served to a visitor
            // who is not signed in.
            Assert.Equal("zip " + key, new Browser().Get(path));
            // a file of a type the site settings do not list is not saved
            Assert.Equal("", browser.Send("/Manage/XYSwfUploadDemo/upload.aspx?to=Swf" + key, body.Replace("a.zip", "a.html"), "multipart/form-data; boundary=b").Trim());
            Assert.Contains("已删除!", browser.Get("/Manage/_minupload/UpLoad.aspx?del=" + path));
            var visitor = new Browser();
            visitor.Get(path);
            // After deletion the same address answers 404.
            Assert.Equal(System.Net.HttpStatusCode.NotFound, visitor.Status);
        }

        // A del naming a file outside the upload folder (a resource, kept under /user_upfile/) deletes nothing.
        [Fact]
        public void UploadPagesDeleteNoFileOutsideTheUploadFolder()
        {
            var browser = Browser.SignedIn();
            browser.Get("/Call/VerifyCode.aspx?name=vu"); // the v2 session that upload.aspx and res_up.aspx ask for
            // The third page is given this session id in its query instead of relying on the
            // cookie.
            string session = browser.Cookies.GetCookies(new Uri(TestEnvironment.SiteUrl))["ASP.NET_SessionId"].Value;
            // Each delete address is tried against its own new resource, so one page's deletion
            // cannot hide another's.
            foreach (string del in new[] { "/Manage/_minupload/UpLoad.aspx?del=", "/Manage/upload.aspx?del=", "/Manage/XYSwfUploadDemo/upload.aspx?sessionid=" + session + "&del=" })
            {
                string key = Guid.NewGuid().ToString("N").Substring(0, 8);
                string resource = Resource(browser, "res" + key + ".txt", "resource " + key);
                Assert.DoesNotContain("已删除!", browser.Get(del + resource));
                // Checked with a visitor without cookies: the resource must still be served
                // unchanged.
                Assert.Equal("resource " + key, new Browser().Get(resource));
            }
        }

        // A resource posted through res_up.aspx as its form posts it; gives its address from the resource list.
        internal static string Resource(Browser browser, string file, string text)
        {
            // The form the upload button posts: the page's view state plus the button B1 with its
            // own value.
            var form = new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>("__VIEWSTATE", Browser.ViewState(browser.Get("/Manage/res/res_up.aspx"))), new KeyValuePair<string, string>("B1", "上传") };
            Assert.Contains("已添加", browser.Send("/Manage/res/res_up.aspx", Forms.Multipart(form, "FileUpload1", file, text), Forms.MultipartType));
            // Finds the list row whose name cell equals the file and takes the link in the next
            // cell; the answer is empty when no row matches.
            return Regex.Match(browser.Get("/Manage/res/res_list.aspx"), "<td>" + Regex.Escape(file) + "</td>\\s*<td><a href=\"([^\"]*)\"").Groups[1].Value;
        }
    }
}
