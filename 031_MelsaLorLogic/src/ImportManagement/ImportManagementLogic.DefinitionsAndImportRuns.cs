/*
 * Collects deduplicated facts about a set of report definitions and drives the import queue. The
 * facts are databases, query sources, custom views, calculated fields and merged access rights.
 * BuildImportsFromWorkspace turns a workspace's reports and dashboards into Pending Import records
 * and inserts them. RunImports then keeps asking the repository for the next still-Pending record
 * among those ids, marks it InProgress, imports the stored file through the report or dashboard
 * importer, and writes the destination id and final status. Both importers share one
 * ImportContext, so subreport links can be rewired in one pass after every import has run.
 */
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Framework.Models.ImportManagement;
using MelsaLor.Framework.Models.ImportManagement.OverrideValidation;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Utility;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Models;
using System;
using Teltera.Synergy.StorageProvider;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Logic.CopyManagement;
using MelsaLor.Framework.Models.Comparer;
using MelsaLor.Logic.Contracts;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.Dashboard;
using MelsaLor.Framework.Models.Setting.ReportVersion;
using MelsaLor.Core;
using MelsaLor.SystemRepository;

namespace MelsaLor.Logic.ImportManagement
{
    public partial class ImportManagementLogic : BusinessLogicBase, IImportManagementLogic
    {
        /// <summary>
        /// Convert model's info to definition information
        /// </summary>
        /// <param name="reportDefinitions"></param>
        /// <returns></returns>
        private DefinitionInformation BuildDefinitionInformation(List<ReportDefinition> reportDefinitions)
        {
            // Null or empty input yields an empty result object, so this method never returns
            // null.
            var result = new DefinitionInformation();
            if (reportDefinitions == null || reportDefinitions.Count == 0)
            {
                return result;
            }

            // Every definition merges into the same result, so repeats across reports collapse.
            // For example, two reports both connected to database "Sales" give a single Databases
            // entry.
            foreach (var item in reportDefinitions)
            {
                AddConnections(result, item.Connections);
                AddAccessRights(result, item.Accesses);
            }

            return result;
        }

        private void AddConnections(DefinitionInformation result, List<Connection> originalConnections)
        {
            // A null connection list is treated as empty, so the loop simply does nothing.
            var connections = originalConnections ?? new List<Connection>();

            foreach (var conn in connections)
            {
                // Retrieve unique databases
                if (!result.Databases.Any(item => item == conn.DatabaseName))
                {
                    result.Databases.Add(conn.DatabaseName);
                }

                // In NHibernate, null list and a empty list is different
                conn.QuerySourceCategories = conn.QuerySourceCategories ?? new List<QuerySourceCategory>();

                foreach (var table in conn.QuerySourceCategories)
                {
                    // In NHibernate, null list and a empty list is different
                    table.QuerySources = table.QuerySources ?? new List<QuerySource>();

                    foreach (var query in table.QuerySources)
                    {
                        // Builds the key as database.category.source, e.g. "Sales", "dbo" and
                        // "Orders" give "Sales.dbo.Orders". IsCustomQuerySource decides whether
                        // the key goes to CustomViews or QuerySources, never both.
                        var uniqueInfo = string.Format("{0}.{1}.{2}", conn.DatabaseName, table.Name, query.Name);

                        if (query.IsCustomQuerySource)
                        {
                            // Retrieve unique custom views
                            if (!result.CustomViews.Any(item => item == uniqueInfo))
                            {
                                result.CustomViews.Add(uniqueInfo);
                            }
                        }
                        else
                        {
                            // Retrieve unique query sources
                            if (!result.QuerySources.Any(item => item == uniqueInfo))
                            {
                                result.QuerySources.Add(uniqueInfo);
                            }
                        }

                        // Retrieve calculated fields
                        var calculatedFields = query.QuerySourceFields?
                            .Where(f => f.IsCalculated || !string.IsNullOrEmpty(f.Expression)).ToList() ?? new List<QuerySourceField>();
                        // A field counts as calculated when it is flagged IsCalculated or has a
                        // non-empty Expression. Null QuerySourceFields gives no fields. Keys
                        // extend the source key, e.g. "Sales.dbo.Orders.Total".
                        foreach (var field in calculatedFields)
                        {
                            var uniqueFieldInfo = string.Format("{0}.{1}", uniqueInfo, field.Name);

                            // Deduplication is a linear Any scan over the list built so far, so
                            // the order of first appearance is kept.
                            if (!result.CalculatedFields.Any(item => item == uniqueFieldInfo))
                            {
                                result.CalculatedFields.Add(uniqueFieldInfo);
                            }
                        }
                    }
                }
            }
        }

