/*
 * Checks whether the source and destination data of a workspace copy have changed since their hash
 * codes were taken, and saves copied reports into a tenant. ValidateWorkspaceConcurrency
 * recomputes hashes for connections, settings, tenant permissions, roles, reports and dashboards,
 * and throws a model error on the first mismatch. FillMissingHashcodes can fill empty baseline
 * hashes beforehand, which turns on checks that an empty value would otherwise skip. The
 * connection helpers reset and inspect the PhysicalChange and Checked flags on the connection,
 * category and source graph. CopyReportToTenant saves each copied report through SaveCopiedReport,
 * which retries with a new name after a name conflict.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Core;
using MelsaLor.Core.Utility;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.CopyManagement;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.HierachyComparer;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.SearchCriterias;
using MelsaLor.Framework.Utility;
using MelsaLor.Logic.Authorization;
using MelsaLor.Logic.Contracts;
using MelsaLor.Resource;
using MelsaLor.Utility;

namespace MelsaLor.Logic.CopyManagement
{
    public partial class CopyManagementLogic : BusinessLogicBase, ICopyManagementLogic
    {
        /// <summary>
        /// Zeroes PhysicalChange on every source, category and connection, then unchecks all of
        /// them; QuerySourceFields are not touched, so HasSourceDifferences can still report
        /// changes recorded at field level.
        /// </summary>
        private void ClearConnectionSources(List<Connection> connections)
        {
            connections.SelectMany(r => r.QuerySourceCategories).SelectMany(r => r.QuerySources).ToList().ForEach(r => r.PhysicalChange = 0); //Source
            connections.SelectMany(r => r.QuerySourceCategories).ToList().ForEach(r => r.PhysicalChange = 0); //Category
            connections.ForEach(r => r.PhysicalChange = 0); //Connection
            connections.SelectMany(r => r.QuerySourceCategories).SelectMany(r => r.QuerySources).Where(r => r.Checked).ToList().ForEach(r => r.Checked = false);
            connections.SelectMany(r => r.QuerySourceCategories).Where(r => r.Checked).ToList().ForEach(r => r.Checked = false);
            connections.Where(r => r.Checked).ToList().ForEach(r => r.Checked = false);
        }

        /// <summary>
        /// Marks only the top-level connections as checked; their categories and sources keep
        /// whatever Checked state they had.
        /// </summary>
        private void ApplyConnectionAction(List<Connection> connections)
        {
            connections.ForEach(r => r.Checked = true);
        }

        /// <summary>
        /// Looks for any PhysicalChange above zero, starting at field level and moving up through
        /// sources and categories to connections, and returns true at the first level that has one.
        /// Zero or negative values count as unchanged, and an empty list returns false.
        /// </summary>
        private bool HasSourceDifferences(List<Connection> connections)
        {
            var isModified = connections.SelectMany(r => r.QuerySourceCategories).SelectMany(r => r.QuerySources).SelectMany(r => r.QuerySourceFields).ToList().Any(s => s.PhysicalChange > 0);
            if (isModified)
            {
                return true;
            }

            isModified = connections.SelectMany(r => r.QuerySourceCategories).SelectMany(r => r.QuerySources).ToList().Any(s => s.PhysicalChange > 0);
            if (isModified)
            {
                return true;
            }

            isModified = connections.SelectMany(r => r.QuerySourceCategories).ToList().Any(s => s.PhysicalChange > 0);
            if (isModified)
            {
                return true;
            }

            isModified = connections.Any(s => s.PhysicalChange > 0);
            if (isModified)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Each key is an original name and each value is the object renamed under it; the dynamic
        /// cast needs every value to expose a settable Name at runtime, otherwise the binder
        /// throws.
        /// </summary>
        private void RestoreOriginalName(Dictionary<string, object> tempRenamedData)
        {
            tempRenamedData.Keys.ToList().ForEach(originalName => ((dynamic)tempRenamedData[originalName]).Name = originalName);
        }

        /// <summary>
        /// Requires system admin permission before any hash is computed. It never returns false:
        /// each mismatch throws through ThrowConcurrencyError, and true means every enabled check
        /// passed.
        /// </summary>
        public bool ValidateWorkspaceConcurrency(WorkspaceDetail workspace, string errorMessage = "")
        {
            AuthorizationService.RequireSystemAdminPermission();
            // A null SourceId gives Guid.Empty from GetValueOrDefault, so both null and Guid.Empty
            // mean a new workspace, and the settings, permission and role checks below are
            // skipped.
            var creatingWorkspace = workspace.SourceId.GetValueOrDefault().Equals(Guid.Empty);
            if (workspace.CopyDataModel || workspace.CopyReport || workspace.CopyDashboard)
            {
                if (workspace.SourceId.HasValue)
                {
                    var connectionName = string.Empty;
                    // Only the connection name from the out parameter is used; the returned
                    // connections are discarded. The true passed to ValidateConnectionsByHashCode,
                    // with an empty tenant id, marks this as the source side.
                    connectionLogic.GetConnectionDetails(workspace.SourceId.GetValueOrDefault().ToString(), out connectionName, true, true, true, true, true, true, true);
                    ValidateConnectionsByHashCode(connectionName, workspace.SourceHashCode, true, "", errorMessage);
                }

                foreach (var tenant in workspace.WorkspaceTenants)
                {
                    // Tenants without a destination hash code have no baseline, so their
                    // connections are not validated.
                    if (!string.IsNullOrEmpty(tenant.DestinationHashCode))
                    {
                        var connectionName = string.Empty;
                        connectionLogic.GetConnectionDetails(tenant.TenantId.GetValueOrDefault().ToString(), out connectionName, true, true, true, true, true, true, true);
                        ValidateConnectionsByHashCode(connectionName, tenant.DestinationHashCode, false, tenant.TenantId.ToString(), errorMessage);
                    }
                }
            }

            if (creatingWorkspace == false)
            {
                if (workspace.CopyAdvancedSettings)
                {
                    var hashCode = ComputeSettingsHash(workspace.SourceId);
                    // A null or empty stored settings hash skips the comparison, so a workspace
                    // with no baseline is never blocked here.
                    if (!string.IsNullOrEmpty(workspace.AllHashcodes[SettingType.GeneralSystemSetting.ToString()]))
                    {
                        if (!workspace.AllHashcodes[SettingType.GeneralSystemSetting.ToString()].Equals(hashCode))
                        {
                            ThrowConcurrencyError(errorMessage);
                        }
                    }
                }
            }

            if (creatingWorkspace == false && workspace.CopyTenantPermissions)
            {
                var hashcode = ComputeTenantPermissionHash(workspace.SourceId);
                if (!string.IsNullOrEmpty(workspace.AllHashcodes[SettingType.TenantCultureSetting.ToString()]))
                {
                    if (!workspace.AllHashcodes[SettingType.TenantCultureSetting.ToString()].Equals(hashcode))
                    {
                        ThrowConcurrencyError(errorMessage);
                    }
                }
            }

            if (creatingWorkspace == false && workspace.CopyRoles)
            {
                var roleHashcode = roleLogic.GetRoleHashcode(workspace.SourceId);
                // Unlike the settings checks, there is no empty-string skip here; the stored role
                // hash goes straight to IsNotNullAndEquals.
                if (!workspace.AllHashcodes[SettingType.Roles.ToString()].IsNotNullAndEquals(roleHashcode))
                {
                    ThrowConcurrencyError(errorMessage);
                }
            }

            if (creatingWorkspace == false && workspace.CopyRolePermission)
            {
                var rolePermissionHashcode = roleLogic.GetRolePermissionHashcode(workspace.SourceId);
                if (!workspace.AllHashcodes[SettingType.RolesPermissions.ToString()].IsNotNullAndEquals(rolePermissionHashcode))
                {
                    ThrowConcurrencyError(errorMessage);
                }
            }

            if (workspace.CopyReport)
            {
                // The report hash is computed only over objects of type Report; the dashboard
                // query below sets no Type.
                var reportObjects = reportLogic.GetReportsOrTemplates(new ReportDashboardSearchCriteria()
                {
                    TenantId = workspace.SourceId.EmptyToNull(),
                    IncludeHashcode = true,
                    Type = CategoryType.Report
                });
                var reportHashCode = reportLogic.GetHashCodeReport(reportObjects);

                // The report and dashboard checks read their stored hash only when the key exists,
                // whereas the checks above index AllHashcodes directly.
                if (workspace.AllHashcodes.ContainsKey("ReportHashCode"))
                {
                    if (!workspace.AllHashcodes["ReportHashCode"].IsNotNullAndEquals(reportHashCode))
                    {
                        ThrowConcurrencyError(errorMessage);
                    }
                }
            }

            if (workspace.CopyDashboard)
            {
                var dashboardObjects = dashboardLogic.GetDashboardsByCategory(new ReportDashboardSearchCriteria()
                {
                    TenantId = workspace.SourceId.EmptyToNull(),
                    IncludeHashcode = true
                });
                var dashboardHashCode = dashboardLogic.GetHashCodeDashboard(dashboardObjects);

                if (workspace.AllHashcodes.ContainsKey("DashboardHashCode"))
                {
                    if (!workspace.AllHashcodes["DashboardHashCode"].IsNotNullAndEquals(dashboardHashCode))
                    {
                        ThrowConcurrencyError(errorMessage);
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Adds one error for each mapping whose ErrorType is not None, keyed as mappings[i].
        /// Duplicate gives the duplicate message and any other non-None value gives the
        /// multiple-mapping message. It throws in every case, even when no error was added, so
        /// callers should call it only when they mean to abort.
        /// </summary>
        private void ThrowMappingErrors(List<WorkspaceMappingDetail> mappings)
        {
            var errors = new ModelErrors();
            for (var i = 0; i < mappings.Count; i++)
            {
                if (mappings[i].ErrorType != (int)WorkspaceMappingErrorType.None)
                {
                    errors.AddError($"mappings[{i}]",
                        mappings[i].ErrorType == (int)WorkspaceMappingErrorType.Duplicate
                            ? Messages.WorkspaceDuplicateMapping
                            : Messages.WorkspaceMultipleMapping,
                        ErrorType.InvalidModel);
                }
            }

            throw new TelteraModelException(errors);
        }

        /// <summary>
        /// Uses the caller's message when it is not empty and the generic concurrency message
        /// otherwise. The empty key ties the error to the whole model rather than to one field.
        /// </summary>
        private void ThrowConcurrencyError(string errorMessage = "")
        {
            var errors = new ModelErrors();
            errors.AddError(string.Empty,
                !string.IsNullOrEmpty(errorMessage)
                    ? errorMessage
                    : Messages.ConcurrencyUpdateOccur, ErrorType.InvalidModel);
            throw new TelteraModelException(errors);
        }

        /// <summary>
        /// Replaces only empty-string hashes with freshly computed ones; a null hash stays null.
        /// For example, "" becomes the current settings hash, so the later validation compares
        /// against it, while null keeps that check skipped.
        /// </summary>
        private void FillMissingHashcodes(WorkspaceDetail newData)
        {
            if (newData.CopyAdvancedSettings)
            {
                if (newData.AllHashcodes[SettingType.GeneralSystemSetting.ToString()] != null)
                {
                    if (string.IsNullOrEmpty(newData.AllHashcodes[SettingType.GeneralSystemSetting.ToString()]))
                    {
                        newData.AllHashcodes[SettingType.GeneralSystemSetting.ToString()] = ComputeSettingsHash(newData.SourceId);
                    }
                }
            }

            // The settings hash above is filled whatever SourceId holds, but the tenant permission
            // hash is filled only when SourceId is not empty.
            if (!newData.SourceId.GetValueOrDefault().Equals(Guid.Empty))
            {
                if (newData.CopyTenantPermissions)
                {
                    if (newData.AllHashcodes[SettingType.TenantCultureSetting.ToString()] != null)
                    {
                        if (string.IsNullOrEmpty(newData.AllHashcodes[SettingType.TenantCultureSetting.ToString()]))
                        {
                            newData.AllHashcodes[SettingType.TenantCultureSetting.ToString()] = ComputeTenantPermissionHash(newData.SourceId);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Assigns each property its own current value, which runs the setters again without
        /// changing what they refer to.
        /// </summary>
        private void ReassignWorkspaceCollections(WorkspaceDetail data)
        {
            data.CopiedRoles = data.CopiedRoles;
            data.CopiedRolePermission = data.CopiedRolePermission;
            data.SourceReports = data.SourceReports;
            data.SourceTemplates = data.SourceTemplates;
            data.SourceDashboards = data.SourceDashboards;
            data.AllHashcodes = data.AllHashcodes;
        }

        /// <summary>
        /// Copies an entry from the source schema when the key is missing from objectForAdjust or
        /// its State differs, comparing case-insensitively. For example, "Added" against "added" is
        /// kept, while "Added" against "Deleted" is replaced. Keys found only in objectForAdjust
        /// stay as they are.
        /// </summary>
        private void ProcessHierarchyDifferences(Dictionary<string, HierarchyCompareResult> objectForAdjust, Dictionary<string, HierarchyCompareResult> sourceCategorySchema)
        {
            foreach (var itemName in sourceCategorySchema.Keys.ToList().Where(x => !objectForAdjust.ContainsKey(x) || !objectForAdjust[x].State.Equals(sourceCategorySchema[x].State, StringComparison.InvariantCultureIgnoreCase)).ToList())
            {
                objectForAdjust[itemName] = sourceCategorySchema[itemName];
            }
        }

        /// <summary>
        /// Returns a Tuple of the source connections' hash code, the source connections and the
        /// destination connections, boxed as object, so callers must cast it back. The destination
        /// list is a clone taken before the resets, and all three lists end with their physical
        /// changes reset.
        /// </summary>
        private object GetLatestSourceConnection(Guid? sourceId, List<Connection> selectedSources, bool loadStoreProcSchema = false)
        {
            var sourceName = string.Empty;
            // loadStoreProcSchema decides only the third loading flag; the other flags are always
            // true.
            var sourceConnections = connectionLogic.GetConnectionDetails(sourceId.GetValueOrDefault().ToString(), out sourceName, true, true, loadStoreProcSchema, true, true, true, true);
            CopyConnectionGraph(selectedSources, sourceConnections);
            // The clone is taken after the selected graph is copied in but before cleaning, so
            // CleanConnections changes only the destination copy.
            var destinationConnections = ObjectCloner.Clone(sourceConnections);
            CleanConnections(destinationConnections);
            connectionLogic.ResetPhysicalChange(selectedSources);
            connectionLogic.ResetPhysicalChange(sourceConnections);
            connectionLogic.ResetPhysicalChange(destinationConnections);
            return new Tuple<string, List<Connection>, List<Connection>>(sourceName, sourceConnections, destinationConnections);
        }

        /// <summary>
        /// Null and empty count as the same category. Otherwise the names are compared ordinally,
        /// ignoring case.
        /// </summary>
        /// <summary>
        /// A report already in the target is replaced only when the workspace copies reports or a
        /// dashboard copy needs it.
        /// </summary>
        private bool ShouldCopyReport(WorkspaceDetail workspace, CategoryType categoryType, bool copyReportOfDashboard, Report existingReport)
        {
            return copyReportOfDashboard || workspace.CopyReport;
        }

        protected bool IsSameCategory(string src, string dest)
        {
            if (string.IsNullOrEmpty(src))
            {
                if (string.IsNullOrEmpty(dest))
                {
                    return true;
                }
            }

            if (!string.IsNullOrEmpty(src))
            {
                // Examples: "Sales" and "sales" match; null and "" match; "" and "Sales" do not.
                if (!string.IsNullOrEmpty(dest) && src.Equals(dest, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }

            return false;
        }

        private void CopyReportToTenant(Dictionary<Guid?, List<Report>> reportMapping, WorkspaceTenantDetail workspace, List<WorkspaceMappingDetail> categoryMappings, List<Connection> sourceBusinessSchema, List<Connection> destinationBusinessSchema, List<ReportDefinition> reportsHaveSubReportDestination, Dictionary<Guid, Guid> subReportMapping, Report sourceReport, Guid? currentCategoryDestinationId = null, Dictionary<Guid, Guid> reportMappingForUpdateQuerySource = null)
        {
            // Saves first so the new report's Id is known before any mapping is recorded.
            var savingResult = SaveCopiedReport(workspace, categoryMappings, sourceBusinessSchema, destinationBusinessSchema, sourceReport, currentCategoryDestinationId, reportMappingForUpdateQuerySource);
            AddToReportMappings(reportMapping, sourceReport, savingResult);
            if (subReportMapping != null)
            {
                // Dictionary.Add throws if the same source report is copied twice into the same
                // mapping.
                subReportMapping.Add(sourceReport.Id, savingResult.Report.Id);
            }

            // Reports that contain sub-reports are collected for the caller only when the caller
            // supplies a list.
            if (ReportUtility.HasSubReport(savingResult.Report))
            {
                if (reportsHaveSubReportDestination != null)
                {
                    reportsHaveSubReportDestination.Add(savingResult.Report);
                }
            }
        }

        private ReportSavingResult SaveCopiedReport(WorkspaceTenantDetail workspace, List<WorkspaceMappingDetail> categoryMappings, List<Connection> sourceBusinessSchema, List<Connection> destinationBusinessSchema, Report sourceReport, Guid? currentCategoryDestinationId = null, Dictionary<Guid, Guid> reportMappingForUpdateQuerySource = null)
        {
            var resultReport = new ReportSavingResult();
            // Reloads the full definition by Id instead of using the passed report, and takes
            // UsingFieldNames and Relationships from this copy after the copier runs.
            var originalSourceReport = reportLogic.GetReportDefinitionWithNewFormat(sourceReport.Id, ReportProperty.ReportDefinition);
            var reportUniqueNameCopier = new ReportUniqueNameCopier(originalSourceReport, workspace.TenantId.GetValueOrDefault(), categoryMappings, destinationBusinessSchema, Repository, extensibility);
            var reportDefinition = reportUniqueNameCopier.Copy(sourceBusinessSchema, currentCategoryDestinationId, true, reportMappingForUpdateQuerySource);
            reportLogic.ResetReportDefinitionId(reportDefinition);
            reportDefinition.UsingFieldNames = originalSourceReport.UsingFieldNames;
            reportDefinition.Relationships = originalSourceReport.Relationships;
            var saveCompleted = false;
            // Captured after ResetReportDefinitionId, so this is the reset Id. It is written back
            // before each retry, so every attempt inserts with that same Id whatever the failed
            // attempt left behind.
            var sourceReportId = reportDefinition.Id;
            // There is no retry limit: the loop ends only on a successful insert or when an error
            // other than a name conflict is rethrown.
            while (!saveCompleted)
            {
                try
                {
                    resultReport = reportLogic.InsertReportWithNewFormat(reportDefinition);
                    saveCompleted = true;
                }
                catch (TelteraModelException telteraModelException)
                {
                    var firstError = telteraModelException.Messages.FirstOrDefault();
                    if (firstError != null)
                    {
                        switch (firstError.Key)
                        {
                            // Only a name conflict as the first error is handled: the name is
                            // increased and the insert is tried again.
                            case "Name":
                                reportDefinition.Name = CopyManagementUtil.IncreaseObjectName(reportDefinition.Name);
                                break;
                            default:
                                // A bare throw rethrows the original exception and keeps its stack
                                // trace.
                                throw;
                        }
                    }
                    else
                    {
                        throw;
                    }

                    reportDefinition.Id = sourceReportId;
                }
            }

            // The empty ReportSavingResult created at the start is replaced on every path that
            // reaches here, since the loop exits only after a successful insert.
            return resultReport;
        }
    }
}
