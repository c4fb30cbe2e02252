/*
 * Two report filters decide which report definitions a user may see, each wrapping an inner
 * IDataPermissionFilter through the shared decorator base. Each subclass first gets the inner
 * filter's result through base.MarkAccessible and then sets Inaccessible on reports by its own
 * rule, and its Filter removes the reports flagged that way. DataModelAccessFilter compares the
 * field ids a report uses against the field ids the user's roles allow. DataModelVisibilityFilter
 * handles global reports for a real tenant, resolves their data-model categories and checks them
 * against field records cached per tenant and user in AppCache.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Security.Cryptography;
using MelsaLor.Logic.Contracts;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models;
using MelsaLor.SystemRepository;
using MelsaLor.Utility;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Core;
using MelsaLor.Core.Factories;
using MelsaLor.Logic.Authorization.FilteringHandler.DataPermission;
using MelsaLor.Framework.Utility;
using Teltera.Synergy.SystemRepository;

namespace MelsaLor.Logic.Authorization.Filters
{
    /// <summary>
    /// Flags a report as inaccessible when any field id it uses is outside the set allowed by the
    /// user's roles.
    /// </summary>
    public class DataModelAccessFilter : DataPermissionFilterDecorator
    {
        private readonly IExtensibilityFactory _extensibility;
        private readonly bool _useCache;

        public DataModelAccessFilter(IExtensibilityFactory extensibility,
            ISystemRepository repository, IDataPermissionFilter filter): base(repository, filter) {
            _useCache = true;
            _extensibility = extensibility;
        }

        /// <summary>
        /// Same as the shorter constructor, except that the caller sets the cache flag instead of
        /// taking the default of true.
        /// </summary>
        public DataModelAccessFilter(IExtensibilityFactory extensibility,
            ISystemRepository repository, IDataPermissionFilter filter, bool useCache)
            : base(repository, filter)
        {
            _useCache = true;
            _extensibility = extensibility; 
            _useCache = useCache;
        }

        public override List<ReportDefinition> Filter(List<ReportDefinition> reports, UserContext userContext = null)
        {
            var accessibles = MarkAccessible(reports, userContext);
            accessibles.RemoveAll(r => r.Inaccessible);
            return accessibles;
        }

        /// <summary>
        /// The inner filter's result is marked, but parameter info is loaded for matching reports
        /// from the input list. A report with no field ids and an empty UsingFields uses no fields,
        /// so All over the empty list yields true and it stays accessible.
        /// </summary>
        public override List<ReportDefinition> MarkAccessible(List<ReportDefinition> reports, UserContext userContext = null)
        {
            userContext = userContext ?? UserContext.Current;
            var tenantId = userContext.CurrentTenant?.Id;
            var userId = userContext.CurrentUser?.Id;

            var result = base.MarkAccessible(reports, userContext);
            var accessibleFieldIds = PermissionUtil.GetAccessibleFieldIds(userContext?.Roles);

            var availableReports = reports
            .Where(r => r.UsingFieldIds == null || !r.UsingFieldIds.Any())
            .Where(g => string.IsNullOrEmpty(g.UsingFields) && string.IsNullOrEmpty(g.Params))
            .ToList();

            ReportDefinitionUniqueNameToIdAdaptor.LoadReportParamFullInfo(availableReports, repository);
            // Data source categories are cached per tenant, and the repository is queried only
            // when the cache has no entry for the tenant.
            var sources = AppCache.Instance.GetOrAddDataSourceCategories(tenantId, () =>
            {
                return repository.GetReportDataSourceCategories(tenantId);
            });


            var fields = sources.SelectMany(g => g.QuerySource.SelectMany(t => t.Fields.Select(f => new { f.Id, f.FullName }))).ToLookup(f => f.FullName, f => f.Id);


            result.ForEach(report =>
            {
                // A non-empty UsingFieldIds takes precedence, and otherwise UsingFields is read as
                // comma-separated Guids. For example, "a,b" gives two ids, and if b is not among
                // the role's field ids the report becomes Inaccessible; a segment that is not a
                // Guid makes Guid.Parse throw.
                var usedFieldIds = report.UsingFieldIds != null && report.UsingFieldIds.Any()?
                    report.UsingFieldIds:
                    string.IsNullOrEmpty(report.UsingFields) ? new List<Guid>() :
                    report.UsingFields.Split(',').Select(Guid.Parse).ToList();
                var accessible = usedFieldIds.All(f => accessibleFieldIds.Contains(f));
                report.Inaccessible = !accessible;
            });

            return result;
        }

    }

    /// <summary>
    /// Checks global reports against the fields reachable through the tenant's data-model
    /// categories.
    /// </summary>
    public class DataModelVisibilityFilter : DataPermissionFilterDecorator
    {
        private readonly IExtensibilityFactory _extensibility;
        public DataModelVisibilityFilter(
            ISystemRepository repository, IDataPermissionFilter filter, IExtensibilityFactory extensibility)
            : base(repository, filter)
        {
            _extensibility = extensibility;
        }
        public override List<ReportDefinition> Filter(List<ReportDefinition> reports, UserContext userContext = null)
        {
            var result = MarkAccessible(reports, userContext);
            result.RemoveAll(r => r.Inaccessible);
            return result;
        }

        public override List<ReportDefinition> MarkAccessible(List<ReportDefinition> reports, UserContext userContext = null)
        {
            userContext = userContext ?? UserContext.Current;

            var result = base.MarkAccessible(reports, userContext);

            var tenantId = userContext.CurrentTenant?.Id;

            // With no tenant, or an empty tenant id, the inner result is returned unmarked.
            if (tenantId == null || tenantId.Equals(Guid.Empty))
                return result;

            var availableReports = result.Where(r => r.IsGlobal)
            .Where(g => !string.IsNullOrEmpty(g.UsingFieldNames) && string.IsNullOrEmpty(g.Params))
            .ToList();

            Dictionary<Guid, List<ReportConnectionParam>> connParams;
            try
            {
                // Any failure while resolving tenant parameters is swallowed, which leaves no
                // categories. GetAccessibleFieldNames then returns nothing, so every selected
                // global report is flagged inaccessible.
                connParams = new DataModelMapper().GetTenantReportParam(availableReports, tenantId.Value, _extensibility);
            }
            catch
            {
                connParams = new Dictionary<Guid, List<ReportConnectionParam>>();
            }

            var categoryIds = connParams
                .SelectMany(g => g.Value
                .SelectMany(t => t.Categories)
                .Select(u => u.Id)).Distinct()
                .ToList();

            var accessibleFields = GetAccessibleFieldNames(categoryIds, userContext);
            
            // Only the first entry of UsingFieldIds is compared, so a selected report needs at
            // least one id there. The report stays visible only when an accessible field record
            // carries that id.
            availableReports.ForEach(g => { g.Inaccessible = !accessibleFields.Where(t => t.IsAccessible).Any(r => r.FieldId == g.UsingFieldIds[0]); });
            return result;
        }

        /// <summary>
        /// Reads this tenant and user's field records from AppCache and loads only the categories
        /// missing from the cache. When anything was loaded, the merged list is written back before
        /// the records are narrowed to the requested categories.
        /// </summary>
        public List<AccessibleQuerySourceField> GetAccessibleFieldNames(List<Guid> categoryIds, UserContext userContext)
        {
            var missedValues = new Func<List<Guid>, List<AccessibleQuerySourceField>>(ids => repository.GetFieldUniqueNamesByCategoryIds(ids));
            var tenantId = userContext.CurrentTenant?.Id;
            var userId = userContext.CurrentUser?.Id;
            var isUpdated = false;
            var result = AppCache.Instance.GetGlobalAccessibleFields(tenantId,userId);
            // On a cache miss, every requested category is loaded, even when the list is empty.
            if (result == null)
            {
                result = missedValues.Invoke(categoryIds);
                isUpdated = true;
            }
            else
            {
                var missedIds = new List<Guid>();
                // For example, if the cache holds fields for category A and A and B are requested,
                // only B is fetched and appended.
                foreach (var catId in categoryIds)
                {
                    if (!result.Any(g => g.CategoryId == catId))
                        missedIds.Add(catId);

                }
                
                if(missedIds.Any())
                {
                    var missedRecord = missedValues.Invoke(missedIds);
                    result.AddRange(missedRecord);
                    isUpdated = true;
                }
            }

            if (isUpdated)
            {
                AppCache.Instance.UpdateGlobalAccessibleFields(tenantId, userId, result);
            }
           
            // A record is returned when at least one of its required categories was requested, so
            // with an empty request the result is empty.
            return result.Where(g => g.RequiredCategories.Intersect(categoryIds).Any()).ToList();
        }

        /// <summary>
        /// A null field counts as not accessible, and otherwise the field's Visible flag decides.
        /// </summary>
        private bool IsFieldAccessible(ReportDefinition report, AccessibleQuerySourceField field)
        {
            if (field == null)
                return false;
            return field.Visible;
        }
    }

    /// <summary>
    /// Holds the inner filter and the repository that subclasses query.
    /// </summary>
    public abstract class DataPermissionFilterDecorator : IDataPermissionFilter
    {
        private IDataPermissionFilter _filter;
        protected ISystemRepository repository;
        public DataPermissionFilterDecorator(ISystemRepository repository, IDataPermissionFilter filter)
        {
            _filter = filter;
            this.repository = repository;
        }

        public virtual List<ReportDefinition> Filter(List<ReportDefinition> reports, UserContext userContext = null)
        {
            return _filter.Filter(reports, userContext);
        }

        /// <summary>
        /// Calls the inner filter's Filter, so subclasses calling base.MarkAccessible get the inner
        /// filter's filtered list rather than a marked copy of the input.
        /// </summary>
        public virtual List<ReportDefinition> MarkAccessible(List<ReportDefinition> reports, UserContext userContext = null)
        {
            return _filter.Filter(reports, userContext);
        }
    }
}
