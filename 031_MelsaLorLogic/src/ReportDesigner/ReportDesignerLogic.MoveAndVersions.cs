/*
 * Moves reports between categories, serves and deletes saved report versions, and refreshes the
 * parameter filters of reports built on stored procedures. Each public entry point first runs
 * authorization, either through its own handler list passed to AuthorizationService or through a
 * helper such as AuthorizeForMoveReport, and only then reads or writes through Repository.
 * GetReportVersion picks a draft, a history snapshot or the live report, customizes it, and
 * finishes by calling UpdateParamFilterForStoreProcedure. That method reloads data sources when
 * needed, works out the tenant ids in scope and then applies filter settings in a fixed order.
 * MoveReport validates, clears caches, stamps the change, stores the move and, for global reports,
 * re-syncs sharing permissions.
 */
namespace MelsaLor.Logic.ReportDesigner
{
    using Framework.Constants;
    using Framework.CustomConfiguration;
    using Framework.Models.Common;
    using Framework.Models.Contexts;
    using Framework.Models.DBStructure;
    using Framework.Models.Paging;
    using Framework.Models.Permissions;
    using Framework.Models.ReportDesigner;
    using Authorization;
    using Authorization.AuthorizeHandler;
    using Authorization.AuthorizeHandler.ReportAccess;
    using Authorization.AuthorizeHandler.ReportAccess.Handler;
    using Authorization.Filters;
    using Contracts;
    using CustomConfiguration;
    using Framework.Models;
    using Utility;
    using SystemRepository;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using Framework;
    using RDBMS;

    public partial class ReportDesignerLogic : BusinessLogicBase, IReportDesignerLogic
    {
        public bool MoveReport(ReportDefinition report)
        {
            // Only template moves need the report-type module check, and it runs before any lookup
            // or authorization.
            if (report.Type == CategoryType.ReportTemplate)
            {
                CheckReportTypeModule();
            }

            var userId = UserContext.Current?.CurrentUser?.Id;
            GetAccessRightById(report.Id);
            // Both origin categories go into one array so that a default tenant id is assigned to
            // each before authorization and validation read them.
            var originCategories = new Category[] { report.Category, report.SubCategory };
            AssignDefaultTenantId(originCategories);

            AuthorizeForMoveReport(report);

            // All category and name validation comes before the caches are cleared and the move is
            // stored.
            report.ValidateCategory();
            PrepareReportCategories(report);
            ValidateSavableCategories(report);
            ValidateReportName(report);
            InvalidateReportCache(report.Id);
            ClearReportCache(report);
            // The modification time is stored in UTC, and LoadReportHistory later shifts history
            // times by the user's offset.
            report.Modified = DateTime.UtcNow;
            report.ModifiedById = userId;
            report.ModifiedBy = UserContext.Current?.CurrentUser?.FullName;
            var result = Repository.MoveReportOrTemplateToOtherCategory(report);
            // Empty categories of the same report type are removed only after the move, because
            // the origin category may only just have become empty.
            Repository.DeleteEmptyReportCategory(report.Type);

            // For global reports, every UserPermission row of this report is re-pointed to the new
            // category and subcategory.
            if (report.IsGlobal)
            {
                var userPermission = Repository.SelectByField<UserPermission>(p => p.ReportId, report.Id).ToList();
                UpdateSharingCategoriesPermission(userPermission, report.CategoryId, report.SubCategoryId, report.Type, report.TenantId, report.IsGlobal);
            }

            return result;
        }

        /// <summary>
        /// Delegates with the reporting type fixed to ReportingType.Report, and templateTyle is
        /// passed through unchanged.
        /// </summary>
        public List<KeyValuePair<string, string>> GetEmailTemplates(TemplateType templateTyle)
        {
            return GetEmailTemplates(ReportingType.Report, templateTyle);
        }

        public Category GetSubReportCategory(Guid? parentId, string categoryName)
        {
            return Repository.GetSubCategory(parentId, categoryName);
        }

