/*
 * Imports one report definition into a destination tenant inside a single repeatable-read
 * transaction. If a stored report matches by source id, it is replaced (subject to the overwrite
 * option); otherwise a new report is inserted. Import drives the flow: it clones the incoming
 * report into the shared ImportContext and remaps its connections and schema categories through
 * the workspace database mappings. It then resolves the report's category and prepares ids,
 * ownership and counters before saving through the report logic. Workspace mappings and report
 * connections are matched on lower-cased "serverType|database|schema" keys. After a save, the
 * context records the source-to-destination id and any report that has sub-reports.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using MelsaLor.Core.Utility;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.ImportManagement;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Utility;
using MelsaLor.Logic.Contracts;
using MelsaLor.Logic.CopyManagement;
using MelsaLor.SystemRepository;
using MelsaLor.Utility;
using Category = MelsaLor.Framework.Models.Category;
using Import = MelsaLor.Framework.Models.Import;

namespace MelsaLor.Logic.ImportManagement
{
    public class ReportImporter : IReportImporter
    {
        private readonly ISystemRepository _systemRepository;
        private readonly IReportDesignerLogic _reportLogic;
        private const string CurrentDatabaseIDStr = "|8755B12C-4248-4CD8-AAB2-80D918E4782F|";
        /// <summary>
        /// Per-tenant category lists keyed by tenant id, with Guid.Empty standing for a null
        /// tenant; GetCategories overwrites the entry on every call instead of reusing it.
        /// </summary>
        private Dictionary<Guid?, List<Category>> _destinationCategories;
        /// <summary>
        /// Read through TimeSpan.FromMinutes, so the default gives a 60-minute transaction timeout;
        /// protected so a subclass can change it.
        /// </summary>
        protected double DefaultTimeSpanForTransaction = 60;
        private ImportContext _context;

        public ReportImporter(ISystemRepository systemRepository, IReportDesignerLogic reportLogic, ImportContext importContext = null)
        {
            _systemRepository = systemRepository;
            _reportLogic = reportLogic;
            // A null argument yields a fresh ImportContext, so the id maps and keepers used by
            // Import exist from construction on.
            Context = importContext ?? (new ImportContext());
            _destinationCategories = new Dictionary<Guid?, List<Category>>();
        }

        private Dictionary<Guid?, List<Category>> destinationCategories
        {
            get
            {
                return _destinationCategories;
            }
            set
            {
                _destinationCategories = value;
            }
        }

        public ImportContext Context
        {
            get
            {
                return _context;
            }
            set
            {
                _context = value;
            }
        }

        /// <summary>
        /// Mutates the incoming report in place and returns what InsertReportWithNewFormat saved.
        /// When a stored report matches but the overwrite option declines it, an empty
        /// ReportDefinition is returned and nothing is recorded in the context.
        /// </summary>
        public ReportDefinition Import(ReportDefinition report, ImportWorkspace workspace, Import import, Guid? tenantId, bool alwaysOverride = false)
        {
            // Captured before PrepareInsertReport reassigns report.Id; the clone is kept under
            // this source id so later steps can still reach the unmodified original.
            Guid sourceId = report.Id;
            var reportClone = report.Clone<ReportDefinition>();
            Context.ReportKeeper.AddIfNotExist(sourceId, reportClone);
            var result = new ReportDefinition();
            var workspaceImportMappings = GetImportMappings(workspace.DatabaseMappings);
            // Only schema categories whose connection, database and category name form a key
            // present in the workspace mappings get an entry.
            var reportMappings = GetReportMappings(report, workspaceImportMappings);

            UpdateReportParams(report, reportMappings);
            // A blank or whitespace ObjectName keeps the report's own name.
            report.Name = !string.IsNullOrWhiteSpace(import.ObjectName) ? import.ObjectName : report.Name;
            report.TenantId = tenantId;

            // With ImportSourceCat set, categories are matched by name against the destination
            // tenant; otherwise they are taken directly from the import settings.
            GetImportCategory(report, import, tenantId, workspace.ImportSourceCat);
            report.IsGlobal = import.IsGlobal;

            var transactionOption = new TransactionOptions { IsolationLevel = IsolationLevel.RepeatableRead, Timeout = TimeSpan.FromMinutes(DefaultTimeSpanForTransaction) };

            using (var transactionScope = new TransactionScope(TransactionScopeOption.Required, transactionOption))
            {
                // Runs inside the scope, so the category insert is rolled back if any later step
                // throws before Complete.
                _reportLogic.InsertReportCategory(report);
                var addId = false;
                var overrideReport = _systemRepository.ReportExistsBySourceId(report);
                if (overrideReport != null)
                {
                    // When the override is declined, addId stays false, but the category insert
                    // above and the empty-category cleanup below still run and commit.
                    if (DoesImportReport(workspace, overrideReport.Id, alwaysOverride))
                    {
                        // keepReportId is true when the workspace does not import source ids or
                        // alwaysOverride is set; the report then keeps its source id, otherwise it
                        // takes the existing report's id.
                        PrepareInsertReport(report, tenantId, sourceId, overrideReport, workspace.ImportFilterValues, !workspace.ImportSourceId || alwaysOverride);
                        var currentReport = _reportLogic.GetReportDefinitionWithNewFormat(overrideReport.Id, ReportProperty.ReportDefinition);
                        ReportUtility.CopyId(report, currentReport, true);
                        // Has an effect only when ImportFilterValues is false; filter values are
                        // then carried over from the stored report by target field name.
                        CopyCurrentFilters(report, currentReport, workspace.ImportFilterValues);
                        if (ReportUtility.HasSubReport(report))
                        {
                            // Fetched before the delete below, so the destination's sub-report
                            // definition remains available in the context afterwards.
                            Context.DestinationReportKeeper.AddIfNotExist(report.Id, _reportLogic.GetReportDefinitionWithNewFormat(report.Id, ReportProperty.ReportSubReports));
                        }

                        // The existing report and its temporary data are removed before the
                        // insert; this line dereferences the current user without null checks, so
                        // a user context is required here.
                        _systemRepository.DeleteReport(new ReportKey() { Key = overrideReport.Id }, true, true, workspace.ImportAccessRights);
                        _systemRepository.DeleteTemporaryData(overrideReport.Id, tenantId ?? Guid.Empty, UserContext.Current.CurrentUser.Id);
                        addId = true;
                        result = ImportReport(report, workspace.ImportSourceId).Report;
                        UpdateReportAccess(report, workspace.ImportAccessRights);
                    }
                }
                else
                {
                    PrepareInsertReport(report, tenantId, sourceId, null, workspace.ImportFilterValues, !workspace.ImportSourceId || alwaysOverride);
                    addId = true;
                    result = ImportReport(report, workspace.ImportSourceId).Report;
                    UpdateReportAccess(report, workspace.ImportAccessRights);
                }

                if (addId)
                {
                    // AddIfNotExist means the first destination recorded for a source id is kept
                    // if the same source is imported again.
                    Context.IdMappings.AddIfNotExist(sourceId, report.Id);
                    Context.ReportKeeper.AddIfNotExist(report.Id, report);
                    if (ReportUtility.HasSubReport(report))
                    {
                        Context.ReportsHaveSubReport.Add(report);
                    }
                }

                // Cleanup runs before Complete; if Complete is not reached, disposing the scope
                // rolls back every change made above.
                _systemRepository.DeleteEmptyReportCategory(report.Type);
                transactionScope.Complete();
            }

            return result;
        }

        /// <summary>
        /// For each parameter connection, every category with a mapping gets its schema id and name
        /// replaced, and the connection takes the mapping's connection id and name. If one
        /// connection has two mapped categories, the connection values of the later one win.
        /// </summary>
        public void UpdateReportParams(ReportDefinition report, Dictionary<Guid, ImportMapping> reportMappings)
        {
            var reportParams = report.ReportParams;
            foreach (var reportConn in reportParams)
            {
                foreach (var reportCategory in reportConn.Categories)
                {
                    if (reportMappings.ContainsKey(reportCategory.Id))
                    {
                        var importMapping = reportMappings[reportCategory.Id];

                        reportConn.Id = importMapping.ConnectionId;
                        reportConn.Name = importMapping.ConnectionName;
                        reportCategory.Id = importMapping.SchemaId;
                        reportCategory.Name = importMapping.SchemaName;
                    }
                }
            }
            report.ReportParams = reportParams;
        }

        /// <summary>
        /// Keys use the connection's server type and database name plus the category name as the
        /// schema part. When a category id appears more than once, the first mapping found is kept.
        /// </summary>
        private Dictionary<Guid, ImportMapping> GetReportMappings(ReportDefinition report, Dictionary<string, ImportMapping> workspaceMappings)
        {
            var reportMappings = new Dictionary<Guid, ImportMapping>();
            var connections = report.Connections;
            foreach (var connection in connections)
            {
                foreach (var reportCategory in connection.QuerySourceCategories)
                {
                    var key = GetMappingKey(connection.ServerTypeName, connection.DatabaseName, reportCategory.Name);
                    if (workspaceMappings.ContainsKey(key))
                    {
                        if (!reportMappings.ContainsKey(reportCategory.Id))
                        {
                            reportMappings.Add(reportCategory.Id, workspaceMappings[key]);
                        }
                    }
                }
            }
            return reportMappings;
        }

        /// <summary>
        /// A null or empty list returns an empty dictionary without calling the repository.
        /// Otherwise each mapping's key is built from ServerType, FromDatabaseName and FromSchema;
        /// for example "TypeA", "Sales", "dbo" gives "typea|sales|dbo". Duplicate keys keep the
        /// first entry.
        /// </summary>
        private Dictionary<string, ImportMapping> GetImportMappings(List<DatabaseMapping> databaseMappings)
        {
            var mappings = new Dictionary<string, ImportMapping>();
            if (databaseMappings == null || !databaseMappings.Any())
            {
                return mappings;
            }

            foreach (var databaseMapping in databaseMappings)
            {
                if (!mappings.ContainsKey(GetMappingKey(databaseMapping)))
                {
                    mappings.Add(GetMappingKey(databaseMapping), new ImportMapping() { ConnectionId = databaseMapping.ToDatabase, SchemaId = databaseMapping.ToSchema });
                }
            }

            GetDestinationSchemaDetail(mappings);
            return mappings;
        }

        /// <summary>
        /// Fills destination connection and schema names with one repository call for all schema
        /// ids. Mappings whose schema id is not returned keep unset names.
        /// </summary>
        private void GetDestinationSchemaDetail(Dictionary<string, ImportMapping> importMappings)
        {
            var workspaceMappings = importMappings.Values.ToList();
            var destinationSchemaDetails = _systemRepository.GetQuerySourceCategoryBasicInfo(workspaceMappings.Select(i => i.SchemaId).ToList()).ToDictionary(i => i.SchemaId, i => i);
            foreach (var mapping in workspaceMappings)
            {
                if (destinationSchemaDetails.ContainsKey(mapping.SchemaId))
                {
                    var detail = destinationSchemaDetails[mapping.SchemaId];
                    mapping.ConnectionName = detail.ConnectionName;
                    mapping.SchemaName = detail.SchemaName;
                }
            }
        }

        private string GetMappingKey(DatabaseMapping databaseMapping)
        {
            return GetMappingKey(databaseMapping.ServerType, databaseMapping.FromDatabaseName, databaseMapping.FromSchema);
        }

        /// <summary>
        /// Lower-casing makes keys compare case-insensitively; the schema part defaults to an empty
        /// string, leaving a trailing separator.
        /// </summary>
        private string GetMappingKey(string serverTypeName, string databaseId, string schemaId = "")
        {
            return $"{serverTypeName}|{databaseId}|{schemaId}".ToLower();
        }

        /// <summary>
        /// Pairs calculated fields with repository results by position: the field at index i takes
        /// the id of the i-th returned field. The result must therefore match the calculated field
        /// list in length and order. Every calculated filter field id must appear in the map, or
        /// the dictionary lookup throws. A duplicate calculated field id makes Add throw.
        /// </summary>
        private void SwitchFieldDetail(ReportDefinition reportDefinition)
        {
            var sourceIdForCalField = new Dictionary<Guid, Guid>();
            var destIdForCalField = _systemRepository.GetQuerySourceFieldByIds(reportDefinition.CalculatedFields.Select(i => i.Id).ToList(), !reportDefinition.ImportSourceId).Select(i => i.Id).ToList();

            reportDefinition.CalculatedFields.ForEach(f =>
            {
                sourceIdForCalField.Add(f.Id, destIdForCalField[reportDefinition.CalculatedFields.IndexOf(f)]);
            });
            reportDefinition.ReportFilter.FilterFields.Where(f => f.IsCalculated).ToList().ForEach(f => f.Id = sourceIdForCalField[f.Id]
            );
        }
        /// <summary>
        /// Ids are reset before the report id is chosen, so nested objects get fresh identities.
        /// Counters continue from the overridden report: Version 3 becomes 4, while a new report
        /// starts at 1. Created is reset to now even when overriding.
        /// </summary>
        private void PrepareInsertReport(ReportDefinition report, Guid? tenantId, Guid reportId, Report overrideReport = null, bool importFilterValues = false, bool keepReportId = false)
        {
            report.TenantId = tenantId;
            report.ResetId();
            report.Id = keepReportId ? reportId : (overrideReport?.Id ?? Guid.NewGuid());
            if (overrideReport == null)
            {
                // A new report is owned and created by the current user; when overriding,
                // ownership is copied from the existing report and only the modifier changes.
                report.Owner = report.ModifiedBy = report.CreatedBy = UserContext.Current?.CurrentUser?.FullName;
                report.OwnerId = report.CreatedById = report.ModifiedById = UserContext.Current?.CurrentUser?.Id;
            }
            else
            {
                report.OwnerId = overrideReport.OwnerId;
                report.Owner = overrideReport.Owner;
                report.ModifiedBy = UserContext.Current?.CurrentUser?.FullName;
                report.ModifiedById = UserContext.Current?.CurrentUser?.Id;
            }
            report.Created = DateTime.UtcNow;
            report.Modified = DateTime.UtcNow;
            report.LastViewed = DateTime.UtcNow;
            report.Version = (overrideReport?.Version ?? default(int)) + 1;
            report.NumberOfView = (overrideReport?.NumberOfView ?? default(int)) + 1;
            report.RenderingTime = ((overrideReport?.NumberOfView ?? default(int)) + 1);
            SwitchFieldDetail(report);

            // Without filter-value import, every filter value is cleared to an empty string; a
            // null filter or field list is skipped.
            if (!importFilterValues)
            {
                report.ReportFilter?.FilterFields?.ForEach(ff => ff.Value = string.Empty);
            }
        }

        /// <summary>
        /// Does nothing unless access rights are imported. Otherwise a null list becomes empty, and
        /// entry ids are reset so they are inserted as new rows. The stored list then replaces the
        /// report's accesses, and sharing category permissions are updated.
        /// </summary>
        private void UpdateReportAccess(ReportDefinition report, bool importReportAccess = false)
        {
            if (importReportAccess)
            {
                report.Accesses = report.Accesses ?? new List<UserPermission>();
                report.Accesses.ForEach(r => r.ResetId());
                report.Accesses = _systemRepository.InsertAccessRights(report.Accesses, report.TenantId, report.IsGlobal);
                _reportLogic.UpdateSharingCategoriesPermission(report);
            }
        }

        private ReportSavingResult ImportReport(ReportDefinition report, bool sourceId = false)
        {
            // Renames repeatedly until ReportExists reports no clash, so the saved name may differ
            // from the requested one.
            while (_systemRepository.ReportExists(report))
            {
                report.Name = CopyManagementUtil.IncreaseObjectName(report.Name);
            }
            // When source ids are imported, any report already stored under this id is deleted
            // before the insert.
            if (sourceId)
            {
                var deleteReport = _systemRepository.DeleteReport(new ReportKey() { Key = report.Id });
            }
            return _reportLogic.InsertReportWithNewFormat(report);
        }

        /// <summary>
        /// Returns false only when overrideAway is false and the workspace holds an explicit false
        /// option for this report id; a missing option counts as consent.
        /// </summary>
        private bool DoesImportReport(ImportWorkspace workspace, Guid reportId, bool overrideAway = false)
        {
            if (!overrideAway)
            {
                if (!workspace.OverwriteOption.ContainsKey(reportId))
                {
                    return true;
                }
                if (workspace.OverwriteOption.ContainsKey(reportId))
                {
                    return workspace.OverwriteOption[reportId];
                }
            }
            return true;
        }

        /// <summary>
        /// Returns early when there is no stored report or when filter values are being imported.
        /// Otherwise each incoming filter takes the stored value with the same TargetFieldName, or
        /// an empty string when none matches.
        /// </summary>
        private void CopyCurrentFilters(ReportDefinition targetReport, ReportDefinition currentReport, bool optionALLSetting = false)
        {
            if (currentReport == default(ReportDefinition) || optionALLSetting)
            {
                return;
            }

            var targetFilters = targetReport.ReportFilter?.FilterFields ?? new List<ReportFilterField>();
            var currentFilters = currentReport.ReportFilter?.FilterFields ?? new List<ReportFilterField>();
            foreach (var targetFilter in targetFilters)
            {
                targetFilter.Value = currentFilters.FirstOrDefault(cf => cf.TargetFieldName == targetFilter.TargetFieldName)?.Value ?? string.Empty;
            }
        }

        /// <summary>
        /// Combines Report and ParameterReport categories for the tenant into one flat list and
        /// caches it under the tenant id, or Guid.Empty for a null tenant.
        /// </summary>
        private List<Category> GetCategories(Guid? tenantId)
        {
            var categories = _systemRepository.GetAllCategoriesByTenant(CategoryType.Report, tenantId);
            categories.AddRange(_systemRepository.GetAllCategoriesByTenant(CategoryType.ParameterReport, tenantId));
            destinationCategories[tenantId ?? Guid.Empty] = categories;
            return categories;
        }

        private void GetImportCategory(ReportDefinition report, Import import, Guid? tenantId, bool isCheckSourceCat = false)
        {
            if (isCheckSourceCat)
            {
                var destinationCategories = GetCategories(tenantId);
                SwitchCategory(report, import, destinationCategories);
            }
            else
            {
                // A category object is built only when an id or a non-blank name is given; a
                // missing id becomes Guid.Empty, and the subcategory's parent is the import
                // category id.
                report.CategoryId = import.CategoryId;
                report.Category = import.CategoryId != null || !string.IsNullOrWhiteSpace(import.CategoryName)
                                ? new Category
                                {
                                    Id = import.CategoryId ?? Guid.Empty,
                                    Name = import.CategoryName,
                                    Type = (CategoryType)import.Type
                                }
                                : null;
                report.SubCategory = import.SubCategoryId != null || !string.IsNullOrWhiteSpace(import.SubCategoryName)
                                    ? new Category
                                    {
                                        Id = import.SubCategoryId ?? Guid.Empty,
                                        Name = import.SubCategoryName,
                                        ParentId = import.CategoryId ?? Guid.Empty,
                                        Type = (CategoryType)import.Type
                                    }
                                    : null;
                report.SubCategoryId = import.SubCategoryId;
            }
        }

        /// <summary>
        /// Matches by name within the flat destination list. An unmatched name leaves CategoryId
        /// null but keeps a Category object with Guid.Empty and the original name. The subcategory
        /// is searched in the same list, not limited to children of the matched category.
        /// </summary>
        private void SwitchCategory(ReportDefinition report, Import import, List<Category> destinationCategories)
        {
            if (!string.IsNullOrWhiteSpace(report.CategoryName))
            {
                var matchedCategory = destinationCategories.FirstOrDefault(c => c.Name.IsNullOrWhiteSpaceEqual(report.CategoryName));
                report.CategoryId = matchedCategory != null ? matchedCategory.Id : null;
                report.Category = new Category
                {
                    Id = report.CategoryId ?? Guid.Empty,
                    Name = report.CategoryName,
                    Type = (CategoryType)import.Type
                };

                if (!string.IsNullOrWhiteSpace(report.SubCategoryName))
                {
                    var matchedSubCategory = destinationCategories.FirstOrDefault(c => c.Name.IsNullOrWhiteSpaceEqual(report.SubCategoryName));
                    report.SubCategoryId = matchedSubCategory != null ? matchedSubCategory.Id : null;
                    report.SubCategory = new Category
                    {
                        Id = report.SubCategoryId ?? Guid.Empty,
                        Name = report.SubCategoryName,
                        ParentId = report.CategoryId ?? Guid.Empty,
                        Type = (CategoryType)import.Type
                    };
                }
            }
            else
            {
                // Without a category name, the subcategory is cleared too, even if it had a name
                // of its own.
                report.CategoryId = null;
                report.CategoryName = null;
                report.Category = null;
                report.SubCategoryId = null;
                report.SubCategoryName = null;
                report.SubCategory = null;
            }
        }
    }
}
