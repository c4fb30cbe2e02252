/*
 * Imports an exported dashboard and the reports it uses into the current system. Import first runs
 * the contained reports through the report importer, then builds a copy of the dashboard whose
 * report, filter and drill-down ids point at the newly imported reports. It then either overwrites
 * a matching existing dashboard or inserts a new one, and reconciles category, common filter
 * values and access rights. All repository work for one dashboard runs inside a single
 * TransactionScope. The shared ImportContext collects source-to-new id mappings and kept
 * dashboards across calls on the same instance.
 */
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Framework.Models.Dashboard;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Framework.Models.ImportManagement;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Utility;
using MelsaLor.Logic.Contracts;
using MelsaLor.Logic.CopyManagement;
using MelsaLor.SystemRepository;
using MelsaLor.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Transactions;

namespace MelsaLor.Logic.ImportManagement
{
    /// <summary>
    /// Holds the import context and a per-tenant category cache as instance state, so one instance
    /// accumulates results across several Import calls.
    /// </summary>
    public class DashboardImporter : IDashboardImporter
    {
        private readonly ISystemRepository _systemRepository;
        private readonly IDashboardLogic _dashboardLogic;
        private readonly IReportImporter _reportImporter;
        /// <summary>
        /// Shared import state; its IdMappings and DashboardKeeper receive an entry for each
        /// dashboard that is imported.
        /// </summary>
        private ImportContext _context;
        /// <summary>
        /// Destination categories keyed by tenant id, where a null tenant is stored under
        /// Guid.Empty.
        /// </summary>
        private Dictionary<Guid?, List<Category>> _destinationCategories;

        /// <summary>
        /// Passed to TimeSpan.FromMinutes, so 10*60 gives a transaction timeout of 600 minutes.
        /// </summary>
        protected double DefaultTimeSpanForTransaction = 10*60;

        /// <summary>
        /// Import context
        /// </summary>
        public ImportContext Context
        {
            get { return _context; }
            set { _context = value; }
        }

        /// <summary>
        /// Destination categories
        /// </summary>
        private Dictionary<Guid?, List<Category>> destinationCategories
        {
            get { return _destinationCategories; }
            set { _destinationCategories = value; }
        }

        public DashboardImporter(ISystemRepository systemRepository, IDashboardLogic dashboardLogic, IReportImporter reportImporter, ImportContext importContext = null)
        {
            _systemRepository = systemRepository;
            _reportImporter = reportImporter;
            _dashboardLogic = dashboardLogic;
            // Without an injected context, a fresh empty one is used, so mappings start empty.
            Context = importContext ?? new ImportContext();
            // Starts with no cached categories; GetDestinationCategories fills it per tenant.
            destinationCategories = new Dictionary<Guid?, List<Category>>();
        }
        
