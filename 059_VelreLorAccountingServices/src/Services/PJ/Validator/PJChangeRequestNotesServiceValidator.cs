/*
 * Checks a change request notes save DTO before it is saved, and throws a ValidationException at
 * the first field that fails.
 */
using System.Globalization;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using VelreLor.AccountingServices.Properties;

namespace VelreLor.AccountingServices.Services.PJ.Validator
{
    public class PJChangeRequestNotesServiceValidator : IPJChangeRequestNotesServiceValidator
    {

        /// <summary>
        /// Has no dependencies; every check uses only the DTO.
        /// </summary>
        public PJChangeRequestNotesServiceValidator()
        {
            
        }

        public void ValidateSave(PJDCRChangeRequestNotesSaveDTO notesSaveDTO)
        {
            if (notesSaveDTO == null)
            {
                throw new ValidationException(
                    string.Format(CultureInfo.InvariantCulture, ValidationMessages.NullInvalid,
                        nameof(PJDCRChangeRequestNotesSaveDTO)));
            }

            // Checked after the null DTO test, so reading the property is safe. Any index below 1
            // fails, and the message takes no field argument.
            if (notesSaveDTO.ChangeRequestIndex < 1)
            {
                throw new ValidationException(string.Empty, string.Empty,
                    string.Format(CultureInfo.InvariantCulture, ValidationMessages.ChangeRequestIsInvalid));
            }

            // An empty notes string passes; only null is rejected.
            if (notesSaveDTO.Notes == null)
            {
                throw new ValidationException(
                    string.Format(CultureInfo.InvariantCulture, ValidationMessages.NullInvalid, nameof(notesSaveDTO.Notes)));
            }

            if (notesSaveDTO.DateTimeStamp == null)
            {
                throw new ValidationException(
                    string.Format(CultureInfo.InvariantCulture, ValidationMessages.NullInvalid,
                        nameof(notesSaveDTO.DateTimeStamp)));
            }
        }

    }
}
