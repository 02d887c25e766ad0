/*
 * Exercises template groups and uploaded template packages through the administrator pages of the
 * running site. PostForm replays a WebForms button click on a page already fetched, GroupRow finds
 * a group's id and GUID in the template list, Package builds a zip in memory, and Upload posts it
 * through the upload frame and registers it for installation. Tests that switch the front to a new
 * group switch back in a finally block, and installed groups are uninstalled before the test ends.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace MelnoLia.Tests
{
    // J16 template groups and J17 template packages, driven on the started site as the administrator uses them.
    public class TemplateGroupTests
    {
        /// <summary>
        /// GUID of the group that is applied again after a test; GroupRow turns it into the list id
        /// the apply action needs.
        /// </summary>
        const string DefaultGroup = "2B62EB20-67AA-4295-9EF2-B866569887FB";

        [Fact]
        public void CreatedGroupIsEditedBrowsedPreviewedAppliedAndUninstalled()
        {
            var b = Browser.SignedIn();
            // A unique name lets the list lookups and the "not contained" checks match only this
            // run's group.
            string name = "组" + Guid.NewGuid().ToString("N").Substring(0, 8);
            b.Get("/index.aspx"); // the front has read (and cached) the columns before the group is made
            string page = b.Get("/Manage/Templates/Create.aspx");
            Assert.Contains("已保存", PostForm(b, "/Manage/Templates/Create.aspx", page, "创建", "txtName", name, "txtAuthor", "测试", "txtCon", ""));
            // GroupRow gives { id, GUID }: the id addresses the admin pages, the GUID names the
            // group's folder under /Template/.
            string[] group = GroupRow(b, name);
            string id = group[0], guid = group[1], list = "/Manage/Templates/DataList.aspx?id=" + id;

            // its template records: the first one (首页) made with the group, one added, edited and deleted
            Assert.Contains("已添加逻辑映射", PostForm(b, "/Manage/Templates/AddData.aspx?id=" + id, b.Get("/Manage/Templates/AddData.aspx?id=" + id), "添加",
                "txtAcon", "列表", "txtCon", "", "txtFilePath", "~/Template/" + guid + "/list.html", "DropDownList_ConTable", "dorbefen_Article", "DropDownList_Content", "0", "RadioButtonList_TYPE", "0"));
            page = b.Get(list);
            // A lazy match across lines runs from a row's file-name cell to the first edit link
            // after it, giving that row's record id.
            string home = Regex.Match(page, @"_首页.html</td>(?:.|\n)*?EditData.aspx\?id=(\d+)").Groups[1].Value;
            string added = Regex.Match(page, @"list.html</td>(?:.|\n)*?EditData.aspx\?id=(\d+)").Groups[1].Value;
            // The edit address carries both the record id and the group id as tid.
            string edit = "/Manage/Templates/EditData.aspx?id=" + home + "&tid=" + id;
            Assert.Contains("已更新逻辑映射", PostForm(b, edit, b.Get(edit), "保存", "txtAcon", "首页", "txtCon", "改过的首页",
                "txtFilePath", "~/Template/" + guid + "/_首页.html", "DropDownList_ConTable", "dorbefen_SinglePage", "DropDownList_Content", "0", "RadioButtonList_TYPE", "2"));
            Assert.Contains("已删除", b.Get("/Manage/Templates/EditData.aspx?action=del&id=" + added + "&tid=" + id));
            page = b.Get(list);
            Assert.Contains("改过的首页", page);
            Assert.DoesNotContain("list.html", page);

            // its files, through the file explorer
            string root = Regex.Match(b.Get("/Manage/WebExplorer/GetAction.aspx?action=template&id=" + id), "nd.path = \"([^\"]+)\"").Groups[1].Value;
            // The folder listing names the group's home file in quotes.
            Assert.Contains("\"_首页.html\"", b.Get("/Manage/WebExplorer/GetTenant.aspx?path=" + Uri.EscapeDataString(root)));
            string file = "/Manage/WebExplorer/GetTenant.aspx?file=" + Uri.EscapeDataString(root + "_首页.html");
            // Opening the file address answers with the expected message; posting content to the
            // same address answers "1" when it is saved.
            Assert.Contains("创建成功", b.Get(file));
            Assert.Equal("1", b.Post(file, "content", "<p>" + name + " 的首页</p>"));

            // preview, apply (the front shows it), apply the default again, uninstall
            b.Get("/View/Template.aspx?id=" + id);
            // Browser follows no redirects, so the preview's target is read from Location and
            // fetched by hand.
            Assert.StartsWith("/View/Column.aspx?cid=", b.Location);
            // The column page shows the text written to the group's home file above, so the
            // preview used this group's templates.
            Assert.Contains(name + " 的首页", b.Get(b.Location));
            try
            {
                // The apply action answers code 1; the front's home page then shows the group's
                // home file.
                Assert.Contains("\"code\":\"1\"", b.Get("/Manage/Templates/Ajax/Item.aspx?action=settemplate&id=" + id));
                Assert.Contains(name + " 的首页", b.Get("/index.aspx"));
            }
            finally
            {
                // Runs even when an assertion above fails, so the front is put back on the default
                // group.
                b.Get("/Manage/Templates/Ajax/Item.aspx?action=settemplate&id=" + GroupRow(b, DefaultGroup)[0]);
            }
            Assert.DoesNotContain(name, b.Get("/index.aspx"));
            // Uninstalling removes the group from the list and its files, so its home file then
            // answers 404.
            Assert.Contains("\"code\":\"1\"", b.Get("/Manage/Templates/Ajax/Item.aspx?action=xiezaitemplate&id=" + id));
            Assert.DoesNotContain(name, b.Get("/Manage/Templates/TemplatesList.aspx"));
            b.Get("/Template/" + guid + "/_首页.html");
            Assert.Equal(HttpStatusCode.NotFound, b.Status);
        }

        [Fact]
        public void UploadedPackageInstallsWithProgressAndLogAndIsRefusedTwice()
        {
            var b = Browser.SignedIn();
            // The package's group GUID, in capitals; its name is built from the first eight
            // characters.
            string guid = Guid.NewGuid().ToString().ToUpper(), name = "包" + guid.Substring(0, 8);
            string pack = Upload(b, Package(guid, name, true));
            // Takes the id of the install-list row whose path cell is this package and whose
            // status cell marks it not installed.
            string row = Regex.Match(b.Get("/Manage/Templates/TemplateInstallation.aspx"), @"<td>(\d+)</td>\s*<td>" + Regex.Escape(pack) + @"</td>\s*<td>未安装").Groups[1].Value;
            // The setup page links to the install action for this row; the ampersand is
            // HTML-escaped in the page.
            Assert.Contains("Ajax/Item.aspx?action=actionsetup&amp;id=" + row, b.Get("/Manage/Templates/ActionSetUp.aspx?id=" + row));
            try
            {
                // The install answers with a progress script whose final call reports step 4 of 4.
                Assert.Contains("SetProgress('4','4','安装已完成...','1')", b.Get("/Manage/Templates/Ajax/Item.aspx?action=actionsetup&id=" + row));
                Assert.Contains("已安装成功", b.Get("/Manage/Templates/SetUpLog.aspx?id=" + row));
                string id = GroupRow(b, name)[0];
                // The record from list.xml, pointing at index.html, is now a template record of
                // the group.
                Assert.Contains("/index.html", b.Get("/Manage/Templates/DataList.aspx?id=" + id));
                // Files in the zip's subfolders are unpacked under the group's folder.
                Assert.Contains("body{}", b.Get("/Template/" + guid + "/css/site.css"));
                // a file outside the upload folder is not taken as a package
                Assert.Contains("\"code\":\"-1\"", b.Get("/Manage/Templates/Ajax/Item.aspx?action=wirte_setuptem&dir=" + Uri.EscapeDataString("/Template/" + guid + "/css/site.css")));
                // A second install of the same row is refused.
                Assert.Contains("已经安装过此包", b.Get("/Manage/Templates/Ajax/Item.aspx?action=actionsetup&id=" + row));
                // a package brings no columns, so its preview has no 首页 to open
                Assert.Contains("没创建名为‘首页’的栏目", b.Get("/View/Template.aspx?id=" + id));
                // Uninstalled inside try; the finally block deletes the package row even when an
                // assertion fails.
                Assert.Contains("\"code\":\"1\"", b.Get("/Manage/Templates/Ajax/Item.aspx?action=xiezaitemplate&id=" + id));
            }
            finally
            {
                Assert.Contains("已删除", b.Get("/Manage/Templates/Ajax/Item.aspx?action=del_setuppacktem&id=" + row));
            }
        }

        [Fact]
        public void PackageWithoutInitXmlFailsAndItsLogSaysWhy()
        {
            var b = Browser.SignedIn();
            string name = "坏包" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // Built without init.xml, so the install has no group to create.
            string pack = Upload(b, Package(Guid.NewGuid().ToString(), name, false));
            // No status cell is required here; only the row id is needed.
            string row = Regex.Match(b.Get("/Manage/Templates/TemplateInstallation.aspx"), @"<td>(\d+)</td>\s*<td>" + Regex.Escape(pack) + "</td>").Groups[1].Value;
            Assert.Contains("安装错误,请查看日志!", b.Get("/Manage/Templates/Ajax/Item.aspx?action=actionsetup&id=" + row));
            Assert.Contains("init.xml", b.Get("/Manage/Templates/SetUpLog.aspx?id=" + row));
            Assert.DoesNotContain(name, b.Get("/Manage/Templates/TemplatesList.aspx"));
            // Cleanup only: the answer is not checked.
            b.Get("/Manage/Templates/Ajax/Item.aspx?action=del_setuppacktem&id=" + row);
        }

        // The list row of a group found by its name or GUID: { id, GUID }.
        static string[] GroupRow(Browser b, string nameOrGuid)
        {
            // Columns read from each row: id, the linked name, a cell that is skipped, and the
            // GUID.
            foreach (Match m in Regex.Matches(b.Get("/Manage/Templates/TemplatesList.aspx"),
                @"<td>(\d+)</td>\s*<td><a href=""Info.aspx\?id=\d+"">([^<]*)</a></td>\s*<td>[^<]*</td>\s*<td>([^<]*)</td>"))
            {
                // Matches either the name or the GUID column; the first matching row wins.
                if (m.Groups[2].Value == nameOrGuid || m.Groups[3].Value == nameOrGuid) return new[] { m.Groups[1].Value, m.Groups[3].Value };
            }
            // Fails the calling test when no row matches.
            throw new Xunit.Sdk.XunitException(nameOrGuid + " is not listed");
        }

        // Posts a WebForms page back as its button would: its hidden fields, the given fields and the button.
        static string PostForm(Browser b, string path, string page, string button, params string[] fields)
        {
            // The given fields come first, then the page's hidden fields.
            var all = new System.Collections.Generic.List<string>(fields);
            foreach (Match m in Regex.Matches(page, @"<input type=""hidden"" name=""([^""]+)""[^>]*?value=""([^""]*)"""))
            {
                all.Add(m.Groups[1].Value);
                all.Add(WebUtility.HtmlDecode(m.Groups[2].Value));
            }
            // Finds the name of the input whose value is the button text; a browser posts only the
            // button that was clicked. If none matches, an empty name is posted.
            all.Add(Regex.Match(page, @"name=""([^""]+)"" value=""" + button + @"""").Groups[1].Value);
            all.Add(button);
            return b.Post(path, all.ToArray());
        }

        // A template package as the install reads it: init.xml (the group), list.xml (its templates) and files.
        static byte[] Package(string guid, string name, bool withInit)
        {
            // The group that init.xml describes: its GUID and name are what the install creates
            // and GroupRow later finds.
            string init = "<NewDataSet><ds><Guid>" + guid + "</Guid><Name>" + name + "</Name><OfficialTemplate>0</OfficialTemplate><Authen>0</Authen>"
                + "<Author>测试</Author><DownUrl /><HttpUrl /><ConPic /><Pic /><Con /><IsUse>0</IsUse><UpTime>2024-01-01T00:00:00</UpTime></ds></NewDataSet>";
            // A single record, type 2 on dorbefen_SinglePage, whose file path lies inside the
            // group's own folder.
            string list = "<NewDataSet><ds><Acon>首页</Acon><Con /><ConTable>dorbefen_SinglePage</ConTable><FilePath>~/Template/" + guid + "/index.html</FilePath>"
                + "<GroupGuid>" + guid + "</GroupGuid><Guid>" + Guid.NewGuid() + "</Guid><TYPE>2</TYPE><UpTime>2024-01-01T00:00:00</UpTime></ds></NewDataSet>";
            var buffer = new MemoryStream();
            using (var zip = new ZipOutputStream(buffer))
            {
                // Entry names and their texts alternate, so the loop below steps by 2.
                string[] files = { "init.xml", init, "list.xml", list, "index.html", "<p>" + name + "</p>", "css/site.css", "body{}" };
                // Starting at index 2 leaves out init.xml for the broken package.
                for (int i = withInit ? 0 : 2; i < files.Length; i += 2)
                {
                    zip.PutNextEntry(new ZipEntry(files[i]));
                    byte[] data = Encoding.UTF8.GetBytes(files[i + 1]);
                    zip.Write(data, 0, data.Length);
                }
            }
            // Read after the using block, since disposing the ZipOutputStream finishes the
            // archive; MemoryStream.ToArray still works once the stream is closed.
            return buffer.ToArray();
        }

        // Sends a package through the upload frame as its form posts it and registers it as the page's
        // uploadsuccess callback does; gives the package's path.
        static string Upload(Browser b, byte[] zip)
        {
            // A random boundary is unlikely to appear inside the zip's bytes.
            string boundary = "----" + Guid.NewGuid().ToString("N");
            var body = new MemoryStream();
            Action<string> write = s => { byte[] d = Encoding.UTF8.GetBytes(s); body.Write(d, 0, d.Length); };
            string frame = "/Manage/_minupload/UpLoad.aspx?p=template&type=zip&israndom=1&id=0";
            // The frame's hidden fields go into the body as they appear in the page, without HTML
            // decoding.
            foreach (Match m in Regex.Matches(b.Get(frame), @"<input type=""hidden"" name=""([^""]+)""[^>]*?value=""([^""]*)"""))
            {
                write("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + m.Groups[1].Value + "\"\r\n\r\n" + m.Groups[2].Value + "\r\n");
            }
            // The file part's header; the raw zip bytes follow, then CRLF and the closing
            // boundary.
            write("--" + boundary + "\r\nContent-Disposition: form-data; name=\"file1\"; filename=\"pack.zip\"\r\nContent-Type: application/zip\r\n\r\n");
            body.Write(zip, 0, zip.Length);
            write("\r\n--" + boundary + "--\r\n");
            // A request of its own because Browser.Send takes its body as a string and
            // UTF-8-encodes it, which would change the zip's bytes.
            var request = (HttpWebRequest)WebRequest.Create(TestEnvironment.SiteUrl + frame);
            request.CookieContainer = b.Cookies;
            request.Method = "POST";
            request.ContentType = "multipart/form-data; boundary=" + boundary;
            byte[] bytes = body.ToArray();
            using (var stream = request.GetRequestStream()) stream.Write(bytes, 0, bytes.Length);
            string answer;
            // An error status throws here and fails the test, unlike Browser.Send.
            using (var response = request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8)) answer = reader.ReadToEnd();
            // The frame answers with a script that calls the parent page's uploadsuccess with the
            // saved path.
            string path = Regex.Match(answer, @"parent.uploadsuccess\('([^']+)'").Groups[1].Value;
            Assert.EndsWith(".zip", path);
            // Registers the uploaded zip in the install list, as the page's callback would.
            Assert.Contains("\"code\":\"1\"", b.Get("/Manage/Templates/Ajax/Item.aspx?action=wirte_setuptem&dir=" + Uri.EscapeDataString(path)));
            return path;
        }
    }
}
