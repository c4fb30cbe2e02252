/*
 * Copies a dashboard definition into a target tenant, together with the reports its parts point
 * at. Copy first resolves each referenced source report to a container in the target tenant. It
 * reuses a container with the same name or duplicates one, then duplicates each report's content
 * into its container. It then asks CopyManagementUtil for old-to-new id mappings of reports,
 * report parts and filter fields. ReplaceReportPart clones the source dashboard and rewrites the
 * ids stored in its parts and common filters through those mappings. Both steps work on the source
 * definition and target tenant given to the constructor.
 */
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Framework.Models.Dashboard;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Utility;
using MelsaLor.Logic.Contracts;
using MelsaLor.SystemRepository;
using MelsaLor.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using MelsaLor.Framework.Constants;

namespace MelsaLor.Logic.CopyManagement
{
    /// <summary>
    /// Bound to one source dashboard and one target tenant; each call copies that pair.
    /// </summary>
    public class DashboardCopier
    {
        DashboardDefinition _sourceReportDefinition;
        ISystemRepository _repository;
        IReportDesignerLogic _reportLogic;
        /// <summary>
        /// Target tenant of the copy; it is passed to the repository calls and set as the new
        /// definition's TenantId.
        /// </summary>
        Guid? _tenantId;

        public DashboardCopier(
            DashboardDefinition sourceReportDefinition, Guid? tenantId,
            ISystemRepository repository,
            IReportDesignerLogic reportLogic
        )
        {
            _sourceReportDefinition = sourceReportDefinition;
            _repository = repository;
            _tenantId = tenantId;
            _reportLogic = reportLogic;
        }

        #region Copy
        /// <summary>
        /// A non-null lstSourceReport replaces the repository lookup of source reports.
        /// lstReportDefinition is only tested for null, which chooses whether report contents are
        /// duplicated with a null tenant or with the target tenant.
        /// </summary>
        public DashboardDefinition Copy(
            List<Report> lstSourceReport = null,
            List<ReportDefinition> lstReportDefinition = null)
        {
            // Parts without a ReportId are skipped; the same id can appear more than once when
            // several parts share a report.
            var listReportID = _sourceReportDefinition.DashboardParts
                .Where(r => r.ReportId != null).Select(p => p.ReportId.GetValueOrDefault()).ToList();

            // list report copy
            var sourceReports = lstSourceReport ?? _repository.GetReportByIds(_sourceReportDefinition.TenantId.EmptyToNull(), listReportID);

            // Reports already in the target tenant, matched below by name so an existing container
            // is reused instead of duplicated.
            var targetReports = _repository.GetReportByIds(_tenantId, listReportID, false);

            var reportContainerMapping = new Dictionary<Guid, Guid>();

            sourceReports.ForEach(sourceReport =>
            {
                var msg = string.Empty;
                // Matching is by Name only, and targetReports is not updated with new duplicates.
                // So two source reports that share a name with no match each get their own
                // duplicate.
                var targetReport = targetReports.FirstOrDefault(r => r.Name == sourceReport.Name);
                if (targetReport == null)
                {
                    // duplicate report container
                    targetReport = _repository.DuplicateReport(null, sourceReport.Id, _tenantId, ref msg);
                }
                // Indexer assignment, so a source report listed twice overwrites its own entry
                // instead of throwing.
                reportContainerMapping[sourceReport.Id] = targetReport.Id;
            });

            // duplicate report
            Dictionary<Guid, ReportDefinition> reportMapping;
            if (lstReportDefinition != null)
            {
                // Runs only after every container exists, because each call needs the target
                // container id. The result maps each source report id to its duplicated
                // ReportDefinition.
                reportMapping = reportContainerMapping.Keys.ToDictionary(p => p, p => _repository.DuplicateReportInNewContainer(p,
                 reportContainerMapping[p], null));
            }
            else
            {
                reportMapping = reportContainerMapping.Keys.ToDictionary(p => p, p => _repository.DuplicateReportInNewContainer(p,
                       reportContainerMapping[p], _tenantId));
            }

            // mapping cho report part
            var targetedReports = reportContainerMapping.Values.ToDictionary(p => p, p => _repository.GetReport(p));

            // content mapping for report part
            var reportMappings = CopyManagementUtil.GetReportMappings(reportContainerMapping, reportMapping, targetedReports);

            // create a new definition from this one
            return ReplaceReportPart(reportMappings.UniqueReportsIdsMappings, reportMappings.UniqueReportPartsIdsMappings,
                reportMappings.UniqueFilterFieldsIdsMappings);
        }
        #endregion

