namespace VelreLor.AccountingServices.Send
{
    using Microsoft.Practices.Unity;
    using VelreLor.AccountingCore.DTO;
    using VelreLor.AccountingCore.DTO.Enum;
    using VelreLor.AccountingCore.Entities;
    using VelreLor.AccountingCore.Enums;
    using VelreLor.AccountingCore.Interfaces.Repository_Interfaces;
    using VelreLor.AccountingServices.AB.Interfaces;
    using VelreLor.AccountingServices.Interfaces.Service.PJ;
    using VelreLor.AccountingServices.Interfaces.Services;
    using VelreLor.AccountingServices.Send.Interfaces;
    using Sage.Security;
    using Sage.SQL.Common;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Mail;
    using System.Text;
    using Attachment = Sage.SQL.Common.Attachment;

    /// <summary>
    /// Represents a serice for sending emails.
    /// </summary>
    public class EmailService : IEmailService
    {
        /// <summary>
        /// The Yes option to use SMTP.
        /// </summary>
        private const string YesUseSMTP = "YES";

        /// <summary>
        /// The No option to use SMTP.
        /// </summary>
        private const string NoUseSMTP = "NO";

        /// <summary>
        /// Service for accessing, adding, deleting, and modifying ABContacts.
        /// </summary>
        private readonly IABContactService _ABContactService; 

        /// <summary>
        /// Allows us to download company database attachments.
        /// </summary>
        private readonly IAttachmentSQLService _attachmentService;

        /// <summary>
        /// Allows us to download global attachments.
        /// </summary>
        private readonly IAttachmentSQLService _attachmentGlobalService; 

        /// <summary>
        /// Provides validation for email DTOs.
        /// </summary>
        private readonly IEmailServiceValidator _emailServiceValidator;

        /// <summary>
        /// Provides access to global setting values.
        /// </summary>
        private readonly IGlobalSettingsRepository _globalSettingsRepository;

        /// <summary>
        /// Service for accessing, adding, deleting, and modifying PJRFIFulls.
        /// </summary>
        private readonly IPJRFIFullService _pjRFIFullService;
       
        /// <summary>
        /// Initializes a new instance of the EmailService class.
        /// </summary>
        /// <param name="container">The object which will resolve dependencies.</param>
        /// <exception cref="ArgumentNullException"> Thrown if the container parameter is null.</exception>
        public EmailService(IUnityContainer container)
        {
            if (container == null)
            {
                throw new ArgumentNullException("container");
            }
            
            this._pjRFIFullService = container.Resolve<IPJRFIFullService>();
            this._emailServiceValidator = container.Resolve<IEmailServiceValidator>();
            this._globalSettingsRepository = container.Resolve<IGlobalSettingsRepository>();
            this._ABContactService = container.Resolve<IABContactService>();
            // Unity supplies the useGlobalDatabase constructor argument by name. This gives one
            // attachment service for the global database and one for the company database.
            // Renaming that parameter breaks both overrides.
            this._attachmentGlobalService = container.Resolve<IAttachmentSQLService>(new ParameterOverride("useGlobalDatabase", true));
            this._attachmentService = container.Resolve<IAttachmentSQLService>(new ParameterOverride("useGlobalDatabase", false));
        }

        /// <summary>
        /// Gets the default sender's email.
        /// </summary>
        /// <returns>The default sender's email address.</returns>
        public string GetDefaultSenderEmail()
        {
            return string.Empty;
        }

        /// <summary>
        /// Gets a filled email based off its entity type and id.
        /// </summary>
        /// <param name="entity">The prefilled email DTO.</param>
        /// <returns>An email DTO filled with the proper data.</returns>
        /// <exception cref="ArgumentException"> Thrown if the prefill email DTO fails validation.</exception>
        public EmailDTO GetEmailPrefill(PrefillEmailDTO entity)
        {
            // Validation runs before any lookup. All messages are joined with "\n" into one
            // ArgumentException.
            IEnumerable<string> validationErrors = this._emailServiceValidator.ValidateEmailEntity(entity);
            if (validationErrors.Any())
            {
                throw new ArgumentException(string.Join("\n", validationErrors));
            }

            EmailDTO prefilledEmail = new EmailDTO
            {
                From = this.GetDefaultSenderEmail(),
            };

            // Only the exact, case-sensitive "RFI" type is filled in; any other type returns an
            // email with only From set.
            switch (entity.EntityType)
            {
                case "RFI":
                    var rfi = this._pjRFIFullService.GetFullRFIEntity(entity.EntityId);
                    var to = new List<string>();
                    var cc = new List<string>();
                    prefilledEmail.Subject = rfi.PJRFI.Subject;
                    prefilledEmail.Body = string.Empty;
                    // An answered RFI goes to its forwarded-to contacts with no CC. An unanswered
                    // one goes to its To contact, copying the CC contacts. Contacts without an
                    // address are dropped.
                    if (!string.IsNullOrEmpty(rfi.PJRFI.Answer))
                    {
                        to.AddRange(rfi.ForwardedToContacts.Select(this.GetEmailAddressForRFIContact).Where(emailAddress => emailAddress != null));
                    }
                    else
                    {
                        var cmovornc = this.GetEmailAddressForRFIContact(rfi.ToContact);
                        if (cmovornc != null)
                        {
                            to.Add(cmovornc);
                        }

                        cc.AddRange(rfi.CCContacts.Select(this.GetEmailAddressForRFIContact).Where(emailAddress => emailAddress != null));
                    }
                    prefilledEmail.To = to;
                    prefilledEmail.Cc = cc;
                    break;
            }

            return prefilledEmail;
        }

