/*
 * Validates report group requests before the report group SQL service runs them, throwing
 * ValidationException on the first failed rule. It throws ConcurrencyException when a delete
 * carries a stale row version. Get-list checks only the request's own fields. Save, delete,
 * get-by-id and get-by-name resolve repositories from the injected Unity container on each call
 * and check stored data: that the name is unique, that referenced reports exist, and that the
 * group is still present.
 */
using Microsoft.Practices.Unity;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingServices.Properties;
using VelreLor.AccountingSQLRepositories.DTO;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories.Common;
using System;
using System.Collections;
using System.Globalization;

namespace VelreLor.AccountingServices.Validator
{
    /// <summary>
    /// Service validator for ReportGroupSQLService
    /// </summary>
    public class ReportGroupSQLServiceValidator : IReportGroupSQLServiceValidator
    {
        /// <summary>
        /// Repositories are resolved from this container when validation runs rather than at
        /// construction, and each call resolves its own instances.
        /// </summary>
        private readonly IUnityContainer _container;

        /// <summary>
        /// Service validator for ReportGroupSQLService
        /// </summary>
        /// <param name="container"></param>
        public ReportGroupSQLServiceValidator(IUnityContainer container)
        {
            _container = container;
        }

        /// <summary>
        /// Validate the request of the Get List
        /// </summary>
        /// <param name="dto"></param>
        public void ValidateGetList(ReportGroupSearchDTO dto)
        {
            // Zero Skip or Take is allowed, negatives fail, and only Ascending or Descending pass;
            // the first failing rule wins.
            if (dto == null)
            {
                throw new ValidationException(string.Empty, string.Empty, string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, nameof(ReportGroupSearchDTO)));
            }
            if (dto.Skip < 0)
            {
                throw new ValidationException(string.Empty, string.Empty, string.Format(CultureInfo.CurrentCulture, ValidationMessages.Invalid, "Skip"));
            }
            if (dto.Take < 0)
            {
                throw new ValidationException(string.Empty, string.Empty, string.Format(CultureInfo.CurrentCulture, ValidationMessages.Invalid, "Take"));
            }
            if (dto.SortDirection != SortDirection.Ascending && dto.SortDirection != SortDirection.Descending)
            {
                throw new ValidationException(string.Empty, string.Empty, string.Format(CultureInfo.CurrentCulture, ValidationMessages.Invalid, "Sort Direction"));
            }
        }

