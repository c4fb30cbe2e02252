using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingServices.Interfaces.Services.PJ.BusinessProcess;
using VelreLor.AccountingServices.Interfaces.Validator;
using Sage.PersistentStorage.Interfaces;

namespace VelreLor.AccountingServices.Services.PJ.BusinessProcess
{
    /// <summary>
    /// Reads an observation's rows from the field report before the given one, for the observation SQL services' prefill.
    /// </summary>
    internal static class PJFRObservationPrefill
    {
        /// <summary>
        /// Validates the request, finds the previous report, reads its rows with the caller's paging and sort, and
        /// checks that there are rows to copy.
        /// </summary>
        public static PJFRObservationPrefillListDTO<TList> GetListPreFillPrevious<TSUDA, TList>(PJFRObservationListDTO dto, TSUDA sudaObject,
            IPJFRObservationPrefillSQLServiceValidator<TSUDA> validator, IPJFieldReportSQLService fieldReportSQLService,
            Func<PJFRObservationListDTO, TList> read, Func<TList, IEnumerable<object>> rows) where TSUDA : IPOCOCommon
        {
            validator.ValidateGetListPreFillPrevious(dto, sudaObject);

            var previousFieldReport = fieldReportSQLService.GetPreviousFieldReport(dto.FRID);
            validator.ValidatePreviousFieldReport(previousFieldReport);

            var prefillList = read(new PJFRObservationListDTO
            {
                FRID = (double)previousFieldReport.Field_Report_Index.Value,
                Skip = dto.Skip,
                Take = dto.Take,
                SortDirection = dto.SortDirection,
                SortField = dto.SortField
            });
            validator.ValidatePrefills(rows(prefillList));

            return new PJFRObservationPrefillListDTO<TList>
            {
                FRID = (double)previousFieldReport.Field_Report_Index.Value,
                PrefillList = prefillList
            };
        }
    }
}
