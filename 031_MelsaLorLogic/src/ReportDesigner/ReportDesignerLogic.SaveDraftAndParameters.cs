/*
 * Saves report definitions either as a stored report or as a draft for one tenant and user, and
 * reorders their filter parameters on the way. ResolveReportForSaving prepares the incoming
 * definition and rebuilds its filter fields. It then assigns a key, or passes the definition to
 * SaveReportDefinition together with the existing draft or stored report for that key. SaveReport3
 * writes a report only after passing rights checks and validation. SaveReportDraft2 runs
 * section-specific validation before writing a draft. ReorderFilterFields numbers the parameters,
 * and FilterFieldsByQuerySources may reorder them by the field order of category query sources.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Core;
using MelsaLor.Core.Utility;
using MelsaLor.Framework;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Enums;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.HierachyComparer;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.Setting;
using MelsaLor.Logic.Authorization;
using MelsaLor.Logic.Contracts;
using MelsaLor.Utility;

namespace MelsaLor.Logic.ReportDesigner
{
    public partial class ReportDesignerLogic : BusinessLogicBase, IReportDesignerLogic
    {
        /// <summary>
        /// Returns the report without saving when rights are missing, and also when validation
        /// fails, so the return value alone does not show whether anything was written.
        /// </summary>
        private ReportDefinition SaveReport3(ReportDefinition report, ReportSection section, bool saveDataSourceOwner, bool saveLayout, bool saveSecurity = true, ReportDefinition reportInCache = null)
        {
            // A global report may be changed only by a user who is both a system admin and at
            // system level; failing either check returns the report as it came in.
            if (report.IsGlobal
                && (!AuthorizationService.IsSystemAdmin(null) || !AuthorizationService.IsSystemLevel()))
            {
                return report;
            }
            if (!report.IsGlobal)
            {
                Guid reportId = report.Id;
                // A non-global report is saved by its owner, or by anyone holding the
                // OverwriteExistingReport permission.
                if (!IsCurrentUserReportOwner(reportId, null)
                    && !(
                        AuthorizationService.HasPermission(
                                p => p.Reports.Actions.OverwriteExistingReport)
                    ))
                {
                    return report;
                }
            }

            // With no current user, ModifiedBy becomes an empty string and ModifiedById becomes
            // null. Both are set before validation, so a report that then fails validation still
            // comes back with them changed.
            var currentUser = UserContext.Current?.CurrentUser;
            report.ModifiedBy = currentUser != null ? currentUser.FullName : string.Empty;
            report.ModifiedById = currentUser == null ? default(Guid?) : currentUser.Id;

            // Runs before validation and before UsingFieldIds is computed, so both work on the
            // rebuilt fields.
            RebuildReportFields(report, saveLayout);

            // Both flags passed to ValidateReport evaluate to false. When validation fails,
            // nothing is written and the modified report is returned.
            if (ValidateReport(report, string.Empty != string.Empty, string.Empty != string.Empty))
            {
                var isRelationshipCycleFree = ValidateCycleRelationships(report.ReportRelationship);
                ApplyReportDefinitionPermissions(report);
                EnsureReportEntityIds(report);
                // ReportSection.Nothing passes this check as well as Schedule. A null or empty
                // schedule list is skipped.
                if (section == ReportSection.Nothing || section == ReportSection.Schedule)
                {
                    if (report.Schedules != null)
                    {
                        if (report.Schedules.Count > 0)
                        {
                            subscriptionLogic.RemoveAlertSubscriptionWhenNotHavingAlertModule(report.Schedules);
                            subscriptionLogic.AdjustReportSubscriptionInformation(report.Schedules, report);
                        }
                    }
                }
                // UsingFieldIds is refreshed right before the repository write, so the stored list
                // matches the fields of this save.
                report.UsingFieldIds = report.GetUsingFieldIds();
                // The report returned by the repository replaces the local one, so the sharing
                // update below and the return value both use it.
                report = Repository.UpdateReport(report, section, saveDataSourceOwner, saveSecurity, reportInCache);
                UpdateSharingCategoriesPermission(report.Accesses, report.CategoryId, report.SubCategoryId, report.Type, report.TenantId, report.IsGlobal);
            }
            return report;
        }

        #region Save to draft
        /// <summary>
        /// Writes a draft with no ownership check. When temporaryDraft is true, every validation is
        /// skipped, but schedule adjustment, margin validation and id assignment still run.
        /// </summary>
        private void SaveReportDraft2(ReportKey reportKey, ReportDefinition report, ReportSection section, bool saveDataSourceOwner, bool saveSecurity, bool temporaryDraft = false)
        {
            // A draft outside advanced mode is always stored with an empty relationship list.
            if (!report.AdvancedMode)
            {
                report.ReportRelationship = new List<Relationship>();
            }

            RebuildReportFields(report, saveSecurity);

            // Each of the following blocks runs for its own section or for ReportSection.Nothing,
            // which enables all of them. For example, saving FilterAndGrouping validates report
            // parts and filters but not relationships or access.
            if (section == ReportSection.Nothing || section == ReportSection.Parameter)
            {
                if (!temporaryDraft)
                {
                    ValidateRelationships(report, false);
                    var tmpHaveParam = ValidateSelectedDataSourceHasRelationship(report);
                }
            }

            if (section == ReportSection.Nothing || section == ReportSection.FilterAndGrouping)
            {
                if (!temporaryDraft)
                {
                    ValidateDistinctReportParts(report);
                    // Filters are validated against the fields gathered from every report part.
                    ValidateFilter(report, ReportUtility.GetAllReportPartFields(report));
                }
            }

            if (section == ReportSection.Nothing || section == ReportSection.Security)
            {
                if (!temporaryDraft)
                {
                    ValidateAccess(report);
                }
            }

            if (section == ReportSection.Nothing || section == ReportSection.Schedule)
            {
                if (report.Schedules != null)
                {
                    if (report.Schedules.Count > 0)
                    {
                        subscriptionLogic.RemoveAlertSubscriptionWhenNotHavingAlertModule(report.Schedules);
                        subscriptionLogic.AdjustReportSubscriptionInformation(report.Schedules, report);
                    }
                }
            }

            ValidateMarginSettings(report);
            EnsureReportEntityIds(report);

            // Tenant and user ids come from the current context and fall back to the default Guid
            // when either is missing.
            Repository.UpdateReportAsDraft(reportKey, report, UserContext.Current?.CurrentTenant?.Id ?? default(Guid), UserContext.Current?.CurrentUser?.Id ?? default(Guid), saveDataSourceOwner);
        }

        /// <summary>
        /// Returns the key actually used together with the report to carry on with. When an
        /// existing key is given, that report comes from SaveReportDefinition rather than being the
        /// instance passed in.
        /// </summary>
        private ReportSavingResult ResolveReportForSaving(ReportKey reportKey, ReportDefinition report, ReportSection section, bool saveDataSourceOwner, bool saveLayout = false,
            bool saveSecurity = false, bool temporaryDraft = false, bool overwriteWhenSaveReport = true, bool getContextVariableToApply = false)
        {
            // These preparation steps change the incoming report before any key handling.
            ValidateReportModules(report);
            PrepareReportCategories(report);
            EnsureReportRelationshipAlias(report);

            ReportDefinition reportSaved = report;

            // reportSaved still refers to the incoming report here, so merging and filter
            // rebuilding change the caller's object. BuildFilterFields must run first, because
            // ReorderFilterFields reads the list it leaves in ReportFilter.FilterFields.
            MergeDataSources(reportSaved);
            reportSaved.ReportFilter.FilterFields = BuildFilterFields(reportSaved);
            reportSaved.ReportFilter.FilterFields = ReorderFilterFields(reportSaved);

            // True when there is no key or the key has no value. In that case, or for a temporary
            // draft, a key is assigned and the incoming report is the one returned.
            var isReportKeyValueNullOrEmpty = (reportKey != null && !reportKey.Key.HasValue) || reportKey == null;

            if (isReportKeyValueNullOrEmpty || temporaryDraft)
            {
                reportKey = AssignReportKey(reportKey, report, saveDataSourceOwner, temporaryDraft);
            }
            else
            {
                // With an existing key, the report takes the key's tenant before any lookup.
                report.TenantId = reportKey.TenantId;
                var draftReport = GetReportAsDraft(reportKey.Key.Value);

                // When a draft exists for this key, it is combined with the incoming report, and
                // the temporary data stored under the key is then deleted for the current tenant
                // and user.
                if (draftReport != null)
                {
                    var reportKeyValue = reportKey.Key.Value;

                    draftReport = SaveReportDefinition(reportKey, draftReport, report, saveDataSourceOwner, saveLayout, saveSecurity, overwriteWhenSaveReport, section, null, getContextVariableToApply);
                    Repository.DeleteTemporaryData(reportKeyValue, UserContext.Current?.CurrentTenant?.Id ?? default(Guid), UserContext.Current?.CurrentUser?.Id ?? default(Guid));
                }
                else
                {
                    // With no draft, the stored report is loaded by the key value, and
                    // ObjectCloner.Clone of it is passed as an extra argument to
                    // SaveReportDefinition.
                    report.Id = reportKey.Key.Value;
                    draftReport = Repository.GetReport(report.Id, GetTenantReportParams, null);

                    var draftReportClone = ObjectCloner.Clone(draftReport);
                    draftReport = SaveReportDefinition(reportKey, draftReport, report, saveDataSourceOwner, saveLayout, saveSecurity, overwriteWhenSaveReport, section, draftReportClone, getContextVariableToApply);
                }

                reportSaved = draftReport;
            }

            // Runs on whichever report was chosen above, covering all sections; both boolean
            // arguments evaluate to false.
            UpdateReportEntities(reportSaved, ReportSection.Nothing, string.Empty != string.Empty);
            RefreshDashboardPartFilters(reportSaved);
            OverrideContextVariableFilter(reportSaved, string.Empty != string.Empty);

            return new ReportSavingResult()
            {
                ReportKey = reportKey,
                Report = reportSaved
            };
        }
        #endregion

        /// <summary>
        /// Non-deleted parameters come first, numbered from 0, and every other field is appended
        /// after them. For example, [P1, F1, P2 deleted, P3] gives P1=0, P3=1, then F1=2 and P2=3.
        /// </summary>
        private List<ReportFilterField> ReorderFilterFields(ReportDefinition reportSaved)
        {
            var paramaterList = new List<ReportFilterField>();
            var nextPos = 0;

            var enumerable = reportSaved.ReportFilter.FilterFields;
            foreach (var reportFilterField in enumerable)
            {
                if (reportFilterField.IsParameter)
                {
                    if (!reportFilterField.Deleted)
                    {
                        reportFilterField.Position = nextPos;
                        nextPos += 1;
                        paramaterList.Add(reportFilterField);
                    }
                }
            }

            // FilterFieldsByQuerySources may drop or renumber parameters. Non-deleted parameters
            // it drops are skipped by the loop below, so they are absent from the result.
            if (paramaterList.Any())
            {
                paramaterList = FilterFieldsByQuerySources(paramaterList, reportSaved);
            }

            foreach (var reportFilterField in enumerable)
            {
                if (reportFilterField.IsParameter)
                {
                    if (!reportFilterField.Deleted)
                    {
                        continue;
                    }
                }
                // Continues from the last entry's position, so parameters ending at 101 put the
                // next field at 102. With no parameters, fields get 0, 1, 2 and so on.
                reportFilterField.Position = ((paramaterList.Count > 0) ? (paramaterList[paramaterList.Count - 1].Position + 1) : 0);
                paramaterList.Add(reportFilterField);
            }

            return paramaterList;
        }

        /// <summary>
        /// Up to three parameters are returned unchanged. With more, only parameters matching a
        /// filterable parameter field of a category query source are kept, ordered by those fields.
        /// </summary>
        private List<ReportFilterField> FilterFieldsByQuerySources(List<ReportFilterField> paramaterList, ReportDefinition reportSaved)
        {
            var resultParameters = new List<ReportFilterField>();
            var categoryWithQuerySources = new List<QuerySource>();
            var reportDataSources = reportSaved.ReportDataSource.ToList();
            IEnumerable<QuerySourceField> queryFieldsList = new List<QuerySourceField>();
            Func<OtherSetting> getNewOtherSetting = () => new OtherSetting();
            // Settings for the report's tenant are read or created before the count check.
            // SortColumnNameValue later decides whether the repository's field order is kept.
            var setting = AppCache.Instance.GetOrAddOtherSettings(reportSaved.TenantId, getNewOtherSetting);

            if (paramaterList.Count <= 3)
            {
                return paramaterList;
            }
            // When no data source, or no category source below, exists, an empty list is returned,
            // which drops every parameter.
            if (reportDataSources == null
                || reportDataSources.Count == 0)
            {
                return resultParameters;
            }

            foreach (var reportDataSource in reportDataSources)
            {
                // QuerySourceId.Value throws InvalidOperationException for a data source without a
                // query source id.
                var source = Repository.GetQuerySourceById(reportDataSource.QuerySourceId.Value);

                if (source != null)
                {
                    // Only sources with a category id, a non-empty name and Type "Category" are
                    // used.
                    if (source.CategoryId != null)
                    {
                        if (!string.IsNullOrEmpty(source.Name))
                        {
                            if (source.Type.Equals("Category"))
                            {
                                categoryWithQuerySources.Add(source);
                            }
                        }
                    }
                }
            }

            if (categoryWithQuerySources.Count == 0)
            {
                return resultParameters;
            }

            foreach (var categoryWithQuerySource in categoryWithQuerySources)
            {
                // Fields are fetched one source at a time, so the combined order follows data
                // source order first and then field order within each source.
                var orderbyList = Repository.GetAndSortQuerySourceFieldByQuerySourceIds(new List<Guid>() { categoryWithQuerySource.Id }, setting);

                // When SortColumnNameValue is false, the repository order is replaced by alias
                // order.
                if (!setting.SortColumnNameValue)
                {
                    orderbyList = orderbyList.OrderBy(a => a.Alias).ToList();
                }

                queryFieldsList = queryFieldsList.Concat(orderbyList.Where(c => IsFilterableParameterField(c))).ToList();
            }

            // Kept parameters are numbered from 100. For example, with parameters A, B, C, D and
            // category fields ordered D, X, B, the result is D=100 and B=101, while A and C drop
            // out.
            var nextPos = 100;
            foreach (var queryField in queryFieldsList)
            {
                // Takes the first parameter whose SourceFieldName equals the field's Name. A
                // parameter matched by several query fields is added once per match and keeps the
                // last position.
                var removedFromParameterList = paramaterList.Where(reportFilterField => reportFilterField.SourceFieldName == queryField.Name).FirstOrDefault();

                if (removedFromParameterList != null)
                {
                    removedFromParameterList.Position = nextPos;
                    nextPos += 1;
                    resultParameters.Add(removedFromParameterList);
                }
            }

            return resultParameters;
        }

        /// <summary>
        /// Gives the query source the name, path and category of the first connection parameter
        /// category that lists its name. The same instance is changed and returned, and it is left
        /// as it was when no category matches.
        /// </summary>
        private QuerySource AssignQuerySourceConnection(QuerySource qsource, List<ReportConnectionParam> reportParams)
        {
            var tmpQSName = qsource.Name;
            var LOCAL_BASE_PATH_SEGMENT = "Local";
            var LOCAL_PATH_STRUCTURE = ".QuerySourceConnections[{0}].Categories[{1}].QuerySourceNames[{2}]";
            foreach (var rparam in reportParams)
            {
                var found = false;
                if (rparam != null)
                {
                    if (rparam.Categories != null)
                    {
                        if (rparam.Categories.Count != 0)
                        {
                            foreach (var category in rparam.Categories)
                            {
                                if (category != null
                                    && category.QuerySourceNames != null
                                    && category.QuerySourceNames.Count != 0
                                    && category.QuerySourceNames.Any(source => source.Equals(tmpQSName)))
                                {
                                    // IndexOf returns the first equal entry, so the path uses the
                                    // indices of first occurrences.
                                    var paramIndex = reportParams.IndexOf(rparam);
                                    var categoryIndex = rparam.Categories.IndexOf(category);
                                    qsource.ConnectionName = rparam.Name;
                                    // For example, parameter index 1, category index 0 and name
                                    // index 2 give
                                    // "Local.QuerySourceConnections[1].Categories[0].QuerySourceNames[2]".
                                    qsource.FullPath = LOCAL_BASE_PATH_SEGMENT + string.Format(LOCAL_PATH_STRUCTURE, paramIndex, categoryIndex, category.QuerySourceNames.IndexOf(tmpQSName));
                                    qsource.CategoryId = category.Id;
                                    found = true;
                                    break;
                                }
                            }
                            // found is set only by a match in the inner loop, so this break ends
                            // the search at the first matching connection parameter.
                            if (found)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            return qsource;
        }

        /// <summary>
        /// A field qualifies only if it is visible, not deleted, a parameter, filterable, and has a
        /// data type, and its Type is Parameter. A null field never qualifies.
        /// </summary>
        private bool IsFilterableParameterField(QuerySourceField queryField)
        {
            // Serves as the predicate selecting which category query fields can order parameters
            // in FilterFieldsByQuerySources.
            if (queryField != null)
            {
                if (queryField.Visible)
                {
                    if (!queryField.Deleted)
                    {
                        if (queryField.IsParameter)
                        {
                            if (queryField.Filterable)
                            {
                                if (!string.IsNullOrEmpty(queryField.TelteraDataType))
                                {
                                    return queryField.Type == (int)QuerySourceFieldType.Parameter;
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }
    }
}
