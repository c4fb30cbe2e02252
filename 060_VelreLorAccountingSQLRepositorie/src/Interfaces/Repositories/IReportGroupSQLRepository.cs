using VelreLor.AccountingSQLRepositories.DTO;
using Sage.GeneratedORM.Common;
using System;
using System.Collections.Generic;

namespace VelreLor.AccountingSQLRepositories.Interfaces.Repositories
{
    /// <summary>
    /// ReportGroupSQLRepository
    /// </summary>
    public interface IReportGroupSQLRepository
    {
        /// <summary>
        /// Saves a ReportGroup. 
        /// </summary>
        /// <param name="dto">The report group dto.</param>
        /// <returns>A ReportGroupigSave object</returns>
        ReportGroupDefinition Save(ReportGroupSaveDTO dto);

        /// <summary>
        /// Returns a Report Group.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns></returns>
        ReportGroupDefinition GetReportGroup(Guid id);

        /// <summary>
        /// Gets the report group by name.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <returns>Report Group</returns>
        ReportGroup GetReportGroupByName(string name);

        /// <summary>
        /// Deletes a report group.
        /// </summary>
        /// <param name="reportGroupItem">The report group item.</param>
        void DeleteReportGroup(ReportGroupDefinition reportGroupItem);

        /// <summary>
        /// Gets the List of report groups.
        /// </summary>
        /// <returns>List of ReportGroup</returns>
        IEnumerable<ReportGroupDefinition> GetList();

        /// <summary>
        /// Gets the list of reports paged.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <returns>List of report groups</returns>
        ReportGroup.EnhancedList GetList(ReportGroupSearchDTO dto);
    }
}
