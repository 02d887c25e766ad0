/*
 * Holds static settings for a payment integration: partner ID, signing key, seller address, return
 * and notify callback URLs, character set and signature type. The static constructor fills all
 * seven fields once, before the class is first used. It builds both callback URLs from
 * xytools.ApplicationPath() plus fixed page paths. Partner, Key and Seller_email have setters, so
 * a runtime assignment replaces the constructor value for the whole process. The other four
 * properties are read-only.
 */
using MelnoLia.Utility;

namespace Com.Alipay
{
    /// <summary>
    /// 类名：Config
    /// 功能：基础配置类
    /// 详细：设置帐户有关信息及返回路径
    /// </summary>

    internal class Config
    {
        #region 字段
        private static string partner = "";
        private static string key = "";
        private static string seller_email = "";
        private static string return_url = "";
        private static string notify_url = "";
        private static string input_charset = "";
        private static string sign_type = "";

        #endregion

        /// <summary>
        /// Runs once per application domain, so the URLs are fixed from ApplicationPath as it is at
        /// first use and are not rebuilt later.
        /// </summary>
        static Config()
        {

            partner = "PARTNER_ID_PLACEHOLDER";

            key = "KEY_PLACEHOLDER";

            seller_email = "seller@mail.example";

            return_url = xytools.ApplicationPath() + "/Plug/pay/com/alipay/return_url.aspx";

            notify_url = xytools.ApplicationPath() + "/Plug/pay/com/alipay/notify_url.aspx";

            // The charset and sign type are fixed here and exposed only through getters, so a
            // caller cannot change them at runtime.
            input_charset = "gbk";

            sign_type = "MD5";
        }

        /// <summary>
        /// The setters write the shared static field without locking, so every request in the
        /// process sees the new value from then on.
        /// </summary>
        public static string Partner
        {
            get { return partner; }
            set { partner = value; }
        }

        public static string Key
        {
            get { return key; }
            set { key = value; }
        }

        public static string Seller_email
        {
            get { return seller_email; }
            set { seller_email = value; }
        }

        public static string Return_url
        {
            get { return return_url; }
        }

        public static string Notify_url
        {
            get { return notify_url; }
        }

        public static string Input_charset
        {
            get { return input_charset; }
        }

        public static string Sign_type
        {
            get { return sign_type; }
        }
    }
}