        private void AddAccessRights(DefinitionInformation result, List<UserPermission> originalAccesses)
        {
            // Null accesses are treated as empty. Only the local parameter is reassigned, not the
            // caller's property.
            originalAccesses = originalAccesses ?? new List<UserPermission>();
            //  Get users and roles
            var users = originalAccesses.Where(item => item.AssignedType == AssignedType.User).ToList();
            // Permissions whose AssignedType is neither User nor Role are ignored.
            var roles = originalAccesses.Where(item => item.AssignedType == AssignedType.Role).ToList();

            // Users are handled before roles so that a role sharing an AccessRightId with a user
            // entry merges into it. A user entry starts with an empty AccessorNames list; the
            // user's own accessor names are not copied.
            foreach (var user in users)
            {
                // Retrieve unique users
                var existedRight = result.AccessRights.Any(item => item.AccessRightId == user.AccessRightId);

                if (!existedRight)
                {
                    result.AccessRights.Add(new UserPermission
                    {
                        AssignedType = user.AssignedType,
                        AccessRightId = user.AccessRightId,
                        AccessorNames = new List<string>()
                    });
                }
            }

            foreach (var role in roles)
            {
                // Retrieve unique roles and merge accessor information
                var existedRight = result.AccessRights.FirstOrDefault(item => item.AccessRightId == role.AccessRightId);

                // In case user already used this role
                if (existedRight != null)
                {
                    // This is the existing entry's own list, so AddRange changes it in place
                    // before it is replaced by a distinct, sorted copy. For example, existing
                    // ["b"] plus role ["a","b"] gives ["a","b"].
                    var accessors = existedRight.AccessorNames;
                    accessors.AddRange(role.AccessorNames);
                    existedRight.AccessorNames = accessors.Distinct().OrderBy(item => item).ToList();
                }
                // In case role is not used by user
                else
                {
                    // The new entry points at the same AccessorNames list instance as the input
                    // role. A later role with the same id therefore appends to that list.
                    result.AccessRights.Add(new UserPermission
                    {
                        AssignedType = role.AssignedType,
                        AccessRightId = role.AccessRightId,
                        AccessorNames = role.AccessorNames
                    });
                }
            }
        }

        /// <summary>
        /// Only records from the given ids that are still Pending come back from the repository.
        /// Ordering by position in the list restores the queue order: with [A,B,C] and A already
        /// processed, B is returned. An empty result returns null, which ends the RunImports loop.
        /// </summary>
        private Import GetNextPendingImport(List<Guid> executedGuidList)
        {
            var importRecords = Repository.GetImportDetails(executedGuidList, new List<int> { (int)ImportStatus.Pending });
            return importRecords.OrderBy(item => executedGuidList.IndexOf(item.Id)).FirstOrDefault();
        }

