using System.Globalization;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingServices.Properties;
using Sage.PersistentStorage.Interfaces;

namespace VelreLor.AccountingServices.Validator
{
    /// <summary>
    /// Checks a field report observation list request: the request is given, its field report
    /// exists and its paging and sort direction are valid. One instance serves each row type.
    /// </summary>
    public class PJFRObservationSQLServiceValidator<TSUDA> : IPJFRObservationSQLServiceValidator<TSUDA> where TSUDA : IPOCOCommon
    {
        private readonly IPJFieldReportSQLServiceValidator _fieldReportValidator;

        public PJFRObservationSQLServiceValidator(IPJFieldReportSQLServiceValidator fieldReportValidator)
        {
            _fieldReportValidator = fieldReportValidator;
        }

        public void ValidateGetList(PJFRObservationListDTO dto, TSUDA sudaObject)
        {
            ValidateListRequest(dto);
            _fieldReportValidator.ValidateFRIDExists(dto.FRID);
        }

        internal static void ValidateListRequest(PJFRObservationListDTO dto)
        {
            if (dto == null)
                throw new ValidationException(string.Empty, string.Empty, string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, nameof(PJFRObservationListDTO)));
            if (dto.Skip < 0)
                throw new ValidationException(string.Empty, string.Empty, string.Format(CultureInfo.CurrentCulture, ValidationMessages.Invalid, "Skip"));
            if (dto.Take < 0)
                throw new ValidationException(string.Empty, string.Empty, string.Format(CultureInfo.CurrentCulture, ValidationMessages.Invalid, "Take"));
            if (dto.SortDirection != SortDirection.Ascending && dto.SortDirection != SortDirection.Descending)
                throw new ValidationException(string.Empty, string.Empty, string.Format(CultureInfo.CurrentCulture, ValidationMessages.Invalid, "Sort Direction"));
        }
    }
}
