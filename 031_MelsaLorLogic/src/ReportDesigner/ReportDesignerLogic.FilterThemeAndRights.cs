/*
 * Helpers for the report designer that do three jobs: gather the source field ids a report's
 * filters depend on and test filters against a query tree context; fill in theme names on report
 * parts from the system and tenant default settings; and check the current user's right to a
 * report. The filter helpers work on the ReportDefinition they are given, and
 * CollectFilterQuerySourceIds rewrites its QuerySourceFieldsId list. ApplyThemeToReportParts reads
 * both defaults once and then hands each part to CorrectColorThemeForReportPartDefinition. The
 * rights helpers compare the priority of the right returned by ReportPermissionFilter against a
 * fixed threshold right.
 */
using MelsaLor.Core.QueryEngine.QueryTreeBuilderActivities;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models.ReportDesigner;
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Logic.Authorization;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Framework.Models.Setting;
using MelsaLor.Framework.Models.Setting.ReportVersion;
using MelsaLor.Framework.Constants;
using MelsaLor.Logic.Contracts;
using MelsaLor.Logic.Setting;
using MelsaLor.Framework.Utility;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Logic.Authorization.Filters;
using CommonResources = MelsaLor.Resource.Messages;

namespace MelsaLor.Logic.ReportDesigner
{
    public partial class ReportDesignerLogic : BusinessLogicBase, IReportDesignerLogic
    {
        /// <summary>
        /// Replaces reportDefinition.QuerySourceFieldsId with the ids of the filter source fields,
        /// followed by the calculated field ids and the setting fields of calculated filters. When
        /// the report has no filters it returns at once and leaves any existing list untouched.
        /// </summary>
        private void CollectFilterQuerySourceIds(ReportDefinition reportDefinition)
        {
            var filterFields = reportDefinition.ReportFilter?.FilterFields ?? new List<ReportFilterField>();
            if (!filterFields.Any()) return;

            var reportFilterQuerySourceFieldId = GetReportFilterQuerySourceFieldsId(filterFields);
            // Only ids that the repository resolves to a field survive. An id with no stored field
            // is dropped here, so it is not in the result.
            var querySourceFieldsIdInFilterList = Repository.GetQuerySourceFieldByIds(reportFilterQuerySourceFieldId)
                .Where(f => f != null)
                .Select(f => f.Id)
                .ToList();

            reportDefinition.QuerySourceFieldsId = querySourceFieldsIdInFilterList;

            if (reportDefinition.CalculatedFields != null)
            {
                if (reportDefinition.CalculatedFields.Any())
                {
                    // These calculated field ids are appended without a duplicate check, unlike
                    // the setting field ids added below.
                    reportDefinition.QuerySourceFieldsId.AddRange(reportDefinition.CalculatedFields.Select(f => f.Id));
                }
            }

            //add field settings of calculated fields
            filterFields.ForEach(f =>
            {
                if (ReportCommon.IsReportCalculatedFilter(f))
                {
                    if (f.QuerySettingFields == null) return;
                    // Each setting field id is added only if it is not yet in the list. Two
                    // calculated filters that share a setting field therefore contribute one id.
                    f.QuerySettingFields.ForEach(field =>
                    {
                        var hasFoundQuerySettingField =
                            reportDefinition.QuerySourceFieldsId.Any(id => id == field.QuerySourceFieldId);
                        if (!hasFoundQuerySettingField)
                            reportDefinition.QuerySourceFieldsId.Add(field.QuerySourceFieldId);
                    });
                }
            });
        }

        /// <summary>
        /// True when the filter's source field id is a key in the context's field map, or when a
        /// calculated filter's id matches the Id of one of the map's values.
        /// </summary>
        private bool HasUnresolvedFilterField(ReportFilterField filter, QueryTreeBuilderContext context)
        {
            return context.AllQuerySourceFields.ContainsKey(filter.QuerySourceFieldId) || IsCalculatedFilterInContext(filter, context);
        }

        private bool IsCalculatedFilterInContext(ReportFilterField calculatedFilter, QueryTreeBuilderContext context)
        {
            if (ReportCommon.IsReportCalculatedFilter(calculatedFilter))
            {
                return context.AllQuerySourceFields.Values.Any(c => c.Id == calculatedFilter.QuerySourceFieldId);
            }

            return false;
        }