        /// <summary>
        /// Can be called directly with prepared mappings. Any id absent from its mapping becomes
        /// Guid.Empty through GetMappedValue rather than raising, so an incomplete mapping yields
        /// empty references in the copy.
        /// </summary>
        public DashboardDefinition ReplaceReportPart(Dictionary<Guid, Guid> allReportMapping, Dictionary<Guid, Guid> allReportPartMapping, Dictionary<Guid, Guid> allReportFilterFieldMapping, bool keepID = false)
        {
            var newDefinition = _sourceReportDefinition.Clone();
            // Owner fields come from the thread's principal; when it is not a UserContext or has
            // no current user, Owner and OwnerId end up null.
            var userContext = Thread.CurrentPrincipal as UserContext;
            newDefinition.ResetId();
            newDefinition.TenantId = _tenantId;
            // The copy starts again at version 1 with fresh timestamps. It keeps a SourceId link
            // to the dashboard it came from and drops its category and subcategory.
            newDefinition.Version = 1;
            newDefinition.Owner = userContext?.CurrentUser?.UserName;
            newDefinition.OwnerId = userContext?.CurrentUser?.Id;
            newDefinition.Created = DateTime.UtcNow;
            newDefinition.Modified = DateTime.UtcNow;
            newDefinition.LastViewed = DateTime.UtcNow;
            newDefinition.SourceId = _sourceReportDefinition.Id;
            newDefinition.CategoryId = null;
            newDefinition.SubCategoryId = null;

            #region Map all

            // map report part filter
            newDefinition.DashboardParts.ForEach(dashboardPart =>
            {
                // map all fields
                dashboardPart.Filters.ForEach(f =>
                {
                    // Filter field ids go through the filter-field mapping, not the report-part
                    // mapping.
                    Guid fieldId = f.FilterFieldId;
                    f.FilterFieldId = GetMappedValue(allReportFilterFieldMapping, fieldId, "report part filter");
                });

                // Drill-down history points at reports, so it uses the report mapping.
                dashboardPart.DrillDownHistory.ForEach(h => h.ReportId = GetMappedValue(allReportMapping, h.ReportId));

                // ReportIds holds report Guids joined by the separator. Each entry is parsed,
                // mapped and rejoined in order, so entries A and B with A→A2 and B→B2 become A2
                // and B2. Empty entries are dropped, a null value is treated as empty, and
                // Guid.Parse throws on an entry that is not a Guid.
                dashboardPart.ReportIds = (dashboardPart.ReportIds ?? "").Split(
                        new string[] { DashboardPart.ReportIdsSeperator },
                        StringSplitOptions.RemoveEmptyEntries
                    ).Select(r => GetMappedValue(allReportMapping, Guid.Parse(r)).ToString()).Join(DashboardPart.ReportIdsSeperator);

                decimal keyValue;
                var reportPartType = dashboardPart.ReportPartType ?? "";
                // Each part type keeps its references in different fields, so the switch picks
                // which ids to map; types not listed keep ReportId and BoundFilterKey unchanged.
                switch (reportPartType)
                {
                    case ReportPartType.EmbeddedReport: // embedded report
                    case ReportPartType.Chart: // chart report part
                    case ReportPartType.Visualization: // visualization report part
                    case ReportPartType.Grid: // grid report part
                    case ReportPartType.Group: // group report part
                    case ReportPartType.Tile: // tile
                        dashboardPart.ReportId =
                            GetMappedValue(allReportMapping, dashboardPart.ReportId.GetValueOrDefault(), "top report");

                        // copy binding part
                        if (!DataKeyUtil.TryGetKeyValue(dashboardPart.BoundFilterKey, out keyValue))
                        {
                            // A BoundFilterKey that does not parse as a data key is left as it
                            // was, though ReportId has already been mapped.
                            break;
                        }

                        switch (dashboardPart.BindingUIType)
                        {
                            case BindingUIType.UIFilter:
                                // The key is rebuilt from the mapped report part id plus the
                                // original key value; UICaption bindings keep their key unchanged.
                                dashboardPart.BoundFilterKey =
                                    FilterControlUtil.GetFilterKeyInReportPart(
                                        GetMappedValue(allReportPartMapping,
                                            DataKeyUtil.GetPartId(dashboardPart.BoundFilterKey)),
                                        keyValue);
                                break;
                            case BindingUIType.UICaption:
                                break;
                        }

                        break;
                    case ReportPartType.ParameterControl: // parameter filter
                        dashboardPart.ReportId = GetMappedValue(allReportMapping, dashboardPart.ReportId.GetValueOrDefault(), "parameter filter");

                        // A parameter control without a bound key only has its ReportId mapped.
                        if (dashboardPart.BoundFilterKey == null)
                        {
                            break;
                        }
                        string boundFilterKey;

                        // Parameter bindings use ParameterControlUtil's key format; other bindings
                        // fall through to the data-key format used by report parts above.
                        if (BindingUIType.UIParameter == dashboardPart.BindingUIType)
                        {
                            boundFilterKey = ParameterControlUtil.GetParameterKey(
                                GetMappedValue(allReportPartMapping,
                                    ParameterControlUtil.GetPartId(dashboardPart.BoundFilterKey)),
                                ParameterControlUtil.GetFilterKeyValue(dashboardPart.BoundFilterKey));
                            dashboardPart.BoundFilterKey = boundFilterKey;
                            break;
                        }

                        if (!DataKeyUtil.TryGetKeyValue(dashboardPart.BoundFilterKey, out keyValue))
                        {
                            break;
                        }
                        boundFilterKey = FilterControlUtil.GetFilterKeyInReportPart(
                            GetMappedValue(allReportPartMapping,
                            DataKeyUtil.GetPartId(dashboardPart.BoundFilterKey)),
                            keyValue);
                        dashboardPart.BoundFilterKey = boundFilterKey;

                        break;
                    case ReportPartType.Submit:
                        switch (dashboardPart.BindingUIType)
                        {
                            case BindingUIType.UIFilter: // map group of buttons
                                dashboardPart.ReportId = GetMappedValue(allReportMapping, dashboardPart.ReportId.GetValueOrDefault(),
                                    "group of buttons");

                                // A button group binds several filter keys. Each non-empty segment
                                // is rebuilt from its mapped part id and the segments are joined
                                // again; an unmapped part id yields a segment built from
                                // Guid.Empty.
                                dashboardPart.BoundFilterKey = dashboardPart.BoundFilterKey
                                    .Split(new[] { FilterControlUtil.Seperator }, StringSplitOptions.None).Where(key => key.IsNotNullOrEmpty())
                                    .Select(key => FilterControlUtil.GetFilterKey(
                                        GetMappedValue(allReportPartMapping, FilterControlUtil.GetPartId(key))))
                                    .Join();
                                break;
                            // Any other submit binding only carries a report reference.
                            default: // map submit filter
                                dashboardPart.ReportId =
                                    GetMappedValue(allReportMapping, dashboardPart.ReportId.GetValueOrDefault(), "submit filter");
                                break;
                        }
                        break;
                    case ReportPartType.UICaption:
                        // Caption parts carry only a bound key, which is rebuilt from the mapped
                        // part id.
                        dashboardPart.BoundFilterKey = FilterControlUtil.GetFilterKey(
                            GetMappedValue(allReportPartMapping, FilterControlUtil.GetPartId(dashboardPart.BoundFilterKey)));
                        break;
                }

                // map context function
                if (dashboardPart.ContextFunctions != null && dashboardPart.ContextFunctions.Count > 0)
                {
                    // Each context function points at a report and a target part, and each is
                    // mapped with its own dictionary.
                    dashboardPart.ContextFunctions.ForEach(cf =>
                    {
                        cf.ReportId = GetMappedValue(allReportMapping, cf.ReportId); // report
                        cf.TargetPart = GetMappedValue(allReportPartMapping, cf.TargetPart); // part
                    });
                }
            });

            // map common filter
            newDefinition.CommonFilterFields.ForEach(f => f.ReportPartIds.ForEach(r => r.ReportPartId = GetMappedValue(allReportPartMapping, r.ReportPartId, "upper report part")));
            #endregion

            // The copy is only built and returned here; nothing in this method stores it.
            return newDefinition;
        }

        /// <summary>
        /// Returns Guid.Empty when r has no entry, so a missing mapping never throws; the string
        /// argument does not affect the result.
        /// </summary>
        private Guid GetMappedValue(Dictionary<Guid, Guid> g, Guid r, string _ = "")
        {
            return !g.ContainsKey(r) ? Guid.Empty : g[r];
        }
    }
}
