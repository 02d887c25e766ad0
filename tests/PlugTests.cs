/*
 * Drives the plug-in kit through the back office: designing a plug-in, packing, uninstalling and
 * reinstalling it, and showing it on the front through a template tag. Design builds a new plug-in
 * for each test, with a unique name, its own table, generated pages and two menu entries, and
 * returns the ids and paths later steps need. AddRow posts to a generated add page. Column uploads
 * a template and makes a column through the BLL. Upload builds a multipart post by hand, while
 * TableNames and Download read the site's database and files directly.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace MelnoLia.Tests
{
    // J20 the plug-in kit, J19 plug-ins (pack, uninstall, install), J21 the plug-in runtime, on the started site.
    public class PlugTests
    {
        // A plug-in "留言" designed as a developer does it: DesignPlug, a table of two fields in the table
        // designer, its pages generated, two menu entries.
        class PlugIn
        {
            /// <summary>
            /// Id comes from the designer's redirect, Name is the unique English name and Table is
            /// Name+"_msg". Guid is read from the menu page, and Pages is the base URL of the
            /// generated pages.
            /// </summary>
            public string Id, Name, Guid, Table, Pages;
        }

        static PlugIn Design(Browser browser)
        {
            // "ly" plus 8 hex characters gives each test its own plug-in name, table and folder.
            var plug = new PlugIn { Name = "ly" + System.Guid.NewGuid().ToString("N").Substring(0, 8) };
            plug.Table = plug.Name + "_msg";
            // PostBack submits the designer page with Button1, which saves the plug-in. The saved
            // page then carries plugid in a DesignPlug link.
            string saved = browser.PostBack("/Manage/Plug/DesignPlug.aspx", "PlugName", "留言", "PlugNameEn", plug.Name, "Author", "测试",
                "Con", "留言插件", "ApiCon", "", "IsEdit", "1", "DefaultPage", "", "HttpUrl", "", "Button1", "保存插件");
            plug.Id = Regex.Match(saved, @"DesignPlug\.aspx\?plugid=(\d+)").Groups[1].Value;
            Assert.NotEqual("0", plug.Id);

            // what the table designer's script posts: the design and its CREATE script
            string xml = "<tables><table name=\"" + plug.Table + "\"><field name=\"id\" type=\"int\" key=\"1\" />"
                + "<field name=\"title\" type=\"nvarchar\" length=\"50\" /><field name=\"body\" type=\"nvarchar\" length=\"500\" /></table></tables>";
            // id is an IDENTITY primary key, so add pages post only title and body. GO ends the
            // batch as in a script.
            string sql = "CREATE TABLE [" + plug.Table + "] (\n    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,\n"
                + "    [title] nvarchar(50) NULL,\n    [body] nvarchar(500) NULL\n)\nGO\n";
            // savexmlsql stores the design and runs its script for this plug-in. Code 1 means it
            // succeeded.
            Assert.Contains("\"code\":\"1\"", browser.Post("/Manage/wsql/backend/action.aspx?item=savexmlsql", "plugid", plug.Id, "xml", xml, "sql", sql));

            // The code generator may only list the table once the script has created it.
            Assert.Contains("<option value=\"" + plug.Table + "\">", browser.Get("/Manage/Plug/GenerateCode.aspx?plugid=" + plug.Id));
            // ck_action 1–5 and the prilenor-basic template generate the pages used below. The
            // answer is not checked, and the later page requests show whether it worked.
            browser.Get("/Manage/Plug/Ajax/action.aspx?action=GenerateCode&HiddenField_SelectTables=" + plug.Table
                + "&ck_action=1,2,3,4,5&sel_tem=prilenor-basic&hidPlug=" + plug.Name + "&hidPlugId=" + plug.Id);
            // Generated pages live under /plug/{name}/{table}/.
            plug.Pages = "/plug/" + plug.Name + "/" + plug.Table + "/";

            // The plug-in's GUID is 36 characters of uppercase hex and dashes, taken from the menu
            // page's links.
            plug.Guid = Regex.Match(browser.Get("/Manage/Plug/PlugMenu.aspx?id=" + plug.Id), @"plugguid=([0-9A-F-]{36})").Groups[1].Value;
            // Two entries are added: the back-office list.aspx and the front list.html that
            // PlugTag refers to by name.
            foreach (var entry in new[] { new[] { "留言列表", plug.Pages + "list.aspx" }, new[] { "前台留言", plug.Pages + "list.html" } })
            {
                Assert.Contains("保存成功", browser.PostBack("/Manage/Plug/PlugAdd.aspx?plugid=" + plug.Id + "&plugguid=" + plug.Guid,
                    "txtName", entry[0], "DropDownList_MenuTreeId", "0", "txtChainedAddress", entry[1], "txtIsShow", "1", "txtSort", "1",
                    "txtDescription", "", "Button1", "添加"));
            }
            return plug;
        }

        static void AddRow(Browser browser, PlugIn plug, string title)
        {
            // Only title and body are posted, since id is generated.
            browser.Post(plug.Pages + "add.aspx", "title", title, "body", "内容" + title);
            // A successful add is expected to answer with a 302 redirect.
            Assert.Equal(HttpStatusCode.Found, browser.Status);
        }

        // J20: design, tables, generated pages that add and list rows, menu entries in the back office, pack.
        [Fact]
        public void DeveloperDesignsAPlugInWhosePagesAddAndListRows()
        {
            var browser = Browser.SignedIn();
            var plug = Design(browser);
            Assert.Contains("name=\"title\"", browser.Get(plug.Pages + "add.aspx"));
            AddRow(browser, plug, "第一条");
            AddRow(browser, plug, "second");
            string list = browser.Get(plug.Pages + "list.aspx");
            // The pattern needs the title cell followed at once by its body cell, which shows the
            // row's two fields side by side.
            Assert.Matches("<td>第一条</td><td>内容第一条</td>[\\s\\S]*", list);
            Assert.Contains("<td>second</td>", list);

            string admin = browser.Get("/Manage/Plug/PlugAdmin.aspx?id=" + plug.Id);
            // Menu entries appear in the plug-in admin page as d-href links with their names.
            Assert.Contains("d-href=\"" + plug.Pages + "list.aspx\">留言列表</a>", admin);
            Assert.Contains(">前台留言</a>", admin);

            // PlugPack answers with a setDir call naming the package at ~/plug/{name}.zip.
            Assert.Contains("setDir('~/plug/" + plug.Name + ".zip')", browser.Get("/Manage/Plug/Ajax/action.aspx?action=PlugPack&plugid=" + plug.Id));
            byte[] zip = Download(browser, "/plug/" + plug.Name + ".zip");
            // Zip entry names are stored uncompressed in the entry headers, so reading the bytes
            // as ASCII is enough to find them.
            string names = Encoding.ASCII.GetString(zip);
            foreach (string entry in new[] { "info.xml", "menu.xml", "init.sql", plug.Table + "/list.aspx" })
            {
                Assert.Contains(entry, names);
            }
        }

        // J19: the packed plug-in uninstalled (tables and files go) and installed again from its zip
        // (tables, menu and files come back).
        [Fact]
        public void AdministratorUninstallsAPlugInAndInstallsItsPackageAgain()
        {
            var browser = Browser.SignedIn();
            var plug = Design(browser);
            browser.Get("/Manage/Plug/Ajax/action.aspx?action=PlugPack&plugid=" + plug.Id);
            byte[] zip = Download(browser, "/plug/" + plug.Name + ".zip");

            // xiezai uninstalls the plug-in and answers code 1.
            Assert.Contains("\"code\":\"1\"", browser.Get("/Manage/Plug/Ajax/action.aspx?action=xiezai&id=" + plug.Id));
            Assert.DoesNotContain(plug.Name, browser.Get("/Manage/Plug/PlugList.aspx"));
            browser.Get(plug.Pages + "list.html");
            Assert.Equal(HttpStatusCode.NotFound, browser.Status);
            // The list page may still answer, but it must no longer show the table's column
            // header.
            Assert.DoesNotContain("<th>title</th>", browser.Get(plug.Pages + "list.aspx"));
            // TableNames is one comma-joined string, so this is a substring check for the dropped
            // table.
            Assert.DoesNotContain(plug.Table, TableNames());

            // a package outside the upload folder (the plug-in's own package under /plug/) is not taken
            Assert.Contains("\"code\":\"-1\"", browser.Get("/Manage/Plug/Ajax/action.aspx?action=wirte_setupplug&dir=" + Uri.EscapeDataString("/plug/" + plug.Name + ".zip")));
            string uploaded = Upload(browser, zip);
            // The frame's uploadsuccess call carries the stored path, which is then registered as
            // a package.
            string dir = Regex.Match(uploaded, @"parent\.uploadsuccess\('([^']+)'").Groups[1].Value;
            Assert.Contains("\"code\":\"1\"", browser.Get("/Manage/Plug/Ajax/action.aspx?action=wirte_setupplug&dir=" + Uri.EscapeDataString(dir)));
            // The install list shows one row per registered package, with its id followed by its
            // path. The id of the row with this path is captured.
            string setupId = Regex.Match(browser.Get("/Manage/Plug/InstallPlugin.aspx"), @"<td>(\d+)</td>\s*<td>" + Regex.Escape(dir)).Groups[1].Value;
            Assert.Contains("action=actionsetup&amp;id=" + setupId, browser.Get("/Manage/Plug/ActionSetUp.aspx?id=" + setupId));
            // actionsetup runs the install, and the final progress call reports step 4 of 4 as
            // complete.
            Assert.Contains("SetProgress('4','4','安装已完成...','1')", browser.Get("/Manage/Plug/Ajax/action.aspx?action=actionsetup&id=" + setupId));

            Assert.Contains(plug.Table, TableNames());
            AddRow(browser, plug, "again");
            Assert.Contains("<td>again</td>", browser.Get(plug.Pages + "list.aspx"));
            // The reinstalled plug-in gets a new id, read from the list row that links 留言 to
            // PlugAdmin and names this plug-in.
            string newId = Regex.Match(browser.Get("/Manage/Plug/PlugList.aspx"), @"PlugAdmin\.aspx\?id=(\d+)""[^>]*>留言</a></td>\s*<td>" + plug.Name).Groups[1].Value;
            string admin = browser.Get("/Manage/Plug/PlugAdmin.aspx?id=" + newId);
            // Single checks that the list entry comes back once, not twice.
            Assert.Single(Regex.Matches(admin, ">留言列表</a>"));
            Assert.Contains(">前台留言</a>", admin);
            Assert.Contains("<option value=\"" + plug.Table + "\">", browser.Get("/Manage/Plug/GenerateCode.aspx?plugid=" + newId));
            // the package is installed once: a second run of it is refused
            Assert.Contains("已经安装过此包", browser.Get("/Manage/Plug/Ajax/action.aspx?action=actionsetup&id=" + setupId));
        }

        // J21: a template's <plug> tag shows the plug-in's page (its menu entry's page) on the front; the
        // plug-in's own pages are for the administrator only.
        [Fact]
        public void TemplatePlugTagShowsThePlugInsPageOnTheFront()
        {
            var browser = Browser.SignedIn();
            var plug = Design(browser);
            AddRow(browser, plug, "前台可见");
            var visitor = new Browser();
            // An anonymous visitor gets the sign-in timeout text instead of the list.
            Assert.Contains("登陆超时或未登陆", visitor.Get(plug.Pages + "list.aspx"));
            visitor.Post(plug.Pages + "add.aspx", "title", "匿名", "body", "x");
            // The anonymous add must not have stored a row.
            Assert.DoesNotContain("匿名", browser.Get(plug.Pages + "list.aspx"));

            // The column's template holds a heading and the plug tag, and the front page renders
            // both for a visitor.
            string front = visitor.Get("/Call/ShowCustomClass.aspx?cid=" + Column(browser, plug, "<h1>栏目</h1>" + PlugTag(plug)));
            Assert.Contains("<h1>栏目</h1>", front);
            Assert.Contains("<td>前台可见</td>", front);
        }

        // J21: two paged plug-in lists on one column page, whose links open the plug-in's own pages.
        [Fact]
        public void ColumnPageShowsTwoPlugInListsWhoseLinksOpenThePlugInsPages()
        {
            var browser = Browser.SignedIn();
            var plug = Design(browser);
            AddRow(browser, plug, "两次");
            string front = new Browser().Get("/Call/ShowCustomClass.aspx?cid=" + Column(browser, plug, PlugTag(plug) + PlugTag(plug)));
            // Two tags on one page must render without an error text.
            Assert.DoesNotContain("Error", front);
            Assert.Equal(2, Regex.Matches(front, "<td>两次</td>").Count);
            // The view link is captured from the rendered list, and the administrator opens it.
            string view = Regex.Match(front, "href=\"(" + plug.Pages + "view\\.aspx\\?id=\\d+)\"").Groups[1].Value;
            Assert.Contains("<td>两次</td>", browser.Get(view));
        }

        static string PlugTag(PlugIn plug)
        {
            // The tag names the plug-in and the front menu entry added in Design, and it is
            // wrapped in temr markers.
            return "<!--temr--><plug name=\"" + plug.Name + "\" item=\"前台留言\" mode=\"1\"></plug><!--endtemr-->";
        }

        // a template uploaded through the upload frame, and a column of the site that shows it
        static int Column(Browser browser, PlugIn plug, string body)
        {
            // The template is uploaded to the tem folder as an html file.
            string uploaded = Upload(browser, Encoding.UTF8.GetBytes("<html><body>" + body + "</body></html>"), "p=tem&type=html", "front.html");
            string path = Regex.Match(uploaded, @"parent\.uploadsuccess\('([^']+)'").Groups[1].Value;
            // The switch makes the BLL insert into the site's database and is released once the id
            // is returned.
            using (TestEnvironment.UseSiteDatabase())
            {
                // cc_Template is the uploaded path, and the new column id is returned for
                // ShowCustomClass.
                return new MelnoLia.BLL.dorbefen_CustomClass().Add(new MelnoLia.Model.dorbefen_CustomClass { cc_Name = "留言" + plug.Name, cc_P_id = 0, cc_Template = path });
            }
        }

        [Fact]
        public void UninstallOfAnUnknownPlugInIsRefused()
        {
            var browser = Browser.SignedIn();
            // Both id 0 and an id no plug-in has must answer -1.
            Assert.Contains("\"code\":\"-1\"", browser.Get("/Manage/Plug/Ajax/action.aspx?action=xiezai&id=0"));
            Assert.Contains("\"code\":\"-1\"", browser.Get("/Manage/Plug/Ajax/action.aspx?action=xiezai&id=987654"));
        }

        // The site's database, on the server the wizard was given (Site.EnsureInstalled).

        // The site's tables.
        static string TableNames()
        {
            var names = new StringBuilder();
            using (var connection = new System.Data.SqlClient.SqlConnection(TestEnvironment.SiteDatabase))
            using (var command = new System.Data.SqlClient.SqlCommand("select TABLE_NAME from INFORMATION_SCHEMA.TABLES", connection))
            {
                connection.Open();
                // Every table name is appended followed by a comma.
                using (var reader = command.ExecuteReader()) while (reader.Read()) names.Append(reader.GetString(0)).Append(',');
            }
            return names.ToString();
        }

        static byte[] Download(Browser browser, string path)
        {
            var client = new WebClient();
            // The browser's cookies are copied into a Cookie header so the download carries the
            // signed-in session.
            client.Headers.Add(HttpRequestHeader.Cookie, browser.Cookies.GetCookieHeader(new Uri(TestEnvironment.SiteUrl)));
            return client.DownloadData(TestEnvironment.SiteUrl + path);
        }

        // The upload frame of the install page, as the browser posts its form.
        static string Upload(Browser browser, byte[] file, string query = "p=plug&type=zip", string fileName = "plug.zip")
        {
            // israndom=1 is always added, and hid_israndom below matches it.
            string path = "/Manage/_minupload/UpLoad.aspx?" + query + "&israndom=1";
            // Ticks make a boundary string unlikely to appear in the posted text.
            string boundary = "----plug" + DateTime.Now.Ticks;
            var body = new MemoryStream();
            Action<string> write = text => { byte[] b = Encoding.UTF8.GetBytes(text); body.Write(b, 0, b.Length); };
            // Hidden returns a flat list of names and values in turn, which is what the pairwise
            // loop below expects.
            var fields = Browser.Hidden(browser.Get(path));
            // hid_aimPath repeats the query's p value, so "p=tem&type=html" gives "tem".
            fields.AddRange(new[] { "hid_aimPath", Regex.Match(query, "p=(\\w+)").Groups[1].Value, "hid_itemID", "", "hid_israndom", "1" });
            // A trailing name without a value is left out.
            for (int i = 0; i + 1 < fields.Count; i += 2)
            {
                write("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + fields[i] + "\"\r\n\r\n" + fields[i + 1] + "\r\n");
            }
            // The file part goes last, in field file1 with the given file name.
            write("--" + boundary + "\r\nContent-Disposition: form-data; name=\"file1\"; filename=\"" + fileName + "\"\r\nContent-Type: application/octet-stream\r\n\r\n");
            body.Write(file, 0, file.Length);
            // The CRLF ends the file bytes before the closing boundary.
            write("\r\n--" + boundary + "--\r\n");
            var request = (HttpWebRequest)WebRequest.Create(TestEnvironment.SiteUrl + path);
            request.Method = "POST";
            // Sharing the cookie container sends the signed-in session with the upload.
            request.CookieContainer = browser.Cookies;
            request.ContentType = "multipart/form-data; boundary=" + boundary;
            byte[] data = body.ToArray();
            using (var stream = request.GetRequestStream()) stream.Write(data, 0, data.Length);
            using (var response = request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