        /// <summary>
        /// Import one dashboard
        /// </summary>
        /// <param name="exportedDashboard">The dashboard will be imported</param>
        /// <param name="workspace">Import definition workspace</param>
        /// <param name="import">Import source</param>
        /// <returns>The imported dashboard</returns>
        public DashboardDefinition Import(ExportDashboardDefinition exportedDashboard, ImportWorkspace workspace, Framework.Models.Import import,
            Guid? tenantId)
        {
            DashboardDefinition importedDashboard = new DashboardDefinition();

            // The report list read here is not used further; the loop below reads
            // exportedDashboard.ReportDefinitions directly.
            DashboardDefinition sourceDashboard = exportedDashboard?.DashboardDefinition;
            List<ReportDefinition> reportDefinitions = exportedDashboard?.ReportDefinitions;

            var sourceDashboardId = sourceDashboard.Id;
            DashboardDefinition sourceDashboardCopy = ObjectCloner.Clone(sourceDashboard);
            // Stores a separate copy of the exported dashboard under its source id, so later edits
            // to the working clone do not change what the keeper holds.
            bool added = Context.DashboardKeeper.AddIfNotExist(sourceDashboardId, sourceDashboardCopy);

            var transactionOptions = new TransactionOptions
            {
                IsolationLevel = IsolationLevel.ReadUncommitted,
                Timeout = TimeSpan.FromMinutes(DefaultTimeSpanForTransaction)
            };

            // Required joins an ambient transaction if one exists. If an exception escapes before
            // Complete, disposing the scope rolls back every repository change made below.
            using (TransactionScope transactionScope = new TransactionScope(TransactionScopeOption.Required, transactionOptions))
            {
                // Set to true only when a dashboard is actually written; it controls whether the
                // context mappings are updated.
                bool result = false;

                // Local context used only to collect source-to-imported report ids for building
                // the mappings below.
                ImportContext reportImportContext = new ImportContext();
                foreach (ReportDefinition reportDefinition in exportedDashboard.ReportDefinitions)
                {
                    var reportDefinitionId = reportDefinition.Id;
                    // Finds the child import entry for this report; FirstOrDefault yields null
                    // when none matches.
                    Framework.Models.Import importReport = import.Childs.FirstOrDefault(i => i.ObjectId == reportDefinitionId);
                    ReportDefinition importedReport = _reportImporter.Import(reportDefinition, workspace, importReport, workspace.TenantId);
                    // Records source report id to imported report id, for example old R1 to new
                    // R9.
                    reportImportContext.IdMappings.Add(reportDefinitionId, importedReport.Id);
                }

                var reportMappings = CopyManagementUtil.GetReportMappings(reportImportContext.IdMappings, _reportImporter.Context.ReportKeeper,
                    _reportImporter.Context.ReportKeeper);
                // Accessed as dynamic, so the three mapping properties are resolved at run time; a
                // missing property throws a runtime binder exception rather than failing at
                // compile time.
                dynamic reportIdMapping = reportMappings;
                Dictionary<Guid, Guid> mainReportIdMappings = reportIdMapping.UniqueReportPartsIdsMappings;
                Dictionary<Guid, Guid> filterReportIdMappings = reportIdMapping.UniqueFilterFieldsIdsMappings;
                Dictionary<Guid, Guid> chartDrillDownReportIdMappings = reportIdMapping.UniqueReportsIdsMappings;

                // Builds the working dashboard with every report reference translated through
                // these three mappings.
                DashboardDefinition dashboardDefinition = CloneDashboardDefinition(sourceDashboard, mainReportIdMappings, filterReportIdMappings, chartDrillDownReportIdMappings);
                // Applies the name, tenant, category and IsGlobal from the import entry.
                // ImportSourceCat decides whether categories are matched by name in the
                // destination.
                SetBaseImportProperties(dashboardDefinition, import, tenantId, workspace.ImportSourceCat);
                // Captures the access list now, because the next SetBaseImportProperties call
                // replaces Accesses with an empty list; it is restored before saving rights.
                var acceses = dashboardDefinition.Accesses ?? new List<UserPermission>();
                _dashboardLogic.EnsureDashboardCategory(dashboardDefinition);
                // Looks up an already imported dashboard with the same source; null means this is
                // a first import.
                var existDashboard = _systemRepository.DashboardExistsBySourceId(dashboardDefinition);

                if (existDashboard != null)
                {
                    // Without an explicit true in the overwrite options for that id, nothing is
                    // written, and the method returns the empty DashboardDefinition created at the
                    // start.
                    if (GetOverwriteOptionValue(workspace, existDashboard.Id))
                    {
                        // Passing the existing dashboard keeps its id (unless ImportSourceId is
                        // set), owner, version + 1 and view count + 1.
                        SetBaseImportProperties(dashboardDefinition, tenantId, sourceDashboardId, existDashboard, workspace.ImportSourceId);
                        SetCommonFilterValues(dashboardDefinition, existDashboard, workspace.ImportFilterValues);

                        // The old dashboard and its temporary data are removed before the
                        // replacement is inserted by RenameDashboard under the same id.
                        bool resultRemove = _systemRepository.DeleteDashboard(existDashboard.Id, true, true, workspace.ImportAccessRights);
                        // A null tenant id is passed as Guid.Empty.
                        int removeDashboardData = _systemRepository.DeleteTemporaryData(existDashboard.Id, tenantId.GetValueOrDefault(), UserContext.Current.CurrentUser.Id);
                        RenameDashboard(dashboardDefinition, workspace.ImportSourceId);

                        // Restores the captured access list so SaveDashboardAccessRights can
                        // insert it against the final dashboard id.
                        dashboardDefinition.Accesses = acceses;
                        SaveDashboardAccessRights(dashboardDefinition, workspace.ImportAccessRights);
                        importedDashboard = dashboardDefinition;
                        result = true;
                    }
                }
                else
                {
                    // First import: a new id is generated (or the source id when ImportSourceId is
                    // set), the current user becomes owner, and the version starts at 1.
                    SetBaseImportProperties(dashboardDefinition, tenantId, sourceDashboardId, null, workspace.ImportSourceId);
                    // existDashboard is null here, so only the imported dashboard's own filter
                    // values are reconciled.
                    SetCommonFilterValues(dashboardDefinition, existDashboard, workspace.ImportFilterValues);
                    RenameDashboard(dashboardDefinition, workspace.ImportSourceId);

                    dashboardDefinition.Accesses = acceses;
                    SaveDashboardAccessRights(dashboardDefinition, workspace.ImportAccessRights);
                    importedDashboard = dashboardDefinition;
                    result = true;
                }

                if (result)
                {
                    // Maps the exported dashboard id to the id it was saved under, for later
                    // lookups through the context.
                    bool addMapping = Context.IdMappings.AddIfNotExist(sourceDashboardId, dashboardDefinition.Id);
                    bool addtoKeeper = Context.DashboardKeeper.AddIfNotExist(dashboardDefinition.Id, dashboardDefinition);
                }
                // Runs whether or not a dashboard was written, still inside the transaction.
                _systemRepository.DeleteEmptyDashboardCategory();

                // Mark as complete
                transactionScope.Complete();
            }

            // Either the saved dashboard or, when overwrite was declined, a new empty
            // DashboardDefinition.
            return importedDashboard;
        }

