/*
 * Rejects a favorite-report save request that is null or has no ReportId, throwing
 * ValidationException with the field name in the message. Nothing is looked up, so whether the
 * report exists is not checked.
 */
using System.Globalization;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingServices.Properties;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingServices.Validator
{
    /// <summary>
    /// User favorite Validator for the service layer
    /// </summary>
    public class UserFavoriteReportSQLServiceValidator : IUserFavoriteReportSQLServiceValidator
    {
        /// <summary>
        /// Validate for the favorite save
        /// </summary>
        public void ValidateSave(UserFavoriteReportDTO request)
        {
            if (request == null)
            {
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture,
                    ValidationMessages.NullInvalid, "UserFavoriteReportDTO"));
            }

            // HasValue is the only test, so a ReportId of Guid.Empty still passes.
            if (!request.ReportId.HasValue)
            {
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture,
                    ValidationMessages.NullInvalid, "ReportId"));
            }
        }
    }
}
