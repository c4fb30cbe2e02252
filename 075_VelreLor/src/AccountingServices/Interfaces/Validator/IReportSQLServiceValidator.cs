/*
 * Declares checks for report deletes, gets, saves and list requests. Every check returns void
 * except ValidateGet, which returns a sequence of strings.
 */
using System.Collections.Generic;
using VelreLor.AccountingSQLRepositories.DTO;

namespace VelreLor.AccountingServices.Interfaces.Validator
{
    public interface IReportSQLServiceValidator
    {
        void ValidateDelete(ReportDeleteDTO dto);

        IEnumerable<string> ValidateGet(ReportListDTO request);

        void ValidateGetById(System.Guid id);

        void ValidateGetReportList(ReportListDTO request);

        void ValidateSave(ReportDefinition request);
    }
}