        /// <summary>
        /// Set base import property for the dashboard
        /// </summary>
        /// <param name="dashboardDefinition">The imported dashboard</param>
        /// <param name="sourceDashboardId">The dashboard id of export file</param>
        /// <param name="dashboardDefinitionOverride">The override dashboard</param>
        private void SetBaseImportProperties(DashboardDefinition dashboardDefinition, Guid? tenantId, 
            Guid sourceDashboardId, Framework.Models.DBStructure.Dashboard dashboardDefinitionOverride = null, bool fromSource = false)
        {
            // Tenant and identity are reassigned because the clone still carries the exported
            // values.
            dashboardDefinition.TenantId = tenantId;

            // ResetId runs before Id is assigned, so the explicit Id below is the value that
            // remains.
            dashboardDefinition.ResetId();

            // Chooses the id: with fromSource true, the exported id; otherwise the overridden
            // dashboard's id, or a new Guid when there is none.
            dashboardDefinition.Id = !fromSource ? (dashboardDefinitionOverride == null ? Guid.NewGuid() : dashboardDefinitionOverride.Id) : sourceDashboardId;

            // A new dashboard belongs to the current user; an overwritten one keeps its original
            // owner, and only the modifier changes.
            if (dashboardDefinitionOverride == null)
            {
                // Null-conditional access leaves these null when no user context or user is
                // present.
                dashboardDefinition.Owner = dashboardDefinition.CreatedBy = dashboardDefinition.ModifiedBy = UserContext.Current?.CurrentUser?.FullName;
                dashboardDefinition.OwnerId = dashboardDefinition.CreatedById =
                    dashboardDefinition.ModifiedById = UserContext.Current?.CurrentUser?.Id;
            }
            else
            {
                dashboardDefinition.Owner = dashboardDefinitionOverride.Owner;
                dashboardDefinition.OwnerId = dashboardDefinitionOverride.OwnerId;
                dashboardDefinition.ModifiedBy = UserContext.Current?.CurrentUser?.FullName;
                dashboardDefinition.ModifiedById = UserContext.Current?.CurrentUser?.Id;
            }

            // All three timestamps are set to the current UTC time, even for an overwrite.
            dashboardDefinition.Created = DateTime.UtcNow;
            dashboardDefinition.Modified = DateTime.UtcNow;
            dashboardDefinition.LastViewed = DateTime.UtcNow;
            // Example: an existing Version of 3 becomes 4; a null Version counts as 0 and becomes
            // 1.
            dashboardDefinition.Version =
                (dashboardDefinitionOverride == null ? 1 : (dashboardDefinitionOverride.Version.GetValueOrDefault() + 1));
            // Example: an existing dashboard viewed 5 times gives 6; a new dashboard gets 1.
            dashboardDefinition.NumberOfView = (dashboardDefinitionOverride == null
                ? 1
                : dashboardDefinitionOverride.NumberOfView + 1);
            dashboardDefinition.RenderingTime = dashboardDefinitionOverride == null
                ? 1
                : dashboardDefinitionOverride.NumberOfView + 1;

            // Accesses and subscriptions from the export are dropped here; Import restores the
            // captured accesses afterwards.
            dashboardDefinition.Accesses = new List<UserPermission>();
            dashboardDefinition.Subscriptions = new List<Subscription>();
        }

