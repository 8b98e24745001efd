using System;
using System.Net;
using System.Net.Mail;

namespace EasyPay
{
    /// <summary>
    /// Sends one mail through the SMTP server of a mail configuration (server, port, SSL, sign-in).
    /// Exchange configurations (Server_Type, exchangeserverurl, auto_discovery) are sent through the
    /// same SMTP server: no Exchange web service runs here.
    /// </summary>
    public class DispatchEmail
    {
        public string SMTPServer { get; set; }
        public string EmailID { get; set; }
        public string LoginUserId { get; set; }
        public string LoginPassword { get; set; }
        public bool IsSSL { get; set; }
        public int PortNo { get; set; }
        public string Server_Type { get; set; }
        public string exchangeserverurl { get; set; }
        public string Exchange_Server_Type { get; set; }
        public bool auto_discovery { get; set; }
        public int EmailConfigID { get; set; }
        public string ModuleInfo { get; set; }

        public bool SendMail(string to, string from, string cc, string bcc, string subject, string body, out string error)
        {
            return SendMail(to, from, cc, bcc, subject, body, false, null, out error);
        }

        /// <summary>
        /// Sends the mail to the addresses of to (and cc, bcc; each a list separated by ',' or ';')
        /// with the files of attachments; false with the reason in error when it is not sent.
        /// </summary>
        public bool SendMail(string to, string from, string cc, string bcc, string subject, string body, bool isHtml, string[] attachments, out string error)
        {
            error = string.Empty;
            try
            {
                using (MailMessage mail = new MailMessage())
                {
                    mail.From = new MailAddress(string.IsNullOrEmpty(from) ? EmailID : from);
                    AddAll(mail.To, to);
                    AddAll(mail.CC, cc);
                    AddAll(mail.Bcc, bcc);
                    if (mail.To.Count + mail.CC.Count + mail.Bcc.Count == 0)
                    {
                        error = "No recipient address.";
                        return false;
                    }
                    mail.Subject = subject ?? string.Empty;
                    mail.Body = body ?? string.Empty;
                    mail.IsBodyHtml = isHtml;
                    if (attachments != null)
                    {
                        foreach (string file in attachments)
                        {
                            if (!string.IsNullOrEmpty(file)) mail.Attachments.Add(new Attachment(file));
                        }
                    }
                    using (SmtpClient client = new SmtpClient(SMTPServer, PortNo > 0 ? PortNo : 25))
                    {
                        client.EnableSsl = IsSSL;
                        if (!string.IsNullOrEmpty(LoginUserId))
                        {
                            client.Credentials = new NetworkCredential(LoginUserId, LoginPassword);
                        }
                        client.Send(mail);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return false;
            }
        }

        private static void AddAll(MailAddressCollection list, string addresses)
        {
            if (string.IsNullOrEmpty(addresses)) return;
            foreach (string address in addresses.Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (address.Trim().Length > 0) list.Add(address.Trim());
            }
        }
    }
}