        /// <summary>
        /// A calculated filter counts as referenced only by filters that are not field comparisons.
        /// Any other filter counts as referenced by any filter whose own Id equals its
        /// QuerySourceFieldId.
        /// </summary>
        private bool IsCalculatedFilterReferenced(ReportFilterField filter, List<ReportFilterField> filters)
        {
            if (ReportCommon.IsReportCalculatedFilter(filter))
            {
                var noComparefilters = filters.Where(f => !ReportCommon.IsFieldComparisonOperator(f));
                return noComparefilters.Any(f => f.Id == filter.QuerySourceFieldId);
            }

            return filters.Any(f => f.Id == filter.QuerySourceFieldId);

        }

        /// <summary>
        /// Returns false when the report has no calculated fields. Otherwise it looks up the
        /// calculated field with the given id and checks whether a field with that Id is among the
        /// context's field values.
        /// </summary>
        private bool IsCalculatedFieldInContext(Guid filterQuerySettingFieldQuerySourceFieldId
                , ReportDefinition reportDefinition
                , QueryTreeBuilderContext context)
        {
            if (reportDefinition.CalculatedFields == null) return false;
            if (!reportDefinition.CalculatedFields.Any()) return false;

            var calculatedField = reportDefinition.CalculatedFields.FirstOrDefault(f => f.Id == filterQuerySettingFieldQuerySourceFieldId) ??
                                   new QuerySourceField();

            return context.AllQuerySourceFields.Values.Any(c => c.Id == calculatedField.Id);
        }

        /// <summary>
        /// The value is translated between the two definitions only when both filters use a field
        /// comparison operator. In every other combination the source value is copied unchanged.
        /// </summary>
        private void CopyFilterValue(ReportFilterField sourceReportFilter, ReportFilterField destinationReportFilter
                , ReportDefinition sourceReportDefinition, ReportDefinition destinationReportDefinition)
        {
            if (ReportCommon.IsFieldComparisonOperator(sourceReportFilter))
            {
                if (ReportCommon.IsFieldComparisonOperator(destinationReportFilter))
                {
                    destinationReportFilter.Value = ReportCommon.GetFilterValueForComparisonField(sourceReportFilter.Value
                        , destinationReportDefinition, sourceReportDefinition);
                    return;
                }
            }

            destinationReportFilter.Value = sourceReportFilter.Value;
        }

        /// <summary>
        /// Null entries are skipped, and a category that already has a tenant keeps it. A category
        /// without one gets the current tenant's id, or stays null when no tenant is set.
        /// </summary>
        private void AssignDefaultTenantId(params Category[] categories)
        {
            foreach (var category in categories)
            {
                if (category == null)
                {
                    continue;
                }

                category.TenantId = category.TenantId
                                    ?? (UserContext.Current.CurrentTenant ?? null)?.Id;
            }
        }

        /// <summary>
        /// Builds a predicate that keeps a filter when it has a value, counts rows, uses a
        /// table-field condition, or refers to no authorized field. Example: a filter with a null
        /// value on a String field that is in authorizedReportFields gives false.
        /// </summary>
        private Func<ReportFilterField, bool> CreateReportFieldFilter(
            List<ReportField> authorizedReportFields)
        {
            return filter =>
            {
                if (filter.Value != null)
                {
                    return true;
                }

                // compare values only supported by Text and Numeric
                if ((!string.IsNullOrWhiteSpace(filter.FunctionName)
                    && (filter.FunctionName.Equals("COUNT", StringComparison.OrdinalIgnoreCase)
                    || filter.FunctionName.Equals("COUNT_DISTINCT", StringComparison.OrdinalIgnoreCase)))
                    || ReportCommon.IsFilterConditionTableField(filter))
                    return true;

                // A filter with no field id matches no field.
                var reportField =
                    authorizedReportFields.FirstOrDefault(
                        f =>
                            filter.FieldId.HasValue && filter.FieldId.Value == f.FieldId);

                // A field id that matches no authorized field is kept and not rejected.
                if (reportField == null)
                {
                    return true;
                }

                // A filter with no value on a Text or Numeric field yields false. Every other data
                // type yields true.
                return reportField.DataFieldType != TelteraDataType.String
                    && reportField.DataFieldType != TelteraDataType.NumericType;
            };
        }