        /// <summary>
        /// Clone dashboard definition and update ids of exported reports by new ids
        /// </summary>
        /// <param name="sourceDashboard">The exported dashboard</param>
        /// <param name="mainReportIdMappings">The dictionary that contains the mapping of main report ids</param>
        /// <param name="filterReportIdMappings">The dictionary that contains the mapping of filter part ids</param>
        /// <param name="chartDrillDownReportIdMappings">The dictionary that contains the mapping of chart drill down report ids</param>
        /// <returns>Result dashboard</returns>
        private DashboardDefinition CloneDashboardDefinition(DashboardDefinition sourceDashboard,
            Dictionary<Guid, Guid> mainReportIdMappings,
            Dictionary<Guid, Guid> filterReportIdMappings,
            Dictionary<Guid, Guid> chartDrillDownReportIdMappings,
            bool fromSource = false)
        {
            // Works on a copy from ObjectCloner so the exported dashboard passed in is not edited.
            DashboardDefinition dashboardDefinition = ObjectCloner.Clone(sourceDashboard);

            // Update report ids
            dashboardDefinition.DashboardParts.ForEach(dashboardPart =>
            {
                // Guid.Empty means there is no report and is kept as is; any other id is
                // translated, and an id with no mapping becomes Guid.Empty.
                dashboardPart.ReportPartIdentity = dashboardPart.ReportPartIdentity != Guid.Empty
                            ? GetMappingValue(mainReportIdMappings, dashboardPart.ReportPartIdentity, ImportManagementConstants.ReportPartIdKey)
                            : dashboardPart.ReportPartIdentity;
                // Parts without a filter list are skipped by the null-conditional call.
                dashboardPart.Filters?.ForEach(filter =>
                {
                    // Part filters use the filter-field mapping, not the report-part mapping.
                    filter.ReportPartIdentity = filter.ReportPartIdentity != Guid.Empty
                        ? GetMappingValue(filterReportIdMappings, filter.ReportPartIdentity, ImportManagementConstants.PartFilterIdKey)
                        : filter.ReportPartIdentity;
                });

                // The content of chart drill down could be empty.
                dashboardPart.ChartDrillDownDestinationReportId = dashboardPart.ChartDrillDownDestinationReportId != Guid.Empty
                    ? GetMappingValue(chartDrillDownReportIdMappings, dashboardPart.ChartDrillDownDestinationReportId, string.Empty)
                    : dashboardPart.ChartDrillDownDestinationReportId;
            });

            // Common filter fields point at filter parts, so they are translated with the same
            // filter mapping as the part filters.
            dashboardDefinition.CommonFilterFields.ForEach(commonFilterField =>
                commonFilterField.ReportPartIdentity = commonFilterField.ReportPartIdentity != Guid.Empty
                            ? GetMappingValue(filterReportIdMappings, commonFilterField.ReportPartIdentity, ImportManagementConstants.PartFilterIdKey)
                            : commonFilterField.ReportPartIdentity);

            return dashboardDefinition;
        }

