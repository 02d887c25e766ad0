/*
 * Wraps calls to the Alipay gateway using settings read from Config, which are trimmed, with the
 * charset also lower-cased, once in the constructor. Create_partner_trade_by_buyer adds the
 * service name and these settings to the caller's sorted parameters, then renders a submit form
 * through Submit.BuildFormHtml that sends a GET request to the gateway. Query_timestamp fetches
 * the gateway's XML reply for query_timestamp and returns the encrypt_key text from it.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Com.Alipay
{
    /// <summary>
    /// 支付宝服务接口层
    /// </summary>
    public class Service
    {
        private string _partner = "";
        private string _input_charset = "";
        private string _seller_email = "";
        private string _return_url = "";
        private string _notify_url = "";
        /// <summary>
        /// The base URL ends with "?", so parameters can be appended straight after it.
        /// </summary>
        private string GATEWAY_NEW = "https://mapi.alipay.com/gateway.do?";

        /// <summary>
        /// 构造函数
        /// 从配置文件中初始化变量
        /// </summary>
        public Service()
        {
            _partner = Config.Partner.Trim();
            _input_charset = Config.Input_charset.Trim().ToLower();
            _seller_email = Config.Seller_email.Trim();
            _return_url = Config.Return_url.Trim();
            _notify_url = Config.Notify_url.Trim();
        }

        #region 交易接口
        /// <summary>
        /// 构造交易请求表单
        /// </summary>
        /// <param name="sParaTemp">请求参数</param>
        public string Create_partner_trade_by_buyer(SortedDictionary<string, string> sParaTemp)
        {
            //构造请求参数
            sParaTemp.Add("service", "create_partner_trade_by_buyer");//接口名称
            // These keys are added to the caller's dictionary, which changes that dictionary.
            // SortedDictionary.Add throws an ArgumentException if the caller already supplied any
            // of the keys.
            sParaTemp.Add("partner", _partner);//合作者身份ID
            sParaTemp.Add("_input_charset", _input_charset);//商户网站使用的编码格式
            sParaTemp.Add("seller_email", _seller_email);//卖家支付宝帐户
            sParaTemp.Add("return_url", _return_url);//付完款后跳转的页面 要用 http://格式的完整路径
            sParaTemp.Add("notify_url", _notify_url);//交易过程中服务器通知的页面 要用 http://格式的完整路径
            string strButtonValue = "确认";
            //构造请求表单
            string strHtml = "";
            // The form is built to submit with method "get" to the gateway, with the label above
            // on its button.
            strHtml = Submit.BuildFormHtml(sParaTemp, GATEWAY_NEW, "get", strButtonValue);
            return strHtml;
        }
        #endregion

        #region 用户防钓鱼接口
        /// <summary>
        /// 获取防钓鱼时间戳
        /// </summary>
        public string Query_timestamp()
        {
			//构造访问的url
			string url = GATEWAY_NEW + "service=query_timestamp&partner=" + Config.Partner;

			string encrypt_key = "";

            // XmlTextReader opens the URL itself, so the timestamp reply is downloaded while the
            // document loads. DTD processing is ignored.
            XmlTextReader Reader = new XmlTextReader(url);
            Reader.DtdProcessing = DtdProcessing.Ignore;
            XmlDocument Doc = new XmlDocument();

			//封装的xml文档对象
			Doc.Load(Reader);

			// If the reply lacks this path, SelectSingleNode returns null and reading InnerText
			// throws a NullReferenceException.
			encrypt_key = Doc.SelectSingleNode("/alipay/response/timestamp/encrypt_key").InnerText;
			return encrypt_key;
        }
        #endregion

        #region 即时到帐接口 支付宝自动跳转页
        public string AlipayInterface(SortedDictionary<string, string> sParaTemp)
        {
            string strHtml = "";
            return strHtml;
        }
        #endregion
    }
}
