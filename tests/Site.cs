using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MelnoLia.Tests
{
    // Where the tests find the program: the started site (SiteUrl in App.config, or MELNOLIA_SITE) and,
    // for the in-process data-layer tests, the SQL Server stand-in (App.config, or MELNOLIA_TEST_DB).
    public static class TestEnvironment
    {
        public static readonly string SiteUrl = (Environment.GetEnvironmentVariable("MELNOLIA_SITE") ?? ConfigurationManager.AppSettings["SiteUrl"]).TrimEnd('/');

        // The started site's own database, where tests put rows in with the program's BLL as its pages would.
        public static readonly string SiteDatabase = "Data Source=" + (Environment.GetEnvironmentVariable("MELNOLIA_SITE_DB") ?? "127.0.0.1,1433")
            + ";Initial Catalog=MelnoLia;User ID=sa;Password=melnolia;";

        // Points the in-process data layer at the site's database until disposed.
        public static IDisposable UseSiteDatabase()
        {
            var back = new Back(MelnoLia.Utility.DbHelperSQL.connectionString);
            MelnoLia.Utility.DbHelperSQL.connectionString = SiteDatabase;
            return back;
        }

        class Back : IDisposable
        {
            readonly string connection;
            public Back(string connection) { this.connection = connection; }
            public void Dispose() { MelnoLia.Utility.DbHelperSQL.connectionString = connection; }
        }

        // Code that reads the request (the sign-in log, the payment form's addresses) runs inside this one.
        public static IDisposable InRequest(string page, string query)
        {
            System.Web.HttpContext.Current = new System.Web.HttpContext(new System.Web.Hosting.SimpleWorkerRequest("/", AppDomain.CurrentDomain.BaseDirectory, page, query, TextWriter.Null));
            return new Leave();
        }

        class Leave : IDisposable
        {
            public void Dispose() { System.Web.HttpContext.Current = null; }
        }

        // The in-process data layer's connection, read before any fake request: once a request has read
        // configuration, Mono answers AppSettings from web configuration, which has no ConnectionString.
        static readonly string TestDatabase = Environment.GetEnvironmentVariable("MELNOLIA_TEST_DB") ?? ConfigurationManager.AppSettings["ConnectionString"];

        // no beforefieldinit: the fields above are read before any member runs, InRequest's fake request included
        static TestEnvironment() { }

        public static void UseTestDatabase()
        {
            MelnoLia.Utility.DbHelperSQL.connectionString = TestDatabase;
        }
    }

    // A browser on the started site: keeps its cookies, follows no redirects, posts forms as a page would.
    public class Browser
    {
        public const string AdminName = "admin", AdminPassword = "melnolia";
        public readonly CookieContainer Cookies = new CookieContainer();
        public HttpStatusCode Status;
        public string Location;

        public string Get(string path)
        {
            return Send(path, null);
        }

        public string Post(string path, params string[] fields)
        {
            var form = new StringBuilder();
            for (int i = 0; i + 1 < fields.Length; i += 2)
            {
                form.Append(form.Length > 0 ? "&" : "").Append(Uri.EscapeDataString(fields[i])).Append('=').Append(Uri.EscapeDataString(fields[i + 1]));
            }
            return Send(path, form.ToString());
        }

        // Posts a page's server form back with the page's own hidden fields (view state) and the given fields.
        public string PostBack(string path, params string[] fields)
        {
            var all = Hidden(Get(path));
            all.AddRange(fields);
            return Post(path, all.ToArray());
        }

        // A page's own hidden state fields (__VIEWSTATE ...), as name, value, name, value ...
        public static List<string> Hidden(string page)
        {
            var all = new List<string>();
            foreach (Match hidden in Regex.Matches(page, "<input type=\"hidden\" name=\"(__\\w+)\" id=\"\\w+\" value=\"([^\"]*)\""))
            {
                all.Add(hidden.Groups[1].Value);
                all.Add(WebUtility.HtmlDecode(hidden.Groups[2].Value));
            }
            return all;
        }

        public static string ViewState(string page)
        {
            return Regex.Match(page, "name=\"__VIEWSTATE\" id=\"__VIEWSTATE\" value=\"([^\"]*)\"").Groups[1].Value;
        }

        public string Send(string path, string form, string contentType = "application/x-www-form-urlencoded")
        {
            var request = (HttpWebRequest)WebRequest.Create(TestEnvironment.SiteUrl + path);
            request.CookieContainer = Cookies;
            request.AllowAutoRedirect = false;
            request.Timeout = 120000;
            if (form != null)
            {
                request.Method = "POST";
                request.ContentType = contentType;
                byte[] body = Encoding.UTF8.GetBytes(form);
                using (var stream = request.GetRequestStream()) stream.Write(body, 0, body.Length);
            }
            HttpWebResponse response;
            try { response = (HttpWebResponse)request.GetResponse(); }
            catch (WebException ex) when (ex.Response != null) { response = (HttpWebResponse)ex.Response; }
            using (response)
            using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                Status = response.StatusCode;
                Location = response.Headers["Location"];
                return reader.ReadToEnd();
            }
        }

        // The sign-in page's cookie for administrator id: the id under the site's safety key (Web.config's safetykey).
        public static Cookie AdminCookie(string id)
        {
            return new Cookie("melnolia_aid", MelnoLia.Utility.DESEncrypt.Encrypt(id, "mln31key"), "/");
        }

        // The administrator signed in as the program itself records it: the cookies the sign-in page sets.
        public static Browser SignedIn()
        {
            Site.EnsureInstalled();
            var browser = new Browser();
            var site = new Uri(TestEnvironment.SiteUrl);
            browser.Cookies.Add(site, AdminCookie("1"));
            browser.Cookies.Add(site, new Cookie("melnolia_aname", AdminName, "/"));
            return browser;
        }
    }

    // The site installed once through its own wizard (unless the administrator's home already opens), as
    // InstallAndSignInTests checks step by step.
    public static class Site
    {
        static readonly object gate = new object();
        static bool installed;

        public const string SiteName = "测试网站";
        // What each step of the wizard answered (index 2 to 5) when these tests installed the site; null when it was installed before.
        public static string[] InstallAnswers;

        public static void EnsureInstalled()
        {
            lock (gate)
            {
                if (installed) return;
                var browser = new Browser();
                var site = new Uri(TestEnvironment.SiteUrl);
                browser.Cookies.Add(site, Browser.AdminCookie("1"));
                browser.Get("/Manage/Index.aspx");
                if (browser.Status != HttpStatusCode.OK)
                {
                    browser = new Browser();
                    InstallAnswers = new string[6];
                    for (int step = 2; step <= 5; step++)
                    {
                        InstallAnswers[step] = browser.Post("/Install/ajax/item.aspx?action=setup_" + step,
                            "txt_DbServer", Environment.GetEnvironmentVariable("MELNOLIA_SITE_DB") ?? "127.0.0.1,1433",
                            "txt_DbName", "MelnoLia", "txt_DbUid", "sa", "txt_DbPwd", "melnolia",
                            "txt_SiteName", SiteName, "txt_SiteUrl", TestEnvironment.SiteUrl + "/",
                            "txt_AdmName", Browser.AdminName, "txt_AdmPwd", Browser.AdminPassword);
                        Assert.Equal(HttpStatusCode.OK, browser.Status);
                        if (step == 3) System.Threading.Thread.Sleep(3000); // the saved Web.config restarts the application
                    }
                }
                installed = true;
            }
        }
    }

    // A page's form as the tests hold it: name and value pairs, changed and posted as a browser would.
    public static class Forms
    {
        public static List<string> Ids(string list)
        {
            return Regex.Matches(list, "name=\"listid\" value=\"(\\d+)\"").Cast<Match>().Select(m => m.Groups[1].Value).ToList();
        }

        public static string Attribute(string tag, string name)
        {
            Match m = Regex.Match(tag, "\\b" + name + "=[\"']([^\"']*)[\"']");
            return m.Success ? m.Groups[1].Value : null;
        }

        public static void Set(List<KeyValuePair<string, string>> form, params string[] fields)
        {
            for (int i = 0; i + 1 < fields.Length; i += 2)
            {
                form.RemoveAll(f => f.Key == fields[i]);
                form.Add(new KeyValuePair<string, string>(fields[i], fields[i + 1]));
            }
        }

        // the language control's value field for a field of the record (_ele_value_N beside _ele_name_N)
        public static string LanguageField(List<KeyValuePair<string, string>> form, string field)
        {
            return form.First(f => f.Key.StartsWith("_ele_name_") && f.Value == field).Key.Replace("_name_", "_value_");
        }

        public const string Boundary = "----melnoliatests";
        public const string MultipartType = "multipart/form-data; boundary=" + Boundary;

        public static string Multipart(List<KeyValuePair<string, string>> form, string fileField = null, string fileName = null, string fileText = null)
        {
            var body = new StringBuilder();
            foreach (var f in form)
            {
                body.Append("--" + Boundary + "\r\nContent-Disposition: form-data; name=\"" + f.Key + "\"\r\n\r\n" + f.Value + "\r\n");
            }
            if (fileField != null)
            {
                body.Append("--" + Boundary + "\r\nContent-Disposition: form-data; name=\"" + fileField + "\"; filename=\"" + fileName + "\"\r\nContent-Type: application/octet-stream\r\n\r\n" + fileText + "\r\n");
            }
            return body.Append("--" + Boundary + "--\r\n").ToString();
        }
    }
}