        /// <summary>
        /// Get report id from specific dictionary
        /// </summary>
        /// <param name="mappings">The specific dictionary</param>
        /// <param name="id">The key</param>
        /// <param name="logName">The report type name</param>
        /// <returns>The report id</returns>
        private Guid GetMappingValue(Dictionary<Guid, Guid> mappings, Guid id, string logName = "")
        {
            // Example: mappings {A→B}; id A returns B, and id C returns Guid.Empty, which clears
            // the reference.
            if (!mappings.ContainsKey(id))
            {
                return Guid.Empty;
            }
            return mappings[id];
        }

        /// <summary>
        /// Set base import property for the dashboard
        /// </summary>
        /// <param name="dashboardDefinition">The imported dashboard</param>
        /// <param name="import">The import source</param>
        /// <param name="tenantId">Tenant id of imported dashboard</param>
        /// <param name="overrideName">If true, the category is picked from the destination categories</param>
        private void SetBaseImportProperties(DashboardDefinition dashboardDefinition, 
            Framework.Models.Import import, Guid? tenantId, 
            bool overrideName = false)
        {
            // A blank ObjectName keeps the name carried by the exported dashboard.
            dashboardDefinition.Name = !string.IsNullOrWhiteSpace(import.ObjectName) ? import.ObjectName : dashboardDefinition.Name;
            dashboardDefinition.TenantId = tenantId;

            // Sets the category either from the import entry or by matching names in the
            // destination tenant.
            SetImportCategory(dashboardDefinition, import, tenantId, overrideName);
            dashboardDefinition.IsGlobal = import.IsGlobal;
        }

        /// <summary>
        /// Save access rights of imported dashboard
        /// </summary>
        /// <param name="dashboardDefinition">The imported dashboard</param>
        /// <param name="importAccessRights">1: Replace, 0: Clone</param>
        private void SaveDashboardAccessRights(DashboardDefinition dashboardDefinition, bool importAccessRights = false)
        {
            // With importAccessRights false, nothing is inserted, so the dashboard keeps no access
            // entries from the export.
            if (importAccessRights)
            {
                // A null list is replaced by an empty one so the ForEach below cannot fail.
                dashboardDefinition.Accesses = dashboardDefinition.Accesses ?? new List<UserPermission>();
                // Each permission is bound to the dashboard's final id, which was assigned in
                // SetBaseImportProperties.
                dashboardDefinition.Accesses.ForEach(access => { access.DashboardId = dashboardDefinition.Id; });

                // The list is replaced by what the repository returns from the insert.
                dashboardDefinition.Accesses = _systemRepository.InsertAccessRights(dashboardDefinition.Accesses,
                    dashboardDefinition.TenantId, dashboardDefinition.IsGlobal);
                // Runs after the rights are stored so the sharing categories see the new
                // permissions.
                _dashboardLogic.UpdateSharingCategoriesPermission(dashboardDefinition);
            }
        }

        /// <summary>
        /// Rename imported dashboard
        /// </summary>
        /// <param name="dashboardDefinition">The imported dashboard definition</param>
        /// <param name="deleteExistDashboard">Delete exist dashboard or not</param>
        private void RenameDashboard(DashboardDefinition dashboardDefinition, bool deleteExistDashboard = false)
        {
            // Changes the name until the repository reports no conflict, for example "Sales" to
            // the next name produced by IncreaseObjectName; the name is settled before the insert.
            while (_systemRepository.DashboardExists(dashboardDefinition))
            {
                dashboardDefinition.Name = CopyManagementUtil.IncreaseObjectName(dashboardDefinition.Name);
            }

            // Here the flag comes from ImportSourceId, the same flag that made the id equal the
            // exported id, so a dashboard already holding that id is deleted first.
            if (deleteExistDashboard)
            {
                bool result = _systemRepository.DeleteDashboard(dashboardDefinition.Id, true, true, true);
            }

            //Create or update category for the dashboard

            EnsureDashboardCategory(dashboardDefinition);
            // The local check clears category ids that no longer exist before the dashboard logic
            // applies its own category handling.
            _dashboardLogic.EnsureDashboardCategory(dashboardDefinition);
            // The actual insert; the dashboard id must already be final because access rights are
            // attached to it afterwards.
            _dashboardLogic.InsertDashboard(dashboardDefinition);
        }

