/*
 * Validates prefill-from-previous requests for one observation type. It checks the request DTO
 * with an object of that type, the prefill rows found and the view of the previous field report.
 */
using System.Collections.Generic;
using VelreLor.AccountingCore.DTO;
using Sage.PersistentStorage.Interfaces;

namespace VelreLor.AccountingServices.Interfaces.Validator
{
    /// <summary>
    /// Because TSUDA is contravariant, a validator for a base IPOCOCommon type can stand in where
    /// one for a derived type is expected.
    /// </summary>
    public interface IPJFRObservationPrefillSQLServiceValidator<in TSUDA> where TSUDA : IPOCOCommon
    {
        void ValidateGetListPreFillPrevious(PJFRObservationListDTO dto, TSUDA sudaObject);

        void ValidatePrefills(IEnumerable<object> prefills);

        void ValidatePreviousFieldReport(
            Sage.ALLAREL.dbo.PJF_FIELDREPORTS__FIELD_REPORT_VIEW previousFieldReport);
    }
}
