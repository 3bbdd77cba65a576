using System;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Text;

namespace FenviMex
{
    /// <summary>
    /// The program's mail sender, on System.Net.Mail. The settings are kept through Config in the
    /// section "SMTP" (one per computer while differentConfigsOnDiferentComps is on), the password
    /// as an encrypted value. lastError holds the message of the last failed send.
    /// </summary>
    public static class SMTP
    {
        private const string section = "SMTP";

        public static bool differentConfigsOnDiferentComps = true;

        public static string Host = "";
        public static int Port = 587;
        public static string UserName = "";
        public static string Password = "";
        public static string BODY = "";
        public static bool SSL = true;
        public static bool IsHTML = false;
        public static string FromEmail = "";
        public static string FromDisplayName = "";
        public static string ToEmail = "";
        public static string Subject = "";
        public static string AttachmentFileToSend = "";
        public static string lastError = "";

        private static string sect
        {
            // INIT and setParameters both resolve the section through this. Changing
            // differentConfigsOnDiferentComps between the two calls reads one section and writes
            // another.
            get { return differentConfigsOnDiferentComps ? Config.machine(section) : section; }
        }

        /// <summary>
        /// Loads the stored settings.
        /// </summary>
        public static void INIT()
        {
            Host = Config.ReadValue(sect, "Host");
            Port = Config.ReadIntValue(sect, "Port", 587);
            UserName = Config.ReadValue(sect, "UserName");
            Password = Config.ReadEncryptedValue(sect, "Password");
            BODY = Config.ReadMultiLineValue(sect, "BODY");
            SSL = Config.ReadBoolValue(sect, "SSL", true);
            IsHTML = Config.ReadBoolValue(sect, "IsHTML", false);
            FromEmail = Config.ReadValue(sect, "FromEmail");
            FromDisplayName = Config.ReadValue(sect, "FromDisplayName");
            ToEmail = Config.ReadValue(sect, "ToEmail");
            Subject = Config.ReadValue(sect, "Subject");
            AttachmentFileToSend = Config.ReadValue(sect, "AttachmentFileToSend");
        }

        /// <summary>
        /// Sets and stores all settings.
        /// </summary>
        public static void setParameters(string host, int port, string userName, string password, string body, bool ssl, bool isHTML,
            string fromEmail, string fromDisplayName, string toEmail, string subject, string attachmentFileToSend)
        {
            Host = host;
            Port = port;
            UserName = userName;
            Password = password;
            BODY = body;
            SSL = ssl;
            IsHTML = isHTML;
            FromEmail = fromEmail;
            FromDisplayName = fromDisplayName;
            ToEmail = toEmail;
            Subject = subject;
            AttachmentFileToSend = attachmentFileToSend;

            Config.WriteValue(sect, "Host", Host);
            Config.WriteValue(sect, "Port", Port);
            Config.WriteValue(sect, "UserName", UserName);
            Config.WriteEncryptedValue(sect, "Password", Password);
            Config.WriteMultiLineValue(sect, "BODY", BODY);
            Config.WriteValue(sect, "SSL", SSL);
            Config.WriteValue(sect, "IsHTML", IsHTML);
            Config.WriteValue(sect, "FromEmail", FromEmail);
            Config.WriteValue(sect, "FromDisplayName", FromDisplayName);
            Config.WriteValue(sect, "ToEmail", ToEmail);
            Config.WriteValue(sect, "Subject", Subject);
            Config.WriteValue(sect, "AttachmentFileToSend", AttachmentFileToSend);
        }

        /// <summary>
        /// Sends with the stored server and sender settings.
        /// </summary>
        public static bool SendMessage(string toEmail, string subject, string body, bool isHTML)
        {
            // "" skips the attachment step, so the message goes out without any file.
            return SendMessageA(toEmail, subject, body, isHTML, "");
        }

        /// <summary>
        /// Sends with the stored server and sender settings and an attachment ("" for none).
        /// </summary>
        public static bool SendMessageA(string toEmail, string subject, string body, bool isHTML, string attachmentFile)
        {
            // Only the server and sender come from the stored settings. Recipient, subject, body
            // and attachment come from the caller, so BODY, Subject, ToEmail and
            // AttachmentFileToSend are not used on this path.
            return SendMessageA(Host, Port, UserName, Password, body, SSL, isHTML, FromEmail, FromDisplayName, toEmail, subject, attachmentFile);
        }

        /// <summary>
        /// Sends one message with the given settings; SSL is STARTTLS. An empty user name sends
        /// without logging in. On failure lastError holds the reason and false is returned.
        /// </summary>
        public static bool SendMessageA(string host, int port, string userName, string password, string body, bool ssl, bool isHTML,
            string fromEmail, string fromDisplayName, string toEmail, string subject, string attachmentFile)
        {
            // Cleared first so that a successful send leaves it empty.
            lastError = "";
            // Every failure ends in the catch and returns false, with nothing thrown to the
            // caller. Examples are a bad address, a missing attachment file or a refused
            // connection.
            try
            {
                // Disposing the message also releases the attachment file, and the client is
                // disposed along with it.
                using (MailMessage msg = new MailMessage())
                using (SmtpClient client = new SmtpClient(host, port))
                {
                    msg.From = new MailAddress(fromEmail, fromDisplayName ?? "", Encoding.UTF8);
                    // A comma-separated string adds several recipients. An empty string throws, so
                    // the send fails.
                    msg.To.Add(toEmail);
                    msg.Subject = subject;
                    msg.SubjectEncoding = Encoding.UTF8;
                    msg.Body = body;
                    msg.BodyEncoding = Encoding.UTF8;
                    msg.IsBodyHtml = isHTML;
                    if (!string.IsNullOrEmpty(attachmentFile))
                        msg.Attachments.Add(new Attachment(attachmentFile));

                    client.EnableSsl = ssl;
                    client.DeliveryMethod = SmtpDeliveryMethod.Network;
                    // With no user name the password is not used.
                    if (!string.IsNullOrEmpty(userName))
                        client.Credentials = new NetworkCredential(userName, password);
                    client.Send(msg);
                }
                return true;
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
                // The inner exception's message, when there is one, is added on its own line, so
                // lastError shows both levels.
                lastError = ex.Message;
                if (ex.InnerException != null)
                    lastError += "\r\n" + ex.InnerException.Message;
            }
            return false;
        }
    }
}
