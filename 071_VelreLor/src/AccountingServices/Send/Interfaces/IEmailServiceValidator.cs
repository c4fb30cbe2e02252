/*
 * Validates the prefill request and the composed email data; each returns message strings.
 */
using VelreLor.AccountingCore.DTO;
using System.Collections.Generic;

namespace VelreLor.AccountingServices.Send.Interfaces
{
    public interface IEmailServiceValidator
    {
        IEnumerable<string>ValidateEmailEntity(PrefillEmailDTO entity);

        IEnumerable<string> ValidateEmailData(EmailDTO emailData);

    }
}
