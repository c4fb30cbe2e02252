/*
 * Declares the report operations: an access check and a fetch by Guid, a filtered list, a save
 * that hands back a ReportDefinition, a name-existence check and a delete driven by a DTO, grouped
 * into get, save and delete regions.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingSQLRepositories.DTO;
using Sage.GeneratedORM.Common;
using System;

namespace VelreLor.AccountingServices.Interfaces.Services
{
    public interface IReportSQLService
    {
        #region Get

        bool CanUserAccessReport(Guid id);

        ReportDefinition GetById(Guid id);

        Report_List.EnhancedList GetReportList(ReportListDTO dto);

        #endregion

        #region Save

        ReportDefinition Save(ReportDefinition dto);

        #endregion

        #region Delete

        bool IsNameExisting(string reportName);

        void Delete(ReportDeleteDTO dto);

        #endregion
    }
}