        /// <summary>
        /// Validate the request of the Save
        /// </summary>
        /// <param name="request"></param>
        public void ValidateSave(ReportGroupSaveDTO request)
        {
            // Both repositories are resolved before the null check, so a resolution failure
            // surfaces even for a null request.
            var reportGroupRepository = _container.Resolve<IReportGroupSQLRepository>();
            var reportRepository = _container.Resolve<IReportSQLRepository>();
            if (request == null)
            {
                throw new ValidationException(string.Empty, string.Empty, string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "ReportGroupSaveDTO"));
            }
            // IsNullOrWhiteSpace also rejects a name made only of spaces.
            if (string.IsNullOrWhiteSpace(request.Name))
            {
                throw new ValidationException(string.Empty, string.Empty, string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "Name"));
            }
            if (request.Name.Length > 50)
            {
                throw new ValidationException(string.Empty, string.Empty, string.Format(CultureInfo.CurrentCulture, ValidationMessages.ReportGroupNameShouldNotExceed50Characters));
            }
            // The name "Unassigned" is reserved in any casing, so "UNASSIGNED" or "unassigned" is
            // also rejected.
            if (string.Compare(request.Name, "Unassigned", StringComparison.OrdinalIgnoreCase) == 0)
            {
                throw new ValidationException(string.Empty, string.Empty, string.Format(CultureInfo.CurrentCulture, ValidationMessages.ReportGroupNameUnassignedInvalid));
            }
            // A group found with the same name is a conflict only when it is a different group;
            // saving a group under its current name passes because its _Id equals request.Id.
            var existingReportGroup = reportGroupRepository.GetReportGroupByName(request.Name);
            if (existingReportGroup != null && existingReportGroup._Id != request.Id)
            {
                throw new ValidationException(string.Empty, string.Empty, string.Format(CultureInfo.CurrentCulture, ValidationMessages.ReportGroupNameAlreadyExist));
            }
            // A null ReportIds list skips this check; otherwise each id costs one repository
            // lookup, and the first unknown id stops validation.
            if (request.ReportIds != null)
            {
                foreach (Guid reportId in request.ReportIds)
                {
                    if (reportRepository.GetReportById(reportId) == null)
                    {
                        throw new ValidationException(string.Empty, string.Empty, string.Format(CultureInfo.CurrentCulture, ValidationMessages.InvalidReport));
                    }
                }
            }
        }

        /// <summary>
        /// Validate the request of the Delete
        /// </summary>
        /// <param name="request"></param>
        public void ValidateDelete(ReportGroupDeleteDTO request)
        {
            if (request == null)
            {
                throw new ValidationException(string.Empty, string.Empty, string.Format(CultureInfo.InvariantCulture, ValidationMessages.NullInvalid, nameof(ReportGroupDeleteDTO)));
            }
            // An empty Id is reported as not existing, without querying the repository.
            if (request.Id == Guid.Empty)
            {
                string errorMessage1 = string.Format(CultureInfo.CurrentCulture, ValidationMessages.DoesNotExist, "Id");
                // Joining a one-element array yields that single message unchanged.
                throw new ValidationException(String.Join("\r\n", new[] { errorMessage1 }));
            }
            // RowVersion is required because it is compared with the stored row below.
            if (request.RowVersion == null)
            {
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, nameof(request.RowVersion)));
            }

            IReportGroupSQLRepository reportGroupRepository = _container.Resolve<IReportGroupSQLRepository>();
            ReportGroupDefinition reportGroupDefinition = reportGroupRepository.GetReportGroup(request.Id);
            // A group removed in the meantime is reported here as a validation error, and this is
            // checked before the row version.
            if (reportGroupDefinition.ReportGroup == null)
            {
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture, "This report group has already been deleted or cannot be found."));
            }

            // Row versions are compared by content; any difference means the group changed after
            // the caller read it, so the delete is refused.
            if (!StructuralComparisons.StructuralEqualityComparer.Equals(request.RowVersion, reportGroupDefinition.ReportGroup._RowVersion))
            {
                throw new ConcurrencyException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.ConcurrencyGeneric, nameof(ReportGroupDefinition.ReportGroup)));
            }
        }

        /// <summary>
        /// Validate the request of the Get By Id
        /// </summary>
        /// <param name="id"></param>
        public void ValidateGetById(Guid id)
        {
            IReportGroupSQLRepository reportGroupRepository = _container.Resolve<IReportGroupSQLRepository>();

            ReportGroupDefinition reportGroupDefinition = reportGroupRepository.GetReportGroup(id);
            // The null-conditional covers both a missing definition and a definition without a
            // group.
            if (reportGroupDefinition?.ReportGroup == null)
            {
                throw new ValidationException(string.Empty, string.Empty, string.Format(CultureInfo.InvariantCulture, ValidationMessages.DoesNotExist, nameof(ReportGroupDefinition.ReportGroup)));
            }
        }

        /// <summary>
        /// Validate the request of the Get By Name
        /// </summary>
        /// <param name="name"></param>
        public void ValidateGetByName(string name)
        {
            var reportGroupRepository = _container.Resolve<IReportGroupSQLRepository>();

            // The name goes to the repository as given, with no null or length check here.
            var reportGroup = reportGroupRepository.GetReportGroupByName(name);
            if (reportGroup == null)
            {
                throw new ValidationException(string.Empty, string.Empty, string.Format(CultureInfo.InvariantCulture, ValidationMessages.DoesNotExist, nameof(ReportGroupDefinition.ReportGroup)));
            }
        }
    }
}