        /// <summary>
        /// Only parts that have content are visited. The system default is read with a null tenant
        /// and the tenant default with the current tenant id, and each is checked against the names
        /// of the loaded themes.
        /// </summary>
        private void ApplyThemeToReportParts(ReportDefinition report)
        {
            var reportsPart = report.ReportPart.Where(_ => _.ReportPartContent != null);
            var currentTenantId = UserContext.Current.CurrentTenant?.Id;
            var themes = ThemeManagement.Instance.Themes;

            var systemTheme = advancedSettingLogic.GetDefaultTheme(null, TelteraKey.DefaultTheme)?.Value;

            // Keep the system default theme only when it names a theme that is
            // loaded; otherwise use null, so parts never get a theme id that does not resolve.
            systemTheme = !themes.Any(_ => _.Name == systemTheme)
                ? null : systemTheme;

            var tenantTheme = advancedSettingLogic.GetDefaultTheme(currentTenantId, TelteraKey.DefaultTheme)?.Value;

            // The tenant default gets the same check as the system default: a name that matches no
            // loaded theme becomes null.
            tenantTheme = !themes.Any(_ => _.Name == tenantTheme)
                ? null : tenantTheme;

            foreach (var reportPart in reportsPart)
            {
                var reportPartProperties = reportPart.ReportPartContent.Properties;

                // Parts whose properties do not hold a theme are given one. Their IsDefaultTheme
                // flag is set to false.
                if (reportPartProperties.ContainsKey(Constant.ReportDesigner.CommonKey.YieldContentColumnDefinition))
                {
                    var theme = reportPartProperties[Constant.ReportDesigner.CommonKey.YieldContentColumnDefinition];
                    dynamic isDefaultTheme = reportPartProperties[Constant.ReportDesigner.CommonKey.IsDefaultTheme];

                    // Switch to a fallback theme when the part is marked as using the default
                    // theme, or when its stored theme matches no theme in the loaded
                    // list.
                    if (isDefaultTheme || !themes.Any(_ => _.Name == (string)theme))
                    {
                        CorrectColorThemeForReportPartDefinition(reportPart.ReportPartContent
                            , systemTheme, tenantTheme, report.IsGlobal, isDefaultTheme);
                    }
                }
                else
                {
                    CorrectColorThemeForReportPartDefinition(reportPart.ReportPartContent
                        , systemTheme, tenantTheme, report.IsGlobal, false);
                }
            }
        }

        /// <summary>
        /// A global report with no current tenant gets the system theme; with a tenant it gets the
        /// tenant theme, or the system theme when that is null. A non-global report gets the tenant
        /// theme, which may be null. Example: a global report, tenant theme null, system theme set:
        /// the system theme is stored.
        /// </summary>
        private void CorrectColorThemeForReportPartDefinition(ReportPartContent reportPartContent
                        , object systemTheme, object tenantTheme, bool isGlobal, bool isDefaultTheme)
        {
            var tenantId = UserContext.Current.CurrentTenant?.Id;

            if (isGlobal)
            {
                if (tenantId == null)
                    reportPartContent.UpdatePropertiesByKey(
                        Constant.ReportDesigner.CommonKey.YieldContentColumnDefinition, systemTheme);
                else
                    reportPartContent.UpdatePropertiesByKey(
                        Constant.ReportDesigner.CommonKey.YieldContentColumnDefinition, tenantTheme ?? systemTheme);
            }
            else
            {
                reportPartContent.UpdatePropertiesByKey(
                    Constant.ReportDesigner.CommonKey.YieldContentColumnDefinition, tenantTheme);
            }

            // The default-theme flag is written back in every case, so a part that had no theme
            // key now carries one.
            reportPartContent.UpdatePropertiesByKey(
                Constant.ReportDesigner.CommonKey.IsDefaultTheme, isDefaultTheme);
        }

