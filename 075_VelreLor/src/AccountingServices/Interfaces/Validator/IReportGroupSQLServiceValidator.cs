/*
 * Declares void checks, one for each report-group operation: save and delete DTOs, lookups by Guid
 * or by name, and list search criteria.
 */
using System;
using VelreLor.AccountingSQLRepositories.DTO;

namespace VelreLor.AccountingServices.Interfaces.Validator
{
    public interface IReportGroupSQLServiceValidator
    {
        void ValidateSave(ReportGroupSaveDTO request);

        void ValidateDelete(ReportGroupDeleteDTO request);

        void ValidateGetById(Guid id);

        void ValidateGetByName(string name);

        void ValidateGetList(ReportGroupSearchDTO dto);
    }
}
