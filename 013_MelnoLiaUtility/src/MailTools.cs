/*
 * Sends one HTML mail over SMTP with a UTF-8 subject and body, logging in with the given account;
 * MailTools only inherits the static method from xyEmail.
 */
using System.Net;
using System.Net.Mail;
using System.Text;

namespace MelnoLia.Utility
{
    /// <summary>
    /// 发送邮件
    /// </summary>
    public class xyEmail
    {
        /// <summary>
        /// 通过 SMTP 服务器发送 HTML 邮件；from 为空时用登录帐号作发件人
        /// </summary>
        public static void SendMail(string from, string to, string subject, string body, string userName, string password, string smtpServer)
        {
            using (MailMessage message = new MailMessage())
            {
                // When from is empty, the login name becomes the sender, so userName must then be
                // a valid mail address or MailAddress throws.
                message.From = new MailAddress(string.IsNullOrEmpty(from) ? userName : from);
                // To.Add accepts a comma-separated list, so several recipients can be passed in
                // one string.
                message.To.Add(to);
                message.Subject = subject;
                message.Body = body;
                message.IsBodyHtml = true;
                message.BodyEncoding = Encoding.UTF8;
                message.SubjectEncoding = Encoding.UTF8;
                SmtpClient client = new SmtpClient(smtpServer);
                client.Credentials = new NetworkCredential(userName, password);
                // Send is synchronous and throws on failure; nothing is caught here.
                client.Send(message);
            }
        }
    }

    /// <summary>
    /// 发送邮件 (同 xyEmail)
    /// </summary>
    public class MailTools : xyEmail
    {
    }
}
