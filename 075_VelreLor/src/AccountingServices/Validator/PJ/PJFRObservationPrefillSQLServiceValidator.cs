/*
 * Provides the throwing checks for a prefill from the previous field report: the request and its
 * field report, the previous report that was found, and the observations taken from it. The
 * request check reuses the static list check of PJFRObservationSQLServiceValidator and the
 * injected field report validator, so the rules match a plain observation list.
 */
using System.Collections.Generic;
using System.Linq;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingServices.Properties;
using Sage.PersistentStorage.Interfaces;

namespace VelreLor.AccountingServices.Validator
{
    /// <summary>
    /// Checks a prefill request from the previous field report: the request and its field report,
    /// that a previous report was found, and that it holds observations to copy.
    /// </summary>
    public class PJFRObservationPrefillSQLServiceValidator<TSUDA> : IPJFRObservationPrefillSQLServiceValidator<TSUDA> where TSUDA : IPOCOCommon
    {
        private readonly IPJFieldReportSQLServiceValidator _fieldReportValidator;

        public PJFRObservationPrefillSQLServiceValidator(IPJFieldReportSQLServiceValidator fieldReportValidator)
        {
            _fieldReportValidator = fieldReportValidator;
        }

        public void ValidateGetListPreFillPrevious(PJFRObservationListDTO dto, TSUDA sudaObject)
        {
            // The DTO check runs first, so a null dto throws there before dto.FRID is read. The
            // sudaObject argument is not used.
            PJFRObservationSQLServiceValidator<TSUDA>.ValidateListRequest(dto);
            _fieldReportValidator.ValidateFRIDExists(dto.FRID);
        }

        public void ValidatePrefills(IEnumerable<object> prefills)
        {
            // Null and empty are treated alike; Any() enumerates at most one item.
            if (prefills == null || !prefills.Any())
                throw new ValidationException(string.Empty, string.Empty, ValidationMessages.NoPreviousObservationsFound);
        }

        public void ValidatePreviousFieldReport(Sage.ALLAREL.dbo.PJF_FIELDREPORTS__FIELD_REPORT_VIEW previousFieldReport)
        {
            if (previousFieldReport == null)
                throw new ValidationException(string.Empty, string.Empty, ValidationMessages.PreviousFieldReportNotFound);
        }
    }
}
