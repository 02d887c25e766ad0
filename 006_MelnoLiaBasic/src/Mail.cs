/*
 * Sends mail with the SMTP server, account and password stored in the site settings from SiteInfo.
 * Send passes its arguments to MailTools.SendMail. The two SendStmp overloads build a MailMessage
 * with a UTF-8 body themselves, fall back to the site's EmailPost address when no recipient is
 * given, and log any exception through EasyLog instead of throwing, so callers never learn that a
 * send failed.
 */
using System;
using MelnoLia.Utility;
using MelnoLia.Config;

namespace MelnoLia.Basic
{
    /// <summary>
    /// 发送邮件
    /// </summary>
    public static class Mail
    {
        /// <summary>
        ///发送Email邮件
        /// </summary>
        /// <param name="to">收件人将会看到的地址</param>
        /// <param name="subjcet">主题</param>
        /// <param name="body">正文</param>
        /// <param name="ishtml">是否HTML格式</param>
        public static void Send(string to, string subjcet, string body, bool ishtml)
        {
            string username = SiteInfo.GetSiteInfo().EmailID;
            string password = SiteInfo.GetSiteInfo().EmailPas;
            string smtpServer = SiteInfo.GetSiteInfo().EmailSmtpServer;
            // The first argument is passed as an empty string.
            MailTools.SendMail("", to, subjcet, body, username, password, smtpServer);
        }

       public  static void SendStmp(string[] to, string subjcet, string body, bool ishtml)
        {
            try
            {
                string username = SiteInfo.GetSiteInfo().EmailID;
                string password = SiteInfo.GetSiteInfo().EmailPas;
                string smtpServer = SiteInfo.GetSiteInfo().EmailSmtpServer;

                // For an EmailID of the form name@domain, only the part before '@' is used as the
                // SMTP user name, while From keeps the full address.
                string username_ = username.Split('@')[0].ToString();

                System.Net.Mail.MailMessage mMailMessage = new System.Net.Mail.MailMessage();
                mMailMessage.From = new System.Net.Mail.MailAddress(username);

                //邮件标题 
                mMailMessage.Subject = subjcet;
                mMailMessage.IsBodyHtml = ishtml;
                //邮件内容编码 
                mMailMessage.BodyEncoding = System.Text.Encoding.UTF8;
               
                //邮件正文 
                mMailMessage.Body = body;

                // Only Host is set, so the port and other options come from SmtpClient's defaults
                // and application configuration.
                System.Net.Mail.SmtpClient mSmtpClient = new System.Net.Mail.SmtpClient();   
                mSmtpClient.Host = smtpServer;

                mSmtpClient.Credentials = new System.Net.NetworkCredential(username_, password);
                // An empty array sends the mail to the site's own EmailPost address.
                if (to.Length > 0)
                {
                    foreach (string item in to)
                    {
                        // An address MailAddress cannot parse throws here. The catch below logs it
                        // and nothing is sent to any recipient.
                        mMailMessage.To.Add(new System.Net.Mail.MailAddress(item));
                    }
                }
                else
                {
                    mMailMessage.To.Add(new System.Net.Mail.MailAddress(SiteInfo.GetSiteInfo().EmailPost));
                }
                mSmtpClient.Send(mMailMessage);

            }
            catch (Exception ex)
            {
                MelnoLia.Utility.EasyLog.WriteLog(ex);
            }
        }

        public static void SendStmp(string to, string subjcet, string body, bool ishtml)
        {
            try
            {
                string username = SiteInfo.GetSiteInfo().EmailID;
                string password = SiteInfo.GetSiteInfo().EmailPas;
                string smtpServer = SiteInfo.GetSiteInfo().EmailSmtpServer;

                string username_ = username.Split('@')[0].ToString();

                System.Net.Mail.MailMessage mMailMessage = new System.Net.Mail.MailMessage();
                mMailMessage.From = new System.Net.Mail.MailAddress(username);

                //邮件标题 
                mMailMessage.Subject = subjcet;
                mMailMessage.IsBodyHtml = ishtml;
               
                //邮件内容编码 
                mMailMessage.BodyEncoding = System.Text.Encoding.UTF8;
                //邮件正文 
                mMailMessage.Body = body;


                System.Net.Mail.SmtpClient mSmtpClient = new System.Net.Mail.SmtpClient();
                mSmtpClient.Host = smtpServer;

                mSmtpClient.Credentials = new System.Net.NetworkCredential(username_, password);


                // A null or empty recipient falls back to EmailPost.
                if (!string.IsNullOrEmpty(to))
                {
                    mMailMessage.To.Add(new System.Net.Mail.MailAddress(to));
                }
                else {
                    mMailMessage.To.Add(new System.Net.Mail.MailAddress(SiteInfo.GetSiteInfo().EmailPost));
                }
                mSmtpClient.Send(mMailMessage);
            }
            catch (Exception ex)
            {
                MelnoLia.Utility.EasyLog.WriteLog(ex);
            }
        }
    }
}
