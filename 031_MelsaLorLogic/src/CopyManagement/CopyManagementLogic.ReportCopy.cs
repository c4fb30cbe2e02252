/*
 * Copies the checked reports or templates of a source workspace into each of its tenants, and then
 * copies categories and sharing rights. Each tenant runs in its own transaction. For each category
 * type, the code flattens the tenant's existing categories and matches each selected source report
 * by category name and TemporaryId. A matched report is either deleted and copied again or left
 * alone; a report with no match is copied fresh. The dictionary listOldSubReportReferencesDefault
 * goes to every CopyReportToTenant call, and after the tenant loop its non-null keys are handed to
 * the access-right copy.
 */
using MelsaLor.Framework;
using MelsaLor.Framework.Enums;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.CopyManagement;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Logic;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using Newtonsoft.Json;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Utility;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.SearchCriterias;
using MelsaLor.Framework.Models.Setting;

using MelsaLor.Logic.Contracts;
using MelsaLor.CacheProvider;


namespace MelsaLor.Logic.CopyManagement
{
    public partial class CopyManagementLogic : BusinessLogicBase, ICopyManagementLogic
    {
        #region Report
        /// <summary>
        /// ignoreList maps a tenant id to the source report ids to skip for that tenant.
        /// oldReportpartIds is filled only when it is not null. listOfOverwriteReports only matters
        /// when copyReportOfDashboard is true, because outside dashboard mode every matched report
        /// is replaced anyway.
        /// </summary>
        public void CopyReport(WorkspaceDetail workspace,
           List<CategoryType> categoryTypes,
           List<Framework.Models.Connection> selectedSources,
            Dictionary<Guid, List<Guid>> ignoreList = null,
           bool copyReportOfDashboard = false,
            List<ReportDefinition> listOfReportHasSubReport = null,
            Dictionary<Guid, Guid> tenantCopiedReportMappings = null,
            Dictionary<Guid, Guid> oldReportpartIds = null,
            List<Guid> listOfOverwriteReports = null)
        {
            #region Validate information
            // Nothing is copied unless the workspace asks for report copying or the call is for
            // dashboard reports.
            if (!workspace.CopyReport && !copyReportOfDashboard) return;
            #endregion

            #region Prepare Data
            var performanceSetting = advancedSettingLogic.GetPerformanceSettings(null);

            // The result is cast to a tuple whose Item2 is used as the report connections; any
            // other runtime type makes the cast throw.
            var connection = GetLatestSourceConnection(workspace.SourceId, selectedSources);

            List<Framework.Models.Connection> connectionsReport = ((Tuple<string, List<Connection>, List<Connection>>)connection).Item2;

            // Mappings for all tenants are built once here and filtered per tenant inside the
            // loop.
            var connectionMappings = ReplaceTokenMapping(workspace);
            #endregion

            #region Prepare Data Tenant Inside Each Tenant
            Dictionary<Guid?, List<Report>> listOldSubReportReferencesDefault = new Dictionary<Guid?, List<Report>>();
            #endregion

            foreach (var tenantWorkspace in workspace.WorkspaceTenants)
            {
                // The timeout is QueryTimeoutValue seconds, or 60 when the settings or the value
                // are null. Completing the scope commits one tenant's enlisted work, so a failure
                // in a later tenant leaves earlier tenants copied.
                using (var scope = new TransactionScope(TransactionScopeOption.Required, TimeSpan.FromSeconds(performanceSetting?.QueryTimeoutValue ?? 60)))
                {
                    #region Prepare Data Inside Tenant

                    var connectionMapping = connectionMappings.Where(c => c.TenantId == tenantWorkspace.TenantId).ToList();

                    var token = string.Empty;

                    // The token output is not used in this method.
                    var tenantConnections = connectionLogic.GetConnectionDetails(tenantWorkspace.TenantId.GetValueOrDefault().ToString(), out token);

                    #endregion

                    foreach (var categoryType in categoryTypes)
                    {
                        // These are the tenant's current reports or templates of this type, with
                        // hashcodes, and they are what source reports are matched against.
                        var listCategoriesChecked = reportLogic.GetReportsOrTemplates(new ReportDashboardSearchCriteria
                        {
                            TenantId = tenantWorkspace.TenantId,
                            IncludeHashcode = true,
                            Type = categoryType
                        });
                        var flatternListCategories = FlattenListCategory(listCategoriesChecked);

                        List<Guid> listOfDashboardPartReportIds = new List<Guid>();

                        // The dictionary is created only if null, so the same instance serves
                        // every later tenant and category type.
                        ignoreList = ignoreList ?? new Dictionary<Guid, List<Guid>>();

                        List<object> flatternSourceObjects;
                        if (copyReportOfDashboard)
                        {
                            // In dashboard mode the source objects come from the source tenant,
                            // with an empty SourceId turned into null, and only default-checked
                            // entries are requested.
                            var listDashboardReportsChecked = reportLogic.GetReportsOrTemplates(new ReportDashboardSearchCriteria
                            {
                                TenantId = workspace.SourceId.EmptyToNull(),
                                IncludeHashcode = true,
                                Type = categoryType,
                                DefaultChecked = true
                            });
                            flatternSourceObjects = FlattenListCategory(listDashboardReportsChecked);

                            // Gathers distinct, non-empty part ids from every part of every source
                            // dashboard. Below these are compared with report Id, and any report
                            // found there is processed even when it is not checked.
                            listOfDashboardPartReportIds = workspace.SourceDashboards.SelectMany(c => c.SubCategories.Where(s => s.Dashboards != null).SelectMany(d => d.Dashboards)).Where(dashboard => dashboard.DashboardParts != null).SelectMany(dashboard => dashboard.DashboardParts).Select(part => part.ReportPartId.GetValueOrDefault()).Where(p => p != Guid.Empty).Distinct().ToList();
                        }
                        else
                        {
                            // Outside dashboard mode the workspace's own selected reports or
                            // templates are the source.
                            flatternSourceObjects = FlattenListCategory(categoryType == CategoryType.Report ? workspace.SourceReports : workspace.SourceTemplates);
                        }

                        foreach (var sourceObject in flatternSourceObjects)
                        {
                            // Read through dynamic, so each flattened object must expose a Reports
                            // member of type List<Report>, or the runtime binder throws.
                            List<Report> sourceReports = ((dynamic)sourceObject).Reports;

                            if (sourceReports != null && sourceReports.Any())
                            {
                                foreach (var targetReport in sourceReports.Where(report => report.Checked || listOfDashboardPartReportIds.Contains(report.Id)))
                                {
                                    // The ignore check applies only to entries keyed by this
                                    // tenant's id.
                                    var isIgnored = ignoreList.Any(ignore => ignore.Key == tenantWorkspace.TenantId && ignore.Value != null && ignore.Value.Contains(targetReport.Id));

                                    if (!isIgnored)
                                    {
                                        // The target category is found by name; with duplicate
                                        // names the first one wins.
                                        var object_ = flatternListCategories.FirstOrDefault(c => ((dynamic)c).Name == ((dynamic)sourceObject).Name);

                                        List<Report> currentListOfReports = object_ != null ? ((dynamic)object_).Reports ?? new List<Report>() : new List<Report>();
                                        // A null match means the report does not exist in this
                                        // tenant yet and gets a fresh copy below.
                                        var checkedReport = currentListOfReports.FirstOrDefault(r => r.TemporaryId == targetReport.TemporaryId);

                                        if (listOfDashboardPartReportIds.Contains(targetReport.Id))
                                        {
                                            // The source report is searched in first-level
                                            // subcategories, then in second-level ones, then in
                                            // the first subcategory of the root category with an
                                            // empty Id. A hit is marked Checked in the workspace's
                                            // source tree.
                                            var sourceCheckedReport = workspace.SourceReports?.SelectMany(c => c.SubCategories).FirstOrDefault(s => s.Reports?.Any(r => r.Id == targetReport.Id) == true)?.Reports?.FirstOrDefault(r => r.Id == targetReport.Id);

                                            if (sourceCheckedReport == null)
                                            {
                                                sourceCheckedReport = workspace.SourceReports?.SelectMany(c => c.SubCategories).Where(s => s.SubCategories != null).SelectMany(s => s.SubCategories).FirstOrDefault(s => s.Reports?.Any(r => r.Id == targetReport.Id) == true)?.Reports?.FirstOrDefault(r => r.Id == targetReport.Id);

                                                if (sourceCheckedReport == null)
                                                {
                                                    sourceCheckedReport = workspace.SourceReports?.FirstOrDefault(c => c.Id == Guid.Empty)?.SubCategories.FirstOrDefault()?.Reports?.FirstOrDefault(r => r.Id == targetReport.Id);
                                                }
                                            }

                                            if (sourceCheckedReport != null)
                                            {
                                                sourceCheckedReport.Checked = true;
                                            }
                                        }

                                        if (checkedReport != null)
                                        {
                                            // ShouldCopyReport decides whether the existing tenant
                                            // report is replaced at all.
                                            if (ShouldCopyReport(workspace, categoryType, copyReportOfDashboard, checkedReport))
                                            {
                                                // && binds before ||, so this reads as (listed for
                                                // overwrite) or (not dashboard mode). For example,
                                                // in dashboard mode an unlisted match is kept, while
                                                // outside it every match passing ShouldCopyReport is
                                                // replaced.
                                                if (listOfOverwriteReports != null && listOfOverwriteReports.Contains(checkedReport.Id) || !copyReportOfDashboard)
                                                {
                                                    if (oldReportpartIds != null)
                                                    {
                                                        // The definition is read here, before the report is
                                                        // deleted below, so its parts are still available
                                                        // for the mapping.
                                                        var reportDefinition = reportLogic.GetReportDefinition(checkedReport.Id);
                                                        foreach (var reportPart in reportDefinition.ReportPart)
                                                        {
                                                            // A source part id met again replaces the earlier
                                                            // entry, so the mapping holds this tenant's part id.
                                                            // A part with a null SourceId throws.
                                                            oldReportpartIds[reportPart.SourceId.Value] = reportPart.Id;
                                                        }
                                                    }

                                                    // The old report and its temporary data for its
                                                    // tenant and the current user are removed before the
                                                    // copy is made. The copy is then given the deleted
                                                    // report's id and the part mapping.
                                                    reportLogic.DeleteReport(new ReportKey { Key = checkedReport.Id });
                                                    Repository.DeleteTemporaryData(checkedReport.Id, checkedReport.TenantId.GetValueOrDefault(), UserContext.Current.CurrentUser.Id);
                                                    CopyReportToTenant(listOldSubReportReferencesDefault, tenantWorkspace, connectionMapping, connectionsReport, tenantConnections, listOfReportHasSubReport,
                                                        tenantCopiedReportMappings, targetReport, checkedReport.Id, oldReportpartIds);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // New reports get no previous id and no part mapping.
                                            CopyReportToTenant(listOldSubReportReferencesDefault, tenantWorkspace, connectionMapping, connectionsReport, tenantConnections, listOfReportHasSubReport,
                                                tenantCopiedReportMappings, targetReport, null, null);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Without this call the tenant's transaction is rolled back when the scope is
                    // disposed.
                    scope.Complete();
                }

            }

            // After every tenant is done, categories and report access rights are copied once per
            // category type. The search criteria here carry no TenantId.
            foreach (var categoryType in categoryTypes)
            {
                // Copy category
                CopyCategorySubCategory(workspace, categoryType, () => reportLogic.GetReportsOrTemplates(new ReportDashboardSearchCriteria
                {
                    IncludeHashcode = true,
                    Type = categoryType
                }));

                // copy report Share
                CopyReportAccessRight<Report>(workspace, listOldSubReportReferencesDefault,
                    () => listOldSubReportReferencesDefault.Keys.Where(k => k.HasValue).Select(k => k.Value).ToList(),
                    (rootCategory) => rootCategory.Id,
                    (rootCategory) => rootCategory.TenantId);
            }
        }
        #endregion
    }
}
