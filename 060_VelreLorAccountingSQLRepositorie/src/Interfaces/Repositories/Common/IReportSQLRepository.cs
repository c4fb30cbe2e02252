using VelreLor.AccountingSQLRepositories.DTO;
using Sage.GeneratedORM.Common;
using System;

namespace VelreLor.AccountingSQLRepositories.Interfaces.Repositories.Common
{
    /// <summary>
    /// Saved-report operations; the existing member comments give each call's purpose, so callers
    /// should check CanUserAccessReport before loading by id for display.
    /// </summary>
    public interface IReportSQLRepository
    {
        /// <summary>
        /// For get the saved reports list
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        Report_List.EnhancedList GetReportList(ReportListDTO dto, string reportGroupName);

        /// <summary>
        /// Get a report by the ID
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        ReportDefinition GetReportById(Guid id);

        /// <summary>
        /// Creates or saves a report
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        ReportDefinition Save(ReportDefinition dto);

        /// <summary>
        /// Deletes the report by Id.
        /// </summary>
        /// <param name="reportId"></param>
        void Delete(Guid? reportId);

        /// <summary>
        /// Check if name is already existing
        /// </summary>
        /// <param name="reportName"></param>
        /// <returns></returns>
        bool IsNameExisting(string reportName);

        /// <summary>
        /// Check if report can be viewed
        /// </summary>
        /// <param name="reportId"></param>
        /// <returns></returns>
        bool CanUserAccessReport(Guid reportId);
    }
}