        private void RunImports(List<Import> importList, ImportWorkspace workspace)
        {
            // Do not change this list once called Orderby, it will new object instance.
            var importGuidList = importList.Select(item => item.Id).ToList();

            // One context, tied to the workspace tenant, is shared by the report importer and the
            // dashboard importer. Across the whole run it collects ReportKeeper,
            // DestinationReportKeeper, ReportsHaveSubReport and IdMappings.
            var context  = new ImportContext() { TenantId = workspace.TenantId };
            Import importRecord = null;
            var reportImporter = this.ReportImporter;
            reportImporter.Context = context;

            var dashboardImporter = new DashboardImporter(Repository, this.dashboardLogic, reportImporter, context);
            Import import = null;

            // Each iteration moves the current record out of Pending (InProgress here, then
            // Successful or Failed). Without that, GetNextPendingImport would return the same
            // record again and the loop would not end.
            while ((import = GetNextPendingImport(importGuidList)) != null)
            {
                // The in-memory record supplies FileKey and is what status updates are written
                // against. The repository record is used for Id and Type.
                importRecord = importList.FirstOrDefault(item => item.Id == import.Id);
                UpdateImportStatus(importRecord, ImportStatus.InProgress);
                try
                {
                    // Report
                    if (import.Type == (int)ImportType.Report || import.Type == (int)ImportType.ReportTemplate)
                    {
                        // FileKey is the workspace item id stored by BuildImportsFromWorkspace and
                        // serves as the storage key of the exported file. The last argument tells
                        // the importer whether this is a template.
                        var reportSource = storageProvider.Get<ExportReportDefinition>(importRecord.FileKey);
                        var reportToImport = reportSource?.ReportDefinition;
                        var importedReport = reportImporter.Import(reportToImport, workspace, importRecord,
                            workspace.TenantId, import.Type == (int)ImportType.ReportTemplate);

                        var importedId = importedReport.Id;
                        // The destination id is written only when the importer returns a non-empty
                        // id.
                        if (importedReport.Id != Guid.Empty)
                        {
                            UpdateImportDestination(importRecord, importedReport.Id);
                        }

                        // Remove ExportFile after import
                        if (workspace.RemoveSourceFileAfterImport)
                        {
                            storageProvider.Delete(importRecord.FileKey);
                        }
                    }
                    else if (import.Type == (int)ImportType.Dashboard)
                    {
                        // Dashboards are read as a whole ExportDashboardDefinition. The dashboard
                        // importer was built with the report importer and the shared context, so
                        // embedded reports feed the same mappings.
                        var dashboardSource = storageProvider.Get<ExportDashboardDefinition>(importRecord.FileKey);
                        var dashboardToImport = dashboardSource;
                        var importedDashboard = dashboardImporter.Import(dashboardToImport, workspace, importRecord,
                            workspace.TenantId);

                        var importedId = importedDashboard.Id;
                        if (importedDashboard.Id != Guid.Empty)
                        {
                            UpdateImportDestination(importRecord, importedDashboard.Id);
                        }

                        // Remove ExportFile after import
                        if (workspace.RemoveSourceFileAfterImport)
                        {
                            storageProvider.Delete(importRecord.FileKey);
                        }
                    }

                    // Any type other than Report, ReportTemplate or Dashboard reaches this line
                    // without importing anything and is still marked Successful.
                    UpdateImportStatus(importRecord, ImportStatus.Successful);
                }
                catch (Exception e)
                {
                    // A failure marks only this record Failed with the exception message, and the
                    // loop carries on with the next pending record. The source file is removed on
                    // failure too when RemoveSourceFileAfterImport is set.
                    LogException(e);

                    UpdateImportStatus(importRecord, ImportStatus.Failed, e.Message);

                    if (workspace.RemoveSourceFileAfterImport)
                    {
                        storageProvider.Delete(importRecord.FileKey);
                    }
                }
            }

            // Runs once after the loop, so IdMappings and both report keepers hold every import of
            // this run when links are updated. Links the linker cannot resolve are handled by
            // KeepLinkBySourceIdStrategy.
            if (context.ReportsHaveSubReport != null && context.ReportsHaveSubReport.Any())
            {
                var getReport = CreateDestinationLookup(context.ReportKeeper, context.DestinationReportKeeper);
                var linker = new SubReportLinker(Repository, this.reportLogic, getReport);
                linker.LackOfLinkStrategy = new KeepLinkBySourceIdStrategy(getReport, Repository);
                linker.UpdateSubReportSetting(context.ReportsHaveSubReport, context.IdMappings);
            }
        }

        private Func<Guid, Guid, SourceAndDest<ReportDefinition>> CreateDestinationLookup(
            Dictionary<Guid, ReportDefinition> sourceReports,
            Dictionary<Guid, ReportDefinition> destinationReports)
        {
            // Either id missing from its dictionary gives null for that side rather than throwing
            // KeyNotFoundException.
            return (sourceId, destId) => new SourceAndDest<ReportDefinition>()
            {
                Source = sourceReports.ContainsKey(sourceId) ? sourceReports[sourceId] : null,
                DestBeforeOverwriting = destinationReports.ContainsKey(destId) ? destinationReports[destId] : null
            };
        }

        /// <summary>
        /// Update history - status
        /// </summary>
        /// <param name="import"></param>
        /// <param name="status"></param>
        /// <param name="errorMessage"></param>
        private void UpdateImportStatus(Import import, ImportStatus status, string errorMessage = "")
        {
            // The repository gets a fresh model carrying only Id, status and message, so the
            // caller's Import object is left unchanged. The message defaults to empty for
            // non-failure statuses.
            var importModel = new Import()
            {
                Id = import.Id,
                Status = (int)status,
                StatusName = status.GetDisplayName(),
                ErrorMessage = errorMessage
            };
            Repository.UpdateImportStatus(importModel);
        }