        public PagedResult<List<ReportHistory>> LoadReportHistory(ReportHistoryPagedRequest reportHistoryPagedRequest)
        {
            // Without a report id, an empty page comes back and neither authorization nor the
            // repository is touched.
            if (!reportHistoryPagedRequest.ReportId.HasValue)
            {
                return new PagedResult<List<ReportHistory>>() { Result = new List<ReportHistory>() };
            }

            // The request is checked by both the report access handler and the permission handler,
            // and the context requires the ViewReportHistory action.
            var validationHandlers = new List<IAuthorizationValidatorHandler<ReportHandlerContextBase>>
            {
                new ReportAccessAuthorizeHandler(),
                new ReportPermissionAccessAuthorizeHandler()
            };
            var context = new ReportHandlerContextBase(extensibility)
            {
                RequiredUserRolePermissions = new List<Expression<Func<Permission, bool>>>() { p => p.Reports.Actions.ViewReportHistory },
                ReportId = reportHistoryPagedRequest.ReportId.Value
            };
            AuthorizationService.Authorizes(validationHandlers, context);

            // The offset is read once and applied to every entry on the returned page.
            var timestampOffset = GetTimestampOffset(advancedSettingLogic);
            var result = Repository.LoadReportHistory(reportHistoryPagedRequest);
            result.Result.ForEach(e => HandleHistoryFields(e, timestampOffset));
            return result;
        }

        public ReportDefinition GetReportVersion(Guid? reportId, int version, Guid? masterReportId = null, bool inheritMasterReportFilter = false, Dictionary<string, string> overridingFilterValue = null, Dictionary<string, Guid> overridingFilterOperator = null)
        {
            // A null or empty id yields a blank definition without any authorization check.
            if (!reportId.HasValue || reportId.Value == Guid.Empty)
            {
                return new ReportDefinition();
            }

            AuthorizeForGetReportVersion(reportId.Value);

            var result = new ReportDefinition();
            var hasContentReportVersion = false;
            // Version 0 means the draft, and any other number loads a history snapshot.
            // hasContentReportVersion is set only when that snapshot is actually found.
            if (version == 0)
            {
                result = GetReportAsDraft(reportId.Value);
            }
            else
            {
                result = LoadReportHistoryDefinition(reportId.Value, version);
                if (result != null)
                {
                    hasContentReportVersion = true;
                }
            }

            // When no draft or snapshot exists, the live report is loaded instead.
            if (result == null)
            {
                result = Repository.GetReport(reportId.Value, GetTenantReportParams);
            }
            CustomizeReportDefinition(result, 0, -1, new List<FilterItem>(), masterReportId, inheritMasterReportFilter, overridingFilterValue, overridingFilterOperator);

            // In the case we need to inherit filter from master report -> need to clear filter for target table
            if (masterReportId.GetValueOrDefault().Equals(Guid.Empty).Equals(false) && inheritMasterReportFilter)
            {
                result.DynamicQuerySourceFields.ForEach(t => { t.DefaultValue = null; t.DefaultValueForLike = null; t.FilterOperator = null; });
            }

            CopyReportDefinitionFields(result);
            ReportPermissionFilter.ValidateAccessibleReport(result, Repository, extensibility, null);
            // A report served from a history snapshot is marked inactive, while drafts and the
            // live fallback keep their flag.
            if (hasContentReportVersion)
            {
                result.Active = false;
            }

            // The pre-execute hook may return a different definition object, so every later step
            // works on whatever it returns.
            if (AdHocConfig.OnPreExecute != null)
            {
                result = AdHocConfig.OnPreExecute(result);
            }

            if (result.ReportRelationship != null)
            {
                // Relationships lacking either their join or their foreign query source are
                // dropped.
                result.ReportRelationship = result.ReportRelationship.Where(r => r.JoinQuerySource != null && r.ForeignQuerySource != null).ToList();
            }

            // Parameter filters are refreshed after the hook, so overrides and tenant values win
            // over anything the hook set.
            UpdateParamFilterForStoreProcedure(result, result.IsGlobal, overridingFilterValue, overridingFilterOperator);
            ApplyThemeToReportParts(result);

            return result;
        }