        /// <summary>
        /// Ensure there is no missing report category in a dashboard
        /// There might be missing because of deletion, import, change access rights for the dashboard,...
        /// In those cases, the category of the dashboard might be missing or not assigned to a valid one
        /// </summary>
        /// <param name="dashboard">The dashboard definition to be checked</param>
        private void EnsureDashboardCategory(DashboardDefinition dashboard)
        {
            // No category set means nothing to validate.
            if (dashboard.CategoryId == null)
            {
                return;
            }

            // Looks up the category by id; at most the first match is used.
            Category category = _systemRepository.SelectByField<Category>(x => x.Id, dashboard.CategoryId).FirstOrDefault();

            if (category == null)
            {
                // A missing category clears both levels, since a subcategory cannot stand without
                // it.
                dashboard.CategoryId = dashboard.SubCategoryId = null;
                return;
            }

            // Ensure category
            if (dashboard.SubCategoryId != null)
            {
                // The subcategory id is looked up the same way, and it is cleared when no category
                // with that id exists.
                Category parentCategory = _systemRepository.SelectByField<Category>(x => x.Id, dashboard.SubCategoryId).FirstOrDefault();
                dashboard.SubCategoryId = parentCategory != null ? dashboard.SubCategoryId : null;
            }
        }

        /// <summary>
        /// Check Overwrite option
        /// </summary>
        /// <param name="workspace">Import definition workspace</param>
        /// <param name="existDashboardId">The id of the exist dashboard</param>
        /// <returns>True if the exist dashboard may be overwritten</returns>
        private bool GetOverwriteOptionValue(ImportWorkspace workspace, Guid existDashboardId)
        {
            // An id missing from the options means overwrite is not allowed.
            if (!workspace.OverwriteOption.ContainsKey(existDashboardId))
            {
                return false;
            }
            // The key is known to exist at this point, so this returns the stored flag.
            return workspace.OverwriteOption.ContainsKey(existDashboardId) ? workspace.OverwriteOption[existDashboardId] : false;
        }

