/*
 * Prefills and sends email, and reads the mail settings, the SMTP switch and the default sender
 * address.
 */
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingServices.Send.Interfaces
{
    public interface IEmailService
    {
        EmailDTO GetEmailPrefill(PrefillEmailDTO entity);

        void SendEmail(EmailDTO emailData);

        EmailSettingsDTO GetMailSettings();

        bool GetUseSMTPSetting();

        string GetDefaultSenderEmail();
    }
}