        /// <summary>
        /// Authorize for get report version
        /// </summary>
        protected void AuthorizeForGetReportVersion(Guid reportId, ReportDefinition report = null)
        {
            var validationHandlers = new List<IAuthorizationValidatorHandler<ReportHandlerContextBase>>
            {
                new ReportAccessAuthorizeHandler(),
                new ReportPermissionAccessAuthorizeHandler()
            };
            // CanEditReport is passed as an optional permission, next to the report id and an
            // optional preloaded definition.
            var context = new ReportHandlerContextBase(extensibility)
            {
                ReportDefinition = report,
                ReportId = reportId,
                OptionalPermission = new List<Func<ReportDefinition, bool>>() { CanEditReport }
            };

            AuthorizationService.Authorizes(validationHandlers, context);
        }

        public void UpdateParamFilterForStoreProcedure(ReportDefinition report, bool isGlobalReport = false, Dictionary<string, string> overridingFilterValue = null, Dictionary<string, Guid> overridingFilterOperator = null, bool isSavingAction = false)
        {
            // All() is also true for an empty list, so a report with no data sources, or with none
            // carrying SqlParamFilters, gets its data sources reloaded from the repository.
            if (report.ReportDataSource.All(source => source.SqlParamFilters == null))
            {
                var tempReport = Repository.GetReport(report.Id, ReportProperty.ReportDataSource, GetTenantReportParams, null, ReportExtraProperty.None);
                report.ReportDataSource = tempReport.ReportDataSource;
            }

            // Only data sources with a QuerySourceId contribute to the query-source lookup.
            var dataSources = GetReportQuerySources(report.TenantId, report.ReportDataSource.Where(x => x.QuerySourceId.HasValue).Select(x => x.QuerySourceId.Value).ToList());
            var matchedTenantIds = new List<string>();
            // A user with no current tenant is matched to every active tenant, while a tenant user
            // is matched only to their own tenant id.
            if (UserContext.Current.CurrentTenant?.Id == null)
            {
                // Unassigned tenant (aka 'Tenant-less user'/'Tenant-independant user')
                var allTenants = Repository.GetAllTenants();
                matchedTenantIds = allTenants?.Where(x => x.Active).Select(x => x.TenantID).ToList();
            }
            else
            {
                matchedTenantIds.Add(UserContext.Current.CurrentTenant.TenantID);
            }

            // The order matters: filters first get their query source, then source-field settings
            // and tenant values, then operators, then value overrides, and context variables come
            // last.
            UpdateParameterizedFilterQuerySources(report, dataSources, matchedTenantIds, isGlobalReport);
            ApplyQuerySourceFieldSettings(report, dataSources, matchedTenantIds);
            ApplyFilterOperators(report, overridingFilterOperator);

            ApplyFilterValueOverrides(report, overridingFilterOperator, overridingFilterValue);

            // Context-variable filters are overridden with the flag true unless the call comes
            // from a save.
            OverrideContextVariableFilter(report, isSavingAction != true);
        }

        /// <summary>
        /// Points each parameter filter at the data source that holds its parameter field.
        /// </summary>
        private static void UpdateParameterizedFilterQuerySources(ReportDefinition report, List<ReportQuerySource> dataSources, List<string> matchedTenantIds, bool isGlobalReport)
        {
            // Only parameter filters are re-pointed, and each takes the first data source whose
            // fields contain its field id. A filter with no match keeps its current QuerySourceId.
            foreach (var filter in report.ReportFilter.FilterFields.Where(f => f.IsParameter))
            {
                var source = dataSources.FirstOrDefault(s => s.Fields != null && s.Fields.Any(f => f.Id == filter.QuerySourceFieldId));
                if (source != null)
                {
                    filter.QuerySourceId = source.Id;
                }
            }
        }

