/*
 * Declares the report group operations: saving, deleting and reading a group by id, and listing
 * groups either with a flag that excludes unassigned ones or by a search DTO.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingSQLRepositories.DTO;
using Sage.GeneratedORM.Common;

namespace VelreLor.AccountingServices.Interfaces.Services
{
    /// <summary>
    /// Report group service over the SQL report group repository.
    /// </summary>
    public interface IReportGroupSQLService
    {
        ReportGroupDefinition SaveGroup(ReportGroupSaveDTO dto);

        void DeleteReportGroup(ReportGroupDeleteDTO dto);

        IEnumerable<ReportGroupListDTO> GetList(bool excludeUnassigned);

        ReportGroupDefinition GetGroupById(Guid id);

        ReportGroup.EnhancedList GetList(ReportGroupSearchDTO dto);
    }
}
