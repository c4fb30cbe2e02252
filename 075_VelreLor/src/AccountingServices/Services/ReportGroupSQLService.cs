using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Unity;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingSQLRepositories.DTO;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories.Common;
using VelreLor.AccountingServices.Interfaces.Validator;
using Sage.GeneratedORM.Common;

namespace VelreLor.AccountingServices.Services
{
    /// <summary>
    /// Report group service for SQL
    /// </summary>
    public class ReportGroupSQLService : IReportGroupSQLService
    {
        private IReportGroupSQLRepository _repository;
        private IReportSQLRepository _reportRepository;
        private IReportGroupSQLServiceValidator _validator;

        /// <summary>
        /// Constructor
        /// </summary> 
        public ReportGroupSQLService(IUnityContainer container)
        {
            _repository = container.Resolve<IReportGroupSQLRepository>();
            _reportRepository = container.Resolve<IReportSQLRepository>();
            _validator = container.Resolve<IReportGroupSQLServiceValidator>();
        }

        /// <summary>
        /// Save report group
        /// </summary>
        public ReportGroupDefinition SaveGroup(ReportGroupSaveDTO dto)
        {
            // The save goes straight to the repository after validation, with no existence lookup
            // here.
            _validator.ValidateSave(dto);
            return _repository.Save(dto);

        }

        /// <summary>
        /// Delete report group
        /// </summary>
        public void DeleteReportGroup(ReportGroupDeleteDTO dto)
        {
            _validator.ValidateDelete(dto);
            // Runs only after validation succeeds.
            var existingReportGroup = _repository.GetReportGroup(dto.Id);
            _repository.DeleteReportGroup(existingReportGroup);
        }

        /// <summary>
        /// Get the list of report groups
        /// </summary>
        /// <param name="excludeUnassigned">Determines whether the Unassigned report group(containing the reports that are not assigned to any group)should be excluded or not</param>
        /// <returns>Returns a list of ReportGroupListDTO, contains the group and associated reports </returns>
        public IEnumerable<ReportGroupListDTO> GetList(bool excludeUnassigned)
        {
            // Each stored group becomes one entry with its report count; the Unassigned entry, if
            // any, is always added last.
            var reportGroupList = _repository.GetList();
            List<ReportGroupListDTO> response = new List<ReportGroupListDTO>();
            foreach (var reportGroup in reportGroupList)
            {
                var reportGroupListDTO = new ReportGroupListDTO
                {
                    ReportGroupId = reportGroup.ReportGroup._Id,
                    Name = reportGroup.ReportGroup.Name,
                    CountOfReports = reportGroup.Reports.Count()
                };
                response.Add(reportGroupListDTO);
            }
            if (excludeUnassigned == false)
            {
                // The Unassigned entry shares the empty Guid with GetGroupById, which uses that id
                // to rebuild the group from ungrouped reports.
                var reportList = _reportRepository.GetReportList(new ReportListDTO { ViewMode = "GROUPED", SortField = "Name" }, string.Empty).list;
                response.Add(new ReportGroupListDTO
                {
                    ReportGroupId = new Guid("00000000-0000-0000-0000-000000000000"),
                    Name = "Unassigned",
                    CountOfReports = reportList.Count
                });
            }
            return response;
        }

        /// <summary>
        /// Get the report group with reports
        /// </summary>
        /// <param name="id">Report group Id</param>
        public ReportGroupDefinition GetGroupById(Guid id)
        {
            // Checked before the validator, which would reject the empty Guid.
            if (id == Guid.Empty)
            {
                // In case of id being 000... we are trying to get the "Unassigned" group
                // Returns the Unassigned group(this group doesn't exist in ReportGroup table) along with any reports that are not in any group
                return new ReportGroupDefinition
                {
                    ReportGroup = new ReportGroup { Name = "Unassigned" },
                    Reports = _reportRepository.GetReportList(new ReportListDTO { ViewMode = "GROUPED", SortField = "Name" }, string.Empty).list
                };
            }
            _validator.ValidateGetById(id);
            return _repository.GetReportGroup(id);
        }

        /// <summary>
        /// Get a default list of report groups
        /// </summary>
        public ReportGroup.EnhancedList GetList(ReportGroupSearchDTO dto)
        {
            // Unlike the other GetList overload, this adds no Unassigned group.
            _validator.ValidateGetList(dto);
            return _repository.GetList(dto);
        }
    }
}