        /// <summary>
        /// Throws Unauthorized when the permission filter removes the report. System admins return
        /// before any check, including the null check.
        /// </summary>
        private void EnsureReportAccess(ReportDefinition report)
        {
            if (AuthorizationService.IsSystemAdmin()) return;
            if (report == null)
            {
                throw new TelteraException(CommonResources.Unauthorized);
            }

            List<ReportDefinition> filteredReport;
            // Global and non-global reports are checked through different permission filters, each
            // given a one-item list.
            if (report.IsGlobal)
            {
                filteredReport = ReportPermissionFilter.FilterGlobalReports(
                    new List<ReportDefinition> { report }, Repository, extensibility, null);
            }
            else
            {
                filteredReport = ReportPermissionFilter.FilterReport(
                    new List<ReportDefinition> { report }, Repository, extensibility, null);
            }

            if (filteredReport == null || filteredReport.Count <= 0)
            {
                throw new TelteraException(CommonResources.Unauthorized);
            }
        }

        private ReportSetting GetReportSettings()
        {
            return Repository.GetReportSetting();
        }

        private bool CanEditReport(ReportDefinition report)
        {
            // Allowed only when the right's priority is strictly above ViewOnly, so a view-only
            // right gives false.
            return ReportAccessRight.Priority[ReportPermissionFilter.GetReportAccessRight(report, Repository, true)]
                           > ReportAccessRight.Priority[ReportAccessRight.ViewOnly];
        }

        private bool IsFullAccessReport(ReportDefinition report)
        {
            // Global reports return true without a permission lookup. Other reports need exactly
            // FullAccess.
            return !report.IsGlobal
                       ? ReportPermissionFilter.GetReportAccessRight(report, Repository, true) ==
                         ReportAccessRight.FullAccess
                       : true;
        }

        private ReportSetting LoadReportSettings()
        {
            return Repository.GetReportSetting();
        }

        private void AuthorizeReportDeletion(Guid reportId)
        {
            // Delegates the whole check to AuthorizeForDeleteReport.
            AuthorizeForDeleteReport(reportId);
        }

        private bool CanManageReport(ReportDefinition report)
        {
            // Global reports return true. Non-global reports need exactly FullAccess.
            return !report.IsGlobal
                       ? ReportPermissionFilter.GetReportAccessRight(report, Repository, true) ==
                         ReportAccessRight.FullAccess
                       : true;
        }

        private bool CanQuickEditReport(ReportDefinition report)
        {
            // The comparison is strict. A right whose priority equals QuickEdit gives false; only
            // a higher right gives true.
            return ReportAccessRight.Priority[ReportPermissionFilter.GetReportAccessRight(report, Repository, true)]
                           > ReportAccessRight.Priority[ReportAccessRight.QuickEdit];
        }

        private bool CanSaveAsReport(ReportDefinition report)
        {
            // Strictly greater than SaveAs, so holding exactly SaveAs gives false.
            return ReportAccessRight.Priority[ReportPermissionFilter.GetReportAccessRight(report, Repository, true)]
                           > ReportAccessRight.Priority[ReportAccessRight.SaveAs];
        }

        private bool CanModifyReport(ReportDefinition report)
        {
            // True for any right whose priority is above ViewOnly.
            return ReportAccessRight.Priority[ReportPermissionFilter.GetReportAccessRight(report, Repository, true)]
                           > ReportAccessRight.Priority[ReportAccessRight.ViewOnly];
        }

        private bool HasNonViewerRight(ReportDefinition report)
        {
            // True for any right whose priority is above ViewOnly.
            return ReportAccessRight.Priority[ReportPermissionFilter.GetReportAccessRight(report, Repository, true)]
                           > ReportAccessRight.Priority[ReportAccessRight.ViewOnly];
        }

        private List<ExportMarginTypeSetting> GetDefaultExportMargins()
        {
            return Repository.GetDefaultExportMarginSetting();
        }

        /// <summary>
        /// The source field ids of the filters; calculated filters, which have none, are left out.
        /// </summary>
        private List<Guid> GetReportFilterQuerySourceFieldsId(List<ReportFilterField> filterFields)
        {
            // Empty ids are also dropped and duplicates are merged, so two filters on one field
            // give a single id.
            return filterFields.Where(f => f.QuerySourceFieldId != Guid.Empty && !ReportCommon.IsReportCalculatedFilter(f))
                .Select(f => f.QuerySourceFieldId).Distinct().ToList();
        }
    }
}
