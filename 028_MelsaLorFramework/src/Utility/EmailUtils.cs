/*
 * Sends one HTML email over SMTP from an EmailSetting, turning inline base64 images into linked
 * resources attached to the message. Send decrypts the stored password with
 * SystemConfiguration.PassPhrase, builds the client and the message, and passes the body to
 * GetAlternateView, which returns an HTML view carrying each extracted image. No exception leaves
 * Send: a failure is logged when a logger is given and reported as false.
 */
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Logging;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Text.RegularExpressions;

namespace MelsaLor.Framework.Utility
{
    public static class EmailUtils
    {
        public static bool Send(EmailSetting emailSetting, string subject, string body, List<string> recipients,
                                string additionalRecipients = null, Attachment attachment = null, ILog logger = null)
        {
            try
            {
                // The decrypted password is written back onto the EmailSetting object the caller
                // passed in, before the credentials are built from it.
                emailSetting.Password = emailSetting.Password.Decrypt(SystemConfiguration.PassPhrase);

                var client = new SmtpClient
                {
                    Host = emailSetting.Server,
                    Port = emailSetting.Port,
                    EnableSsl = emailSetting.SecureConnection,
                    Credentials = new NetworkCredential(emailSetting.Login, emailSetting.Password)
                };

                var mailMessage = new MailMessage { From = new MailAddress(emailSetting.EmailFromAddress, emailSetting.DisplayName) };
                recipients.ForEach(r => mailMessage.To.Add(r));

                if (!string.IsNullOrWhiteSpace(additionalRecipients))
                {
                    // MailAddressCollection.Add parses the string, so several CC addresses can be
                    // given in one comma-separated value.
                    mailMessage.CC.Add(additionalRecipients);
                }

                mailMessage.Subject = subject;
                mailMessage.AlternateViews.Add(GetAlternateView(body));
                mailMessage.IsBodyHtml = true;

                if (attachment != null)
                {
                    mailMessage.Attachments.Add(attachment);
                }

                client.Send(mailMessage);

                return true;
            }
            catch (Exception ex)
            {
                if (logger != null)
                {
                    // Exceptions from decryption, address parsing and sending all land here; the
                    // logged message names the subject and the recipients joined by semicolons.
                    logger.Error(string.Format(Constant.EmailSentFailedMessage, subject, string.Join(";", recipients)), ex);
                }

                return false;
            }
        }

        private static AlternateView GetAlternateView(string body)
        {
            // Captures the base64 payload of each <img> tag whose src is a data:image URI. The
            // whole tag is replaced later, so attributes such as alt or width are dropped.
            const string pattern = "<img[^>]*?src\\s*=\\s*['\\\"](data:(image.*);base64.(?<base64>[A-Za-z0-9+/=]+))['\\\"][^>]*>";
            var regex = new Regex(pattern, RegexOptions.IgnoreCase);
            var matches = regex.Matches(body);
            var resources = new List<LinkedResource>();
            foreach (Match match in matches)
            {
                var resource = new LinkedResource(new MemoryStream(Convert.FromBase64String(match.Groups["base64"].Value)))
                {
                    ContentId = Guid.NewGuid().ToString()
                };

                resources.Add(resource);
                // Replacing only the first match is enough because a tag already rewritten to a
                // cid: reference no longer matches. With two inline images, the first pass
                // rewrites the first tag and the second pass rewrites the next one.
                body = regex.Replace(body, string.Format("<img src=\"cid:{0}\">", resource.ContentId), 1);
            }

            var view = AlternateView.CreateAlternateViewFromString(body, null, "text/html");
            resources.ForEach(view.LinkedResources.Add);
            return view;
        }
    }
}
