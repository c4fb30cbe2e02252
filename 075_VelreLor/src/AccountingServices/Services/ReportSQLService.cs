/*
 * Reads, saves and deletes report definitions through repositories resolved from the Unity
 * container when the service is built. GetById, GetReportList, Save and Delete call the validator
 * first, and its results are not checked, so only an exception from it stops the operation. The
 * access and name checks go straight to the repository. GetReportList also uses the report group
 * repository to turn a group id into the group name that the list query receives.
 */
using System;
using Microsoft.Practices.Unity;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingSQLRepositories.DTO;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories.Common;
using Sage.GeneratedORM.Common;

namespace VelreLor.AccountingServices.Services
{
    /// <summary>
    /// Report definition service for SQL
    /// </summary>
    public class ReportSQLService : IReportSQLService
    {
        private IReportSQLRepository _repository;
        private IReportGroupSQLRepository _reportGroupRepository;
        private IReportSQLServiceValidator _validator;

        /// <summary>
        /// Constructor
        /// </summary>
        public ReportSQLService(IUnityContainer container)
        {
            // All three dependencies are resolved once here and kept for the life of the service.
            // A missing registration fails at construction.
            _repository = container.Resolve<IReportSQLRepository>();
            _reportGroupRepository = container.Resolve<IReportGroupSQLRepository>();
            _validator = container.Resolve<IReportSQLServiceValidator>();
        }

        public bool CanUserAccessReport(Guid id)
        {
            return _repository.CanUserAccessReport(id);
        }

        public ReportDefinition GetById(Guid id)
        {
            _validator.ValidateGetById(id);
            return _repository.GetReportById(id);
        }

        /// <summary>
        /// Get the report list; in the grouped view, FilterGroupId names the group (the empty Guid is the
        /// Unassigned group, the reports in no group).
        /// </summary>
        public Report_List.EnhancedList GetReportList(ReportListDTO dto)
        {
            _validator.ValidateGetReportList(dto);
            // Guid.Empty skips the group lookup and passes an empty name. Any other id costs one
            // extra group read, done after validation, and only that group's Name is passed on.
            string reportGroupName = dto.FilterGroupId == Guid.Empty ? string.Empty : _reportGroupRepository.GetReportGroup(dto.FilterGroupId).ReportGroup.Name;
            return _repository.GetReportList(dto, reportGroupName);
        }

        public ReportDefinition Save(ReportDefinition dto)
        {
            _validator.ValidateSave(dto);
            return _repository.Save(dto);
        }

        public bool IsNameExisting(string reportName)
        {
            return _repository.IsNameExisting(reportName);
        }

        public void Delete(ReportDeleteDTO dto)
        {
            _validator.ValidateDelete(dto);
            // The repository deletes by dto.Id alone.
            _repository.Delete(dto.Id);
        }
    }
}
