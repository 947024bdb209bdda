/*
 * Sends one SMTP email, with optional attachments that EmailAttachment supplies as a stream paired
 * with a file name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Web;

namespace bravator.Helpers
{
    public class EmailAttachment
    {
        public System.IO.Stream fileData { get; set; }
        public string fileName { get; set; }

        public EmailAttachment(System.IO.Stream fD, string fN)
        {
            fileData = fD;
            fileName = fN;
        }
    }
    public static class Emailer
    {
        public static void SendEmail(string to, string from, string title, string message, string host, int port, string username, string password, List<EmailAttachment> attachments = null, bool useSSL = false)
        {
            SmtpClient smtp = new SmtpClient(host, port);
            smtp.EnableSsl = useSSL;
            // Credentials are set only when both values are non-blank after trimming. A null
            // username or password throws here.
            if (username.Trim().Length > 0 && password.Trim().Length > 0)
                smtp.Credentials = new NetworkCredential(username, password);
            MailMessage fullMessage = new MailMessage(from, to);
            fullMessage.Body = message;
            fullMessage.Subject = title;

            if (attachments != null)
            {
                foreach (var attachment in attachments)
                    fullMessage.Attachments.Add(new Attachment(attachment.fileData, attachment.fileName));
            }

            // Neither the message nor the client is disposed, so the attachment streams are left
            // open after sending.
            smtp.Send(fullMessage);
        }
    }
}