        /// <summary>
        /// Shows a history entry's creation and change times in the user's timestamp offset.
        /// </summary>
        private static void HandleHistoryFields(ReportHistory history, decimal timestampOffset)
        {
            // Both times shift by the offset in hours. For example, an offset of 5.5 turns a
            // Created value of 10:00 into 15:30, and null times stay null.
            history.Created = history.Created?.AddHours(Convert.ToDouble(timestampOffset));
            history.Modified = history.Modified?.AddHours(Convert.ToDouble(timestampOffset));
        }

        private void ApplyQuerySourceFieldSettings(ReportDefinition report, List<ReportQuerySource> dataSources, List<string> matchedTenantIds)
        {
            var querySourceFields = dataSources.SelectMany(x => x.Fields).ToList();
            // Every filter with a non-empty source field id is collected here, not only parameter
            // filters.
            var filterFieldIds = report.ReportFilter.FilterFields.Where(f => f.QuerySourceFieldId != Guid.Empty).Select(f => f.QuerySourceFieldId).ToList();
            var parameterFilterSourceFields = querySourceFields.Where(x => filterFieldIds.Contains(x.Id)).ToList();

            if (!parameterFilterSourceFields.Any())
            {
                return;
            }

            foreach (var parameterFilterSourceField in parameterFilterSourceFields)
            {
                // If several filters share a source field, only the first one found is updated.
                var filterField = report.ReportFilter.FilterFields.FirstOrDefault(x => x.QuerySourceFieldId == parameterFilterSourceField.Id);
                if (filterField != null)
                { 
                    filterField.SourceFieldVisible = parameterFilterSourceField.Visible;
                    filterField.SourceFieldFilterable = parameterFilterSourceField.Filterable;

                    // Fields flagged MatchedTenant get all matched tenant ids joined by the
                    // default connecting string, so tenants A and B become A, the separator, and
                    // B. Other filters keep their value, or get FilterGenerator.All when it is
                    // blank.
                    filterField.Value = parameterFilterSourceField.MatchedTenant
                        ? string.Join(Constant.DefaultConnectingString, matchedTenantIds)
                        : string.IsNullOrWhiteSpace(filterField.Value) ? FilterGenerator.All : filterField.Value;
                }
            }
        }

        private Guid FindRelationshipIdByName(ReportDefinition report, string dataSourceName)
        {
            // An empty name gives Guid.Empty, and otherwise the first relationship whose foreign
            // source name matches exactly supplies the id.
            if (string.IsNullOrEmpty(dataSourceName))
            {
                return Guid.Empty;
            }

            var dataSource = report.ReportRelationship.FirstOrDefault(x => x.ForeignQuerySourceName == dataSourceName);
            if (dataSource != null)
            {
                return dataSource.Id;
            }

            return Guid.Empty;
        }

        public bool DeleteReportVersion(Guid? reportId, int version)
        {
            // Only a null id returns false here, and an empty Guid still goes on to authorization.
            if (!reportId.HasValue)
            {
                return false;
            }

            AuthorizeForDeleteReportVersion(reportId.Value);

            // Version 0 deletes the report itself by its key and reports success.
            if (version == 0)
            {
                Repository.DeleteReport(new ReportKey { Key = reportId });
                return true;
            }

            // Looks up the history row that matches both the report id and the requested version
            // number.
            var report = Repository.SelectByFieldWithCondition<ReportHistory>(
                                        e => e.ReportId,
                                        reportId.Value,
                                        e => e.Version,
                                        new List<object> { version }).FirstOrDefault();

            // Returns false when no history row has that version, so nothing is deleted.
            if (report == null)
            {
                return false;
            }

            Repository.Delete(report);
            return true;
        }
    }
}