        /// <summary>
        /// Set common filters' value
        /// </summary>
        /// <param name="dashboard">The imported dashboard</param>
        /// <param name="existDashboard">The exist dashboard</param>
        /// <param name="importFilterValues">1: Overwrite, 0: Keep</param>
        private void SetCommonFilterValues(DashboardDefinition dashboard, Framework.Models.DBStructure.Dashboard existDashboard, bool importFilterValues = false)
        {
            // Common filters are loaded from a clone so the loader cannot change the dashboard
            // being imported.
            DashboardDefinition dashboardClone = ObjectCloner.Clone(dashboard);
            // Get current common filter of imported dashboard
            List<CommonFilterField> currentCommonFilterFields = _dashboardLogic.LoadCommonFilters(dashboardClone);
            // The translated common filters carried by the export; their values and operators are
            // matched into the loaded ones.
            List<CommonFilterField> normalCommonFilterFields = dashboard.CommonFilterFields;
            // All part filters of all parts in one flat list; parts with a null filter list add
            // nothing.
            List<DashboardPartFilterField> normalDashboardPartFilters = (from part in dashboard.DashboardParts select part.Filters).SelectMany(searchCondition => searchCondition ?? Enumerable.Empty<DashboardPartFilterField>()).ToList();
            foreach (var commonFilterField in currentCommonFilterFields)
            {
                // Each FilterFields entry is converted through its text to a Guid; text that is
                // not a Guid makes the constructor throw FormatException.
                List<Guid> filterFieldIds = commonFilterField.FilterFields?.Select(x => new Guid(x.ToString())).ToList() ?? new List<Guid>();
                foreach (var normalCommonFilterField in normalCommonFilterFields)
                {
                    List<Guid> normalFilterFieldIds = normalCommonFilterField.FilterFields?.Select(x => new Guid(x.ToString())).ToList() ?? new List<Guid>();
                    // Matches when every id of the loaded field is in the exported field, so an
                    // exported field covering more ids still matches. A loaded field with no ids
                    // matches the first exported field.
                    if (!filterFieldIds.Except(normalFilterFieldIds).Any())
                    {
                        // Operator and setting are taken from the first match; the value is
                        // recalculated from the part filters below.
                        commonFilterField.Value = normalCommonFilterField.Value;
                        commonFilterField.OperatorId = normalCommonFilterField.OperatorId;
                        commonFilterField.OperatorSetting = normalCommonFilterField.OperatorSetting;
                        break;
                    }
                }

                // Change empty value to string empty to improve search post process
                commonFilterField.Value = commonFilterField.Value ?? string.Empty;
                // Example: part filters "A" and " a " trim and compare case-insensitively to one
                // value, "A"; filters "A" and "B" give two values.
                var desintationValues = normalDashboardPartFilters.Where(x => filterFieldIds.Contains(x.ReportPartIdentity)).Select(x => (x.Value ?? "").Trim()).Distinct(StringComparer.OrdinalIgnoreCase).ToList();
                // If there is more than desination value or there is no values, leave it empty
                if (desintationValues.Count == 0 || desintationValues.Count > 1)
                {
                    // A single common value is only set when all linked part filters agree; none
                    // or conflicting values leave it empty.
                    commonFilterField.Value = string.Empty;
                }
                else
                {
                    commonFilterField.Value = desintationValues.First();
                }
            }
            // The loaded list replaces the exported common filters on the dashboard.
            dashboard.CommonFilterFields = currentCommonFilterFields;

            // Clear filters' value in common filter fields and dashboard parts if importFilterValues is false
            if (!importFilterValues)
            {
                // With filter values not imported, every common and part filter value is blanked
                // before any existing values are applied.
                dashboard.CommonFilterFields.ForEach(x => x.Value = string.Empty);
                dashboard.DashboardParts.ForEach(dashboardPart =>
                {
                    dashboardPart.Filters?.ForEach(filter => filter.Value = string.Empty);
                });
            }

            // Only when overwriting: values and ids are taken from the dashboard being replaced.
            if (existDashboard != null)
            {
                // Loads the full existing dashboard, including its common filters and part
                // filters.
                DashboardDefinition dashboardOverride = _systemRepository.GetDashboard(existDashboard.Id, DashboardSection.Full, true); // copy current dashboard
                List<CommonFilterField> commonFilterFieldsOverride = dashboardOverride.CommonFilterFields;
                foreach (var commonFilterField in currentCommonFilterFields)
                {
                    List<Guid> filterFieldIds = commonFilterField.FilterFields?.Select(x => new Guid(x.ToString())).ToList() ?? new List<Guid>();
                    foreach (var commonFilterFieldOverride in commonFilterFieldsOverride)
                    {
                        List<Guid> filterFieldIdsOverride = commonFilterFieldOverride.FilterFields?.Select(x => new Guid(x.ToString())).ToList() ?? new List<Guid>();
                        // Uses the same subset rule as above to pair each new common filter with
                        // the first existing one.
                        if (!filterFieldIds.Except(filterFieldIdsOverride).Any())
                        {
                            // Taking the existing id keeps the overwritten dashboard's common
                            // filter identities.
                            commonFilterField.Id = commonFilterFieldOverride.Id;
                            // When values are not imported, the existing dashboard's value is kept
                            // instead of the blank set earlier.
                            commonFilterField.Value = importFilterValues ? commonFilterField.Value : commonFilterFieldOverride.Value;
                            break;
                        }
                    }
                    // Change empty value to string empty to improve search post process
                    commonFilterField.Value = commonFilterField.Value ?? string.Empty;
                }

                // Apply common filter value to dashboard part filter for the overridden dashboard
                if (!importFilterValues)
                {
                    // Part filters of the dashboard being imported, which receive the values.
                    List<DashboardPartFilterField> dashboardPartFiltersOverride = (from part in dashboard.DashboardParts select part.Filters).SelectMany(searchCondition => searchCondition).ToList();
                    // Part filters of the existing dashboard, which supply the values.
                    List<DashboardPartFilterField> dashboardPartFilters = (from part in dashboardOverride.DashboardParts select part.Filters).SelectMany(searchCondition => searchCondition).ToList();
                    foreach (var dashboardPartFilter in dashboardPartFilters)
                    {
                        // Pairs filters by FilterFieldId; only the first imported filter with that
                        // id gets the value.
                        DashboardPartFilterField dashboardPartFilterField = dashboardPartFiltersOverride.FirstOrDefault(x => (x.FilterFieldId == dashboardPartFilter.FilterFieldId));
                        if (dashboardPartFilterField != null)
                        {
                            dashboardPartFilterField.Value = dashboardPartFilter.Value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Set import category for imported dashboard
        /// </summary>
        /// <param name="dashboard">The imported report</param>
        /// <param name="import">The import source</param>
        private void SetImportCategory(DashboardDefinition dashboard, Framework.Models.Import import, Guid? tenantId, bool overrideName = false)
        {
            // In override mode, categories are resolved by name against the destination tenant;
            // otherwise the import entry's ids and names are applied directly.
            if (overrideName)
            {
                // Reads the tenant's dashboard categories from the repository on each call.
                var destCategories = GetDestinationCategories(tenantId);
                SetOverrideCategory(dashboard, import, destCategories);
            }
            else
            {
                dashboard.CategoryId = import.CategoryId;
                // Blank names become null, so only non-empty names are stored.
                dashboard.CategoryName = !string.IsNullOrWhiteSpace(import.CategoryName) ? import.CategoryName : null;
                dashboard.SubCategoryId = import.SubCategoryId;
                dashboard.SubCategoryName = !string.IsNullOrWhiteSpace(import.SubCategoryName) ? import.SubCategoryName : null;
            }
        }

        /// <summary>
        /// Get destination categories
        /// </summary>
        /// <param name="tenantId">Tenant id of imported dashboard</param>
        /// <returns>The dashboard categories of the tenant</returns>
        private List<Category> GetDestinationCategories(Guid? tenantId)
        {
            // The list is stored per tenant before it is returned; a null tenant uses the
            // Guid.Empty key.
            var categories = _systemRepository.GetAllCategoriesByTenant(CategoryType.Dashboard, tenantId);
            destinationCategories[tenantId ?? Guid.Empty] = categories;
            return categories;
        }

        /// <summary>
        /// Set imported category for imported dashboard by picking from exist categories
        /// </summary>
        /// <param name="dashboard">The imported dashboard</param>
        /// <param name="import">The import source</param>
        /// <param name="destCategories">The destination categories</param>
        private void SetOverrideCategory(DashboardDefinition dashboard, Framework.Models.Import import, List<Category> destCategories)
        {
            // The names matched here are the ones carried by the exported dashboard, because
            // override mode does not copy names from the import entry.
            if (!string.IsNullOrWhiteSpace(dashboard.CategoryName))
            {
                // Exact, case-sensitive name match; no match gives a null CategoryId.
                dashboard.CategoryId = destCategories.FirstOrDefault(category => category.Name == dashboard.CategoryName)?.Id;

                if (!string.IsNullOrWhiteSpace(dashboard.SubCategoryName))
                {
                    // The subcategory is searched in the same flat category list; with a blank
                    // subcategory name, SubCategoryId is left unchanged.
                    dashboard.SubCategoryId = destCategories.FirstOrDefault(category => category.Name == dashboard.SubCategoryName)?.Id;
                }
            }
            else
            {
                // Without a category name, the dashboard is left uncategorised at both levels.
                dashboard.CategoryId = null;
                dashboard.CategoryName = null;
                dashboard.SubCategoryId = null;
                dashboard.SubCategoryName = null;
            }
        }
    }
}