        /// <summary>
        /// Gets email settings with a session context.
        /// </summary>
        /// <returns>A full email settings DTO.</returns>
        public EmailSettingsDTO GetMailSettings()
        {
            // Stored setting values have trailing backslashes removed before use.
            EmailSettingsDTO emailSettingDTO = new EmailSettingsDTO
            {
                UseSMTP = this._globalSettingsRepository
                    .GetValue("Mail Settings", "Use SMTP").TrimEnd('\\'),
                DefaultSenderEmail = this.GetDefaultSenderEmail(),
            };

            // An empty Use SMTP becomes NO. Port and TLS are read only when Use SMTP holds a
            // value, and that includes "NO".
            if (string.IsNullOrEmpty(emailSettingDTO.UseSMTP)) 
            {
                emailSettingDTO.UseSMTP = NoUseSMTP;
            }
            else
            {
                string port = this._globalSettingsRepository.GetValue("Mail Settings", "Port").TrimEnd('\\');
                if (!string.IsNullOrWhiteSpace(port))
                {
                    // Convert.ToInt32 throws FormatException for a non-numeric port and
                    // OverflowException for one outside the Int32 range.
                    emailSettingDTO.Port = Convert.ToInt32(
                    port,
                    CultureInfo.InvariantCulture);
                }
                
                string useTls = this._globalSettingsRepository.GetValue("Mail Settings", "SMTP Use TLS").TrimEnd('\\');
                // TLS is on only for exactly "YES". This comparison is case-sensitive, unlike the
                // CC-to-default check in SendEmail.
                emailSettingDTO.UseTls = YesUseSMTP == useTls;
            }
            
            emailSettingDTO.CcToDefault = this._globalSettingsRepository.GetValue("Mail Settings", "CC To Default").TrimEnd('\\');
            emailSettingDTO.SMTPServer = this._globalSettingsRepository.GetValue("Mail Settings", "SMTP Server").TrimEnd('\\');
            emailSettingDTO.AccountName = this._globalSettingsRepository.GetValue("Mail Settings", "SMTP Account Name").TrimEnd('\\');
            emailSettingDTO.AccountPassword = this._globalSettingsRepository.GetValue("Mail Settings", "SMTP Account Password").TrimEnd('\\');

            return emailSettingDTO;
        }

        /// <summary>
        /// Gets wheter to use SMTP to send an email.
        /// </summary>
        /// <returns>If SMTP should be used.</returns>
        public bool GetUseSMTPSetting()
        {
            EmailSettingsDTO settings = this.GetMailSettings();
            // Only exactly "YES", case-sensitive, selects SMTP.
            return YesUseSMTP == settings.UseSMTP;
        }