        /// <summary>
        /// Update importDestinationId
        /// </summary>
        /// <param name="import"></param>
        /// <param name="id"></param>
        private void UpdateImportDestination(Import import, Guid? id)
        {
            // As with status updates, only Id and the destination id are sent, and the passed
            // Import is not modified.
            var importModel = new Import()
            {
                Id = import.Id,
                DestinationObjectId = id
            };
            Repository.UpdateImportDestinationId(importModel);
        }

        private List<Import> BuildImportsFromWorkspace(ImportWorkspace workspace)
        {
            var importList = new List<Import>();

            // The report setting supplies the global and local category names shown in SaveInto.
            var settings = this.Repository.GetReportSetting();

            foreach (var report in workspace.Reports)
            {
                // Any category type other than Report is imported as ReportTemplate.
                var type =
                    report.Content.Type == CategoryType.Report
                        ? (int) ImportType.Report
                        : (int) ImportType.ReportTemplate;

                // Each record gets a new Guid as its queue id. FileKey keeps the workspace item id
                // that RunImports later passes to the storage provider. TypeName is the enum
                // member's name.
                var import = new Import()
                {
                    Id = Guid.NewGuid(),
                    FileKey = report.Id,
                    FileName = report.Name,
                    ObjectName = report.Content.Name,
                    Status = (int) ImportStatus.Pending,
                    StatusName = ImportStatus.Pending.GetDisplayName(),
                    ErrorMessage = string.Empty,

                    Type = type,
                    TypeName = ((ImportType)type).ToString(),

                    CategoryId = report.Content.CategoryId,
                    CategoryName = report.Content.CategoryName,
                    SubCategoryId = report.Content.SubCategoryId,
                    SubCategoryName = report.Content.SubCategoryName,
                    IsGlobal = report.Content.IsGlobal,
                    SaveInto = report.Content.IsGlobal ? settings.GlobalCategoryName : settings.LocalCategoryName,
                    SourceId = report.Content.SourceId,
                    ObjectId = report.Content.Id,
                    TenantId = workspace.TenantId
                };

                importList.Add(import);
            }

            foreach (var dashboard in workspace.Dashboards)
            {
                // Dashboard records carry Childs listing the dashboard's reports, filled with only
                // ObjectId and ObjectName.
                var import = new Import()
                {
                    Id = Guid.NewGuid(),
                    FileKey = dashboard.Id,
                    FileName = dashboard.Name,
                    ObjectName = dashboard.Content.Name,
                    Status = (int)ImportStatus.Pending,
                    StatusName = ImportStatus.Pending.GetDisplayName(),
                    ErrorMessage = string.Empty,

                    Type = (int)ImportType.Dashboard,
                    TypeName = ImportType.Dashboard.ToString(),

                    CategoryId = dashboard.Content.CategoryId,
                    CategoryName = dashboard.Content.CategoryName,
                    SubCategoryId = dashboard.Content.SubCategoryId,
                    SubCategoryName = dashboard.Content.SubCategoryName,
                    IsGlobal = dashboard.Content.IsGlobal,
                    SaveInto = dashboard.Content.IsGlobal ? settings.GlobalCategoryName : settings.LocalCategoryName,
                    SourceId = dashboard.Content.SourceId,
                    ObjectId = dashboard.Content.Id,
                    TenantId = workspace.TenantId,

                    Childs = dashboard.Reports.Select(s=> new Import()
                    {
                        ObjectId = s.Id,
                        ObjectName = s.Name,
                    }).ToList()
                    
                };

                importList.Add(import);
            }

            // All records are inserted in one call before returning. RunImports depends on them
            // already existing as Pending in the repository.
            this.Repository.InsertImport(importList);

            return importList;
        }

        private bool IsCategoryAllowed(ImportCategory item)
        {
            // Allowed only when HasSubCategories returns Yes.
            return HasSubCategories(item) == ImportCategoryValidation.Yes;
        }

        private bool IsCategoryBlocked(ImportCategory item)
        {
            // Blocked only on Question; any other result makes both this method and
            // IsCategoryAllowed return false.
            return HasSubCategories(item) == ImportCategoryValidation.Question;
        }
    }
}
