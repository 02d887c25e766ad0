/*
 * Tests the console home's update check, the empty data-template answer, the App Store and
 * tutorial pages, the payment form and the gateway callback's signature check. Most tests drive
 * the started site over HTTP through Browser. The payment-request test builds its form in-process
 * inside a fake request from TestEnvironment.InRequest, because that code reads the request.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace MelnoLia.Tests
{
    // J33 update check and App Store pages, J34 payment request and gateway callback.
    public class UpdateAndPaymentTests
    {
        [Fact]
        public void ConsoleHomeAsksTheUpdateCheckWhichOffersTheNewerVersionOfTheUpdateServer()
        {
            // the home's script asks the update check when the page opens and shows its answer in upinfo
            string home = Browser.SignedIn().Get("/Manage/Index.aspx");
            Assert.Contains("id=\"upinfo\"", home);
            // The URL comes from the first x.open('GET', ...) call in the home's script; an empty
            // match would send the next Get to the site root.
            string check = Regex.Match(home, @"x\.open\('GET', '([^']+)'").Groups[1].Value;
            // .ci/run starts the update server's stand-in (Web.config's UpService) with version 3.2.0
            string answer = new Browser().Get(check);
            Assert.Contains("\"isup\":\"1\",\"v\":\"3.2.0\"", answer);
        }

        [Fact]
        public void DataTemplateOfAColumnWithoutOneIsEmpty()
        {
            Site.EnsureInstalled();
            // The column id is int.MaxValue, so no such column is expected and the answer is an
            // empty JSON array; Trim drops surrounding whitespace.
            Assert.Equal("[]", new Browser().Get("/Manage/ajax/item.aspx?action=getdatatemplate&cid=2147483647").Trim());
        }

        [Fact]
        public void AppStoreAndTutorialPagesOpenUnderTheMaster()
        {
            var browser = Browser.SignedIn();
            Assert.Contains("本站域名: " + new Uri(TestEnvironment.SiteUrl).Host, browser.Get("/Manage/AppStore/StoreHomePage.aspx"));
            foreach (string page in new[] { "AppStore/StoreHomePage", "AppStore/PostRequirements", "AppStore/SubmitApplication", "AppStore/VIPSupportChannel", "Templates/TemplateTutorials", "Plug/PluginTutorial" })
            {
                // Each page must carry the master's sign-out link, which shows it renders under
                // the console master, and must answer 200.
                Assert.Contains("href=\"/Manage/OutLog.aspx\"", browser.Get("/Manage/" + page + ".aspx"));
                Assert.Equal(System.Net.HttpStatusCode.OK, browser.Status);
            }
        }

        [Fact]
        public void PaymentRequestIsBuiltFromTheCodesParameters()
        {
            string form;
            // The service reads the request, so the form is built inside a fake request for
            // default.aspx; disposing it sets HttpContext.Current back to null.
            using (TestEnvironment.InRequest("default.aspx", ""))
            {
                form = new Com.Alipay.Service().Create_partner_trade_by_buyer(new SortedDictionary<string, string> { { "out_trade_no", "T1001" }, { "subject", "订单" }, { "price", "10.00" } });
            }
            Assert.Contains("action=\"https://mapi.alipay.com/gateway.do?\" method=\"get\"", form);
            // Each fixed parameter of the service and the given order number must appear as a
            // named input of the form.
            foreach (string field in new[] { "service\" value=\"create_partner_trade_by_buyer", "partner\" value=\"PARTNER_ID_PLACEHOLDER", "out_trade_no\" value=\"T1001",
                "notify_url\" value=\"/Plug/pay/com/alipay/notify_url.aspx", "sign_type\" value=\"MD5" })
            {
                Assert.Contains("name=\"" + field + "\"", form);
            }
        }

        [Fact]
        public void GatewayCallbackIsCheckedByItsSignature()
        {
            // the gateway's unpaid answer for an order, signed as receive.aspx checks it: MD5(v_oid+v_pstatus+v_amount+v_moneytype+key)
            string sign = BitConverter.ToString(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes("R100125100.00CNYYOUR_PAYMENT_MD5_KEY"))).Replace("-", "");
            // The first post carries the status 25 that was signed and is accepted; the second
            // reuses that signature with status 20, so the hash recomputed from the fields differs
            // and the page reports a failed check.
            var browser = new Browser();
            string page = browser.Post("/Manage/receive.aspx", "v_oid", "R1001", "v_pstatus", "25", "v_amount", "100.00", "v_moneytype", "CNY", "v_md5str", sign);
            Assert.Contains("订单状态: 25", page);
            Assert.DoesNotContain("校验失败", page);
            Assert.Contains("校验失败，数据可疑", browser.Post("/Manage/receive.aspx", "v_oid", "R1001", "v_pstatus", "20", "v_amount", "100.00", "v_moneytype", "CNY", "v_md5str", sign));
        }
    }
}