        /// <summary>
        /// Sends an email.
        /// </summary>
        /// <param name="emailData">The email info.</param>
        /// <exception cref="ArgumentException"> Thrown if the email DTO fails validation.</exception>
        public void SendEmail(EmailDTO emailData)
        {
            // Validation runs before settings are read; messages are joined with "\r\n" into one
            // ArgumentException.
            IEnumerable<string> validationErrors = this._emailServiceValidator.ValidateEmailData(emailData);
            if (validationErrors.Any())
            {
                throw new ArgumentException(string.Join("\r\n", validationErrors));
            }

            EmailSettingsDTO emailSettings = this.GetMailSettings();
            SmtpClient smtpClient = new SmtpClient(emailSettings.SMTPServer, emailSettings.Port);
            smtpClient.EnableSsl = emailSettings.UseTls;

            using (MailMessage mailMessage = new MailMessage())
            {
                if (string.IsNullOrWhiteSpace(emailData.From))
                {
                    mailMessage.From = new MailAddress(emailSettings.DefaultSenderEmail);
                }
                else
                {
                    mailMessage.From = new MailAddress(emailData.From);
                }

                // The password is stored encoded and decoded only here. UseDefaultCredentials must
                // be set before Credentials, because setting it replaces the client's credentials.
                // Without a password, the client sends the process's default network credentials.
                if (!string.IsNullOrWhiteSpace(emailSettings.AccountPassword))
                {
                    string decodedPassword = StringEncoder.DecodeKey(emailSettings.AccountPassword);
                    smtpClient.UseDefaultCredentials = false;
                    smtpClient.Credentials = new NetworkCredential(emailSettings.AccountName, decodedPassword);
                }
                else
                {
                    smtpClient.UseDefaultCredentials = true;
                }

                smtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;

                // To and Cc must not be null, since Any throws ArgumentNullException on null.
                if (emailData.To.Any())
                {
                    foreach (var to in emailData.To)
                    {
                        mailMessage.To.Add(to);
                    }
                }

                if (emailData.Cc.Any())
                {
                    foreach (var cc in emailData.Cc)
                    {
                        mailMessage.CC.Add(cc);
                    }
                }

                // Matched case-insensitively. The sender actually used, not necessarily the
                // default one, is copied.
                if (string.Equals(emailSettings.CcToDefault, YesUseSMTP, System.StringComparison.CurrentCultureIgnoreCase))
                {
                    mailMessage.CC.Add(mailMessage.From);
                }

                mailMessage.Body = emailData.Body;
                mailMessage.BodyEncoding = Encoding.UTF8;
                mailMessage.IsBodyHtml = false;
                mailMessage.Subject = emailData.Subject;
                mailMessage.SubjectEncoding = Encoding.UTF8;

                if (emailData.Attachments != null && emailData.Attachments.Any())
                {
                    // Company attachments are added before global ones. Guid.Parse throws
                    // FormatException on a malformed id.
                    foreach (string attachmentId in emailData.Attachments)
                    {
                        Attachment data = this.GetAttachmentData(Guid.Parse(attachmentId), false);
                        // The stream is not disposed here. Disposing the message at the end of the
                        // using block disposes each attachment and its stream.
                        System.Net.Mail.Attachment attachment = new System.Net.Mail.Attachment(new MemoryStream(data.Contents), data.Name);
                        mailMessage.Attachments.Add(attachment);
                    }
                }

                if (emailData.GlobalAttachments != null && emailData.GlobalAttachments.Any())
                {
                    foreach (string attachmentId in emailData.GlobalAttachments)
                    {
                        Attachment data = this.GetAttachmentData(Guid.Parse(attachmentId), true);
                        System.Net.Mail.Attachment attachment = new System.Net.Mail.Attachment(new MemoryStream(data.Contents), data.Name);
                        mailMessage.Attachments.Add(attachment);
                    }
                }

                // Sent inside the using block so the attachment streams are still open.
                smtpClient.Send(mailMessage);
            }
        }

        /// <summary>
        /// Downloads data from an attachment in either the company or global databases.
        /// </summary>
        /// <param name="attachmentId">The ID of the attachment to download.</param>
        /// <param name="useGlobal">Whether to use the global service or not.</param>
        /// <returns>The attachment data.</returns>
        private Attachment GetAttachmentData(Guid attachmentId, bool useGlobal)
        {
            if (!useGlobal)
            {
                return this._attachmentService.DownloadAttachment(attachmentId, false);
            }

            return this._attachmentGlobalService.DownloadAttachment(attachmentId, false);
        }

        /// <summary>
        /// Gets the email address of a contact.
        /// </summary>
        /// <param name="pjContact">The contact to get an email from.</param>
        /// <returns>The email address, if present.</returns>
        private string GetEmailAddressForRFIContact(PJContact pjContact)
        {
            // For a company-type contact the company address is preferred, falling back to the
            // person address. Returns null when the contact or both addresses are missing.
            string emailAddress = null;
            if (pjContact != null && pjContact.ABContact != null)
            {
                var contact = this._ABContactService.Get(pjContact.ABContact?.Contact_ID);
                if (contact != null)
                {
                    if (pjContact.ABContact.Type == (int)ABContactType.Company)
                    {
                        if (!string.IsNullOrEmpty(contact.ABCompany?.Email_Address))
                        {
                            return contact.ABCompany.Email_Address;
                        }
                    }

                    if (!string.IsNullOrEmpty(contact.ABPerson?.Email_Address))
                    {
                        return contact.ABPerson.Email_Address;
                    }
                }
            }

            return emailAddress;
        }
    }
}
