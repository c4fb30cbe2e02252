/*
 * Builds the ExportContext objects that an exporter consumes, holding report or dashboard
 * definitions for export and the queried data of each part. The definition methods load a report
 * or dashboard, refresh its calculated fields and filters, and run sensitive-info cleanup before
 * wrapping the result with the calling assembly's version. The data methods pick a Query overload
 * from the shape of the request. Those overloads build one ExportData per report part or live
 * dashboard part, copy the incoming filters into the definition, run the fusion query, and sort
 * the parts top-to-bottom, then left-to-right. Sub-report lookups go through two per-instance
 * dictionaries, so repeated master rows with the same mapped values reuse the report JSON and the
 * part data already built. Tenant, sub-report filters and query string live in fields and carry
 * over between calls on the same instance.
 */
using MelsaLor.Framework.Components.Report;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Contracts;
using MelsaLor.Framework.Converters;
using MelsaLor.Framework.Enums;
using MelsaLor.Framework.Enums.FilterOperator;
using FilterOperator = MelsaLor.Framework.Enums.FilterOperator.FilterOperator;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.Setting;
using MelsaLor.Framework.Utility;
using MelsaLor.Logging;
using MelsaLor.Logic.Contracts;
using MelsaLor.Resource;
using MelsaLor.SystemRepository;
using Teltera.Synergy.SystemRepository;
using HtmlAgilityPack;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using MelsaLor.Core;
using MelsaLor.Core.Factories;
using MelsaLor.Framework.Models.Dashboard;

namespace MelsaLor.Logic.Exporting
{
    public partial class ExportDataQuery
    {
        private readonly ILog _Logger;
        private readonly IFusionLogic _FusionLogic;
        private readonly ISystemRepository _Repository;
        private readonly IReportDesignerLogic _ReportDesignerLogic;
        private readonly IAdvancedSettingLogic _AdvancedSettingLogic;
        private readonly MelsaLor.Framework.Constants.ExportType _ExportType;
        private readonly ExportSetting _ExportSetting;
        /// <summary>
        /// Holds built part data for sub-reports for the lifetime of this instance, keyed by the
        /// text built in QuerySubReport; a repeated key returns the same ExportData object without
        /// querying again.
        /// </summary>
        private readonly Dictionary<string, ExportData> _cachedExportData = new Dictionary<string, ExportData>();
        /// <summary>
        /// Maps a sub-report id to its serialized report, so the repository is asked once per id
        /// while each call still deserializes its own copy.
        /// </summary>
        private readonly Dictionary<string, string> _reportPartContents = new Dictionary<string, string>();
        /// <summary>
        /// May start null and is then filled from the first report definition that carries a tenant
        /// id, and after that it is used for every later query.
        /// </summary>
        private Tenants _Tenant;
        /// <summary>
        /// Set only by the draft Query overload; used as the fallback filter list whenever a part
        /// is built with null filters.
        /// </summary>
        private List<FilterItem> _subReportFilters;
        /// <summary>
        /// Set only by the draft Query overload and copied into every ExportData built afterwards.
        /// </summary>
        private string _queryString;
        private IExtensibilityFactory CustomComponentFactory;

        public ExportDataQuery(IExtensibilityFactory extensibility, IFusionLogic fusionLogic, IUserLogic userLogic, ISystemRepository repository,
            IReportDesignerLogic reportDesignerLogic, IAdvancedSettingLogic advancedSettingLogic, ExportType type, Tenants tenant, ILog logger,
            string integrationToken, string rootPath, IWebUrlResolver webUrlResolver)
        {
            CustomComponentFactory = extensibility;
            _FusionLogic = fusionLogic;
            _Repository = repository;
            _ReportDesignerLogic = reportDesignerLogic;
            _AdvancedSettingLogic = advancedSettingLogic;
            _ExportType = type;
            _Logger = logger;
            _Tenant = tenant;
            // The setting object is created once and assigned to every context this instance
            // returns, so later changes to it show in all of them. For the date format, every m is
            // uppercased after lowercasing the whole string, e.g. "MM/dd/YYYY" becomes
            // "mm/dd/yyyy" and then "MM/dd/yyyy".
            _ExportSetting = new ExportSetting
            {
                ExportType = _ExportType,
                IntegrationToken = integrationToken,
                PivotColumnLimit = _AdvancedSettingLogic.GetPerformanceSettings(tenant?.Id).PivotColumnLimitValue,
                UserDateFormat = UserContext.Current.CurrentUser?.DateFormat?.ToLower().Replace("m", "M"),
                RootPath = rootPath,
                ConvertNullToEmpty = _AdvancedSettingLogic.GetOtherSettings(tenant?.Id).ConvertNullToEmptyStringValue,
                Logger = logger,
                WebUrlResolver = webUrlResolver
            };

            // Only PDF, image and Word exports get the global rendering values, an access token
            // and the two callbacks; other export types leave these unset.
            if (_ExportType == ExportType.Pdf || _ExportType == ExportType.Image || _ExportType == ExportType.Word)
            {
                // The global setting is loaded from the repository only when the app cache has no
                // entry.
                var setting = AppCache.Instance.GetOrAddGlobalSetting(() => _Repository.GetGlobalSetting());
                // Without a logged-in user who has a tenant, an empty string is passed as the
                // third token argument.
                var evo = IsLoggedIn() ? UserContext.Current.CurrentTenant?.TenantID : string.Empty;
                // Renderers call back into QuerySubReport on this same instance, so sub-reports
                // share its caches and tenant state with the main export.
                _ExportSetting.GetSubReportFunction = QuerySubReport;
                _ExportSetting.EvoLicenseKey = setting.EvoLicenseKey;
                _ExportSetting.WebUrl = setting.WebUrl;
                _ExportSetting.ConversionDelay = setting.ExportConversionDelay;
                _ExportSetting.NavigationTimeout = setting.ExportNavigationTimeout;
                _ExportSetting.PageSize = setting.PageSize;
                _ExportSetting.TenantId = tenant?.Id;
                _ExportSetting.CurrentTenant = UserContext.Current?.CurrentTenant?.Id;
                // When the token call returns null, AccessToken is null rather than an exception
                // being raised; a missing current user passes null name and tenant.
                _ExportSetting.AccessToken = userLogic.AuthenticationLogic.GetAutoAccessToken(UserContext.Current.CurrentUser?.UserName, UserContext.Current.CurrentUser?.TenantId, evo)?.Token;
                // Looks up a report with the first argument as the category name, the second as
                // the subcategory name and alias as the report name; it yields null when nothing
                // matches.
                _ExportSetting.GetReportIdFunction = (id, name, alias, tenantId) =>
                {
                    var report = _Repository.GetReportDefinitionByName(new ReportDefinition { Name = alias, Category = new Category { Name = id }, SubCategory = new Category { Name = name }, TenantId = tenantId });

                    return report?.Id;
                };
            }
        }

        /// <summary>
        /// The source is chosen in this order: draft id, inline definition, stored report id; if
        /// none is set, ReportID.Value throws.
        /// </summary>
        public ExportContext QueryReportDefinition(ExportRequest request)
        {
            ReportDefinition definition;
            if (request.DraftID.HasValue)
            {
                definition = _ReportDesignerLogic.GetReportAsDraftForPrinting(request.DraftID.Value);
                // A draft gets the calculated fields, dynamic source fields and live filters of
                // the stored report with the same id.
                definition = GetLatestCalculatedFieldAndFilter(definition);
            }
            else if (request.ReportDefinition != null)
            {
                definition = GetLatestCalculatedFieldAndFilter(request.ReportDefinition);
            }
            else
            {
                // A stored definition skips the calculated-field refresh that the other two paths
                // get.
                definition = _ReportDesignerLogic.GetReportDefinition(new ReportKey { Key = request.ReportID.Value });
            }

            // The cleanup returns a unique-name converted copy, so the result must be reassigned
            // rather than relying on in-place changes.
            definition = CleanSensitiveInfoDefinitionForExported(definition);

            // Version comes from the assembly that called this method, not necessarily the one
            // holding this class.
            return new ExportContext
            {
                Id = definition.Id,
                Name = definition.Name,
                IsExportDashboard = false,
                ExportReportDefinition = new ExportReportDefinition
                {
                    Version = Assembly.GetCallingAssembly().GetName().Version.ToString(),
                    ReportDefinition = definition
                }
            };
        }

        /// <summary>
        /// Uses the same precedence as QueryReportDefinition; only the stored-report path uses
        /// ReportPartId and Filters, and only the draft path uses SubReportFilters and QueryString.
        /// </summary>
        public ExportContext QueryReportData(ExportRequest request)
        {
            return request.DraftID.HasValue ? Query(request.DraftID.Value, request.SubReportFilters, request.QueryString)
                : (request.ReportDefinition != null ? Query(request.ReportDefinition) : Query(request.ReportID.Value, request.ReportPartId, request.Filters));
        }

        public ExportContext QueryDashboardDefinition(ExportRequest request)
        {
            var definition = _Repository.GetDashboard(request.DashboardID.Value, false);
            var reportDefinitions = new List<ReportDefinition>();
            // Definitions are gathered once per distinct report id, and only from parts in the
            // Normal state.
            var reportIds = definition.DashboardParts.Where(g => g.State == (int)Constants.Entity.ModelState.Normal).Select(g => g.ReportId).Distinct().ToList();
            foreach (var reportId in reportIds)
            {
                var reportDefinition = _ReportDesignerLogic.GetReportDefinition(new ReportKey { Key = reportId });

                reportDefinition = CleanSensitiveInfoDefinitionForExported(reportDefinition);
                reportDefinitions.Add(reportDefinition);
            }

            // A second load supplies SourceId; when it is missing, the dashboard's own id is used.
            var dashboard = _Repository.Select<DashboardDefinition>(request.DashboardID.Value);
            definition.SourceId = dashboard?.SourceId ?? definition.Id;
            definition.Subscriptions = new List<Subscription>();
            // Parts and common filters that are not Deleted are kept, so parts in other non-Normal
            // states stay in the exported definition.
            definition.DashboardParts = definition.DashboardParts.Where(g => (int)g.State != (int)Constants.Entity.ModelState.Deleted).ToList();
            definition.CommonFilterFields = definition.CommonFilterFields.Where(pf => (int)pf.State != (int)Constants.Entity.ModelState.Deleted).ToList();
            // A blank part filter value falls back to its linked filter field's value, e.g. ""
            // with FilterField.Value "East" becomes "East".
            definition.DashboardParts.ForEach(dp => dp.Filters?.ForEach(f => f.Value = string.IsNullOrWhiteSpace(f.Value) ? f.FilterField?.Value : f.Value));
            // Accesses already on the definition are kept when non-empty; otherwise they are
            // loaded by dashboard id.
            definition.Accesses = definition.Accesses != null && definition.Accesses.Count > 0 ? definition.Accesses : _Repository.SelectByField<UserPermission>(model => model.DashboardId, definition.Id).ToList();
            // Then narrowed to Normal user-type assignments, the opposite of report export, which
            // keeps only non-user assignments.
            definition.Accesses = definition.Accesses.Where(g => (int)g.AssignedType == (int)AssignedType.User && g.State == (int)Constants.Entity.ModelState.Normal).ToList();

            // The visitor works on the definition in place, so no result is reassigned.
            CleanSensitiveInfoDashboardDefinitionForExported(definition);

            return new ExportContext
            {
                Id = definition.Id,
                Name = definition.Name,
                ExportDashboardDefinition = new ExportDashboardDefinition
                {
                    Version = Assembly.GetCallingAssembly().GetName().Version.ToString(),
                    DashboardDefinition = definition,
                    ReportDefinitions = reportDefinitions
                }
            };
        }

        /// <summary>
        /// An inline dashboard definition selects its part by index; otherwise the dashboard, part,
        /// report and report-part ids are passed on.
        /// </summary>
        public ExportContext QueryDashboardData(ExportRequest request)
        {
            return request.DashboardDefinition != null ? Query(request.DashboardDefinition, request.DashboardPartIndex, request.Filters) 
                : Query(request.DashboardID, request.DashboardPartID, request.ReportID, request.ReportPartId, request.Filters);
        }

        /// <summary>
        /// Stores the sub-report filters and query string in fields before loading, so every part
        /// built later on this instance falls back to them.
        /// </summary>
        public ExportContext Query(Guid draftId, List<FilterItem> subReportFilters, string queryString)
        {
            _subReportFilters = subReportFilters;
            _queryString = queryString;
            var report = _ReportDesignerLogic.GetReportAsDraftForPrinting(draftId);

            // Passing the draft id makes the shared setting record it as both DraftId and
            // MasterReportId.
            return Query(report, draftId);
        }

        public ExportContext Query(ReportDefinition reportDefinition, Guid? draftId = null)
        {
            reportDefinition = GetLatestCalculatedFieldAndFilter(reportDefinition);
            // A null part id selects every part, and null filters make CopyFilters do nothing, so
            // each part queries with _subReportFilters.
            var context = BuilQueryCompositeReportContext(reportDefinition, null, null);
            // Sorting is by PositionY, then PositionX, e.g. parts at (y0,x5), (y0,x1), (y3,x0)
            // come out as (y0,x1), (y0,x5), (y3,x0).
            var contexts = context.Data.OrderBy(g => g.Definition.PositionY).ThenBy(g => g.Definition.PositionX).ToList();
            context.Data = contexts;
            // Because this is the shared setting, the DraftId set below stays on it for every
            // later context from this instance.
            context.Setting = _ExportSetting;

            if (draftId != null)
            {
                context.Setting.DraftId = draftId;
                context.Setting.MasterReportId = draftId;
            }

            return context;
        }

        /// <summary>
        /// Loads the stored report, applies the filters by alias, and builds either one part or all
        /// parts.
        /// </summary>
        public ExportContext Query(Guid reportId, Guid? reportPartId, List<FilterItem> filters)
        {
            var context = BuilQueryCompositeReportContext(reportId, reportPartId, filters);
            var contexts = context.Data.OrderBy(g => g.Definition.PositionY).ThenBy(g => g.Definition.PositionX).ToList();
            context.Data = contexts;
            context.Setting = _ExportSetting;

            return context;
        }
        
        /// <summary>
        /// Indexes the parts list directly, so a bad index throws; the part's report is exported
        /// whole, with only the given filters and without the dashboard's part filters or common
        /// filters.
        /// </summary>
        public ExportContext Query(DashboardDefinition dashboardDefinition, int dashboardPartIndex, List<FilterItem> filters)
        {
            return Query(null, null, dashboardDefinition.DashboardParts[dashboardPartIndex].ReportId, null, filters);
        }

        /// <summary>
        /// A dashboard id takes priority; otherwise reportId must have a value or Value throws.
        /// </summary>
        public ExportContext Query(Guid? dashboardId, Guid? dashboarPartId, Guid? reportId, Guid? reportPartId, List<FilterItem> filters)
        {
            var context = dashboardId.HasValue ? BuilQueryCompositeDashboardContext(dashboardId.Value, dashboarPartId, filters) : 
                BuilQueryCompositeReportContext(reportId.Value, reportPartId, filters);
            var contexts = context.Data.OrderBy(g => g.Definition.PositionY).ThenBy(g => g.Definition.PositionX).ToList();
            context.Data = contexts;
            context.Setting = _ExportSetting;

            return context;
        }

        /// <summary>
        /// Returns null when the settings lack a report id or part ids; otherwise it builds one
        /// ExportData per resolvable sub-report part, filtered by the current master record.
        /// </summary>
        public ExportContext QuerySubReport(dynamic subReportSettings, IDictionary<string, object> record, List<object> fieldsMapping, Guid? masterReportId)
        {
            if (subReportSettings.ReportId == null || subReportSettings.ReportPartIds == null) 
                return null;

            var contexts = new List<ExportData>();
            var filters = new List<FilterItem>();
            var subReportKey = subReportSettings.ReportId.ToString();
            // Part ids arrive as one string split on the separator constant.
            var subReportKeys = new List<string>(subReportSettings.ReportPartIds.ToString().Split(ExportConstant.SubReportKeySeparator));
            var fieldMappings = subReportSettings.FieldMappings;
            bool inheritMasterReportFilter = subReportSettings.Options.InheritMasterReportFilter;
            var filterKeys = new StringBuilder();

            // Each mapping turns the master record's value for the source field into a linked
            // filter on the sub-report's filter field.
            foreach (var mapping in fieldMappings)
            {
                // Finds the entry whose Id string equals the mapping's SourceFieldId string and
                // takes its Name; no match, or a record without that name, throws.
                var fieldName = ((dynamic)fieldsMapping.FirstOrDefault(f => ((dynamic)f).Id.ToString() == mapping.SourceFieldId.ToString())).Name.ToString();
                var value = record[fieldName];

                filters.Add(new FilterItem
                {
                    Key = mapping.FilterFieldId,
                    Value = Convert.ToString(value),
                    LinkReportFilter = true
                });

                // Accumulates "filterId=value;" pairs, e.g. mappings F1→10 and F2→"A" give
                // "F1=10;F2=A;", so each distinct set of master values forms its own cache key.
                filterKeys.AppendFormat("{0}={1};", mapping.FilterFieldId, Convert.ToString(value));
            }

            var subReportId = new StringBuilder(subReportKey);
            var queryString = string.Empty;
            // Only the JSON is cached; deserializing it on each call gives every call its own
            // ReportDefinition, so changes made while building parts stay within that call.
            if (!_reportPartContents.TryGetValue(subReportKey, out queryString))
            {
                queryString = JsonConvert.SerializeObject(_Repository.GetReportById(Guid.Parse(subReportKey)));
                _reportPartContents.Add(subReportKey, queryString);
            }

            var reportDefinition = JsonConvert.DeserializeObject<ReportDefinition>(queryString, new ReportPartContentConverter());

            // If the id list holds the relationship marker constant, every part of the report is
            // used; otherwise each id is parsed and looked up, and ids that match no part become
            // nulls that the loop skips.
            IEnumerable<ReportPartDefinition> reportParts = !subReportKeys.Contains(ExportConstant.ReportRelationshipID) ? subReportKeys.Select(subRportKey => reportDefinition
            .ReportPart.FirstOrDefault(rp => rp.Id == Guid.Parse(subRportKey))) : reportDefinition.ReportPart;

            foreach (var reportPart in reportParts)
            {
                if (reportPart is null)
                    continue;
                // The cache key combines the part id, the mapped filter pairs and the inherit
                // flag.
                var definitionId = $"reportPartId='{reportPart.Id}' subReportId='{filterKeys}' masterReportId='{inheritMasterReportFilter}'";
                // The returned SubReportId is the report id followed by the key text of every part
                // used.
                subReportId.Append(definitionId);

                // Only a cache miss runs the query; a hit adds the same ExportData object that was
                // stored earlier.
                if (!_cachedExportData.ContainsKey(definitionId))
                    _cachedExportData.Add(definitionId, BuildQueryCompositeReportPartContext(reportDefinition, reportPart, filters, null, masterReportId, inheritMasterReportFilter));

                contexts.Add(this._cachedExportData[definitionId]);
            }

            var context = new ExportContext
            {
                Id = Guid.Parse(subReportKey),
                Name = reportDefinition.Name,
                Header = reportDefinition.HeaderContent,
                Footer = reportDefinition.FooterContent,
                TitleDescription = reportDefinition.TitleDescriptionContent,
                IsExportDashboard = false,
                Data = contexts,
                SubReportId = subReportId.ToString()
            };

            return context;
        }

        /// <summary>
        /// Mutates and returns the same object; the stored report's calculated and dynamic source
        /// fields replace the given ones only when the stored copy has at least one calculated
        /// field.
        /// </summary>
        private ReportDefinition GetLatestCalculatedFieldAndFilter(ReportDefinition reportDefinition)
        {
            var definition = _ReportDesignerLogic.GetReportDefinition(new ReportKey { Key = reportDefinition.Id });
            if (definition != null)
            {
                if (definition.CalculatedFields.Any())
                {
                    reportDefinition.CalculatedFields = definition.CalculatedFields;
                    reportDefinition.DynamicQuerySourceFields = definition.DynamicQuerySourceFields;
                }
            }

            // Deleted items are removed in place whichever source the lists came from.
            reportDefinition.CalculatedFields.RemoveAll(g => (int)g.State == (int)Constants.Entity.ModelState.Deleted);
            reportDefinition.DynamicQuerySourceFields.RemoveAll(qs => (int)qs.State == (int)Constants.Entity.ModelState.Deleted);

            // Only a null FilterFields list is tolerated here; ReportFilter itself must be
            // present.
            if (reportDefinition.ReportFilter.FilterFields != null)
            {
                reportDefinition.ReportFilter.FilterFields.RemoveAll(f => (int)f.State == (int)Constants.Entity.ModelState.Deleted);
            }

            return reportDefinition;
        }

        /// <summary>
        /// Loads the dashboard and passes no common-filter override, so the definition's own common
        /// filters apply.
        /// </summary>
        private ExportContext BuilQueryCompositeDashboardContext(Guid dashboardId, Guid? dashboardPartId, List<FilterItem> filters)
        {
            var definition = _Repository.GetDashboard(dashboardId, false);

            return BuilQueryCompositeDashboardContext(definition, null, dashboardPartId, filters);
        }

        private ExportContext BuilQueryCompositeDashboardContext(DashboardDefinition definition, List<CommonFilterField> commonFilters, Guid? dashboardPartId, List<FilterItem> filters)
        {
            if (definition == null)
                throw new TelteraException(Messages.InvalidReportPhysicalChangeShortMessage);

            // Only live parts are exported; a part id narrows the export to that one part.
            var parts = definition.DashboardParts.Where(g => g.State == (int)Constants.Entity.ModelState.Normal
                && (!dashboardPartId.HasValue || g.Id == dashboardPartId.Value));
            // The whole-dashboard and single-part flags are always opposite, chosen by whether a
            // part id was given.
            var context = new ExportContext
            {
                Id = definition.Id,
                Name = definition.Name,
                IsExportDashboard = !dashboardPartId.HasValue,
                IsExportDashboardPart = dashboardPartId.HasValue,
                Data = new List<ExportData>()
            };
            foreach (var part in parts)
            {
                // Common filters come from the argument, else the definition, else an empty list;
                // GetCommonFilters writes into the part's own filter objects before they are
                // copied out.
                var dashboardFilters = GetCommonFilters(part, commonFilters ?? definition.CommonFilterFields ?? new List<CommonFilterField>(), filters);
                context.Data.Add(BuildQueryCompositeDashboardPartContext(part, dashboardFilters));
            }

            return context;
        }

        /// <summary>
        /// Writes the filters into the definition's filter fields by alias and then builds each
        /// selected part with the same list; a part id that matches nothing yields empty Data.
        /// </summary>
        private ExportContext BuilQueryCompositeReportContext(ReportDefinition definition, Guid? reportPartId, List<FilterItem> filters)
        {
            CopyFilters(definition, filters);
            var parts = definition.ReportPart.Where(g => !reportPartId.HasValue || g.Id == reportPartId.Value).ToList();

            return new ExportContext
            {
                Id = definition.Id,
                Name = definition.Name,
                Data = parts.Select(part => BuildQueryCompositeReportPartContext(definition, part, filters)).ToList()
            };
        }

        /// <summary>
        /// Loads a fresh stored report and throws when the report or the part is missing; the given
        /// ExportDefinition keeps the dashboard's layout.
        /// </summary>
        private ExportData BuildQueryCompositeReportPartContext(Guid reportId, Guid reportPartId, List<FilterItem> filters, ExportDefinition definition, DashboardPart dashboardPart)
        {
            var report = _ReportDesignerLogic.GetReportDefinition(new ReportKey { Key = reportId });
            var reportPart = report?.ReportPart.FirstOrDefault(g => g.Id == reportPartId);
            if (reportPart == null)
                throw new TelteraException(Messages.InvalidReportPhysicalChangeShortMessage);

            CopyFilters(report, filters);

            return BuildQueryCompositeReportPartContext(report, reportPart, filters, definition);
        }

        private List<FilterItem> GetCommonFilters(DashboardPart dashboardPart, List<CommonFilterField> commonFilters, List<FilterItem> filters)
        {
            // assign value from common filter to child filter
            foreach (var filter in commonFilters)
            {
                // For each common filter, only the first child filter whose field id is among that
                // common filter's fields is overwritten, then the inner loop stops.
                foreach (var childFilter in dashboardPart.Filters)
                {
                    if (filter.FilterFields.Any(ff => ((dynamic)ff).Id == childFilter.FilterFieldId))
                    {
                        childFilter.OperatorId = filter.OperatorId;
                        childFilter.Value = filter.Value;
                        break;
                    }
                }
            }

            // Request filters are applied after the common filters, so they win; each key is
            // parsed as a Guid during the match, so a non-Guid key throws when the part has
            // filters, and keys with no match are ignored.
            if (filters != null)
            {
                foreach (var filter in filters)
                {
                    var childFilter = dashboardPart.Filters.FirstOrDefault(ff => ff.FilterFieldId == Guid.Parse(filter.Key));
                    if (childFilter != null)
                    {
                        childFilter.OperatorId = filter.OperatorId;
                        childFilter.Value = filter.Value;
                    }
                }
            }

            // Every child filter of the part is emitted; a null operator becomes Guid.Empty, which
            // CopyFilters treats as keeping the field's own operator.
            var dashboardFilters = new List<FilterItem>();
            foreach (var filter in dashboardPart.Filters)
            {
                dashboardFilters.Add(new FilterItem
                {
                    Key = filter.FilterFieldId.ToString(),
                    OperatorId = filter.OperatorId ?? Guid.Empty,
                    Value = filter.Value
                });
            }

            return dashboardFilters;
        }

        /// <summary>
        /// Throws when no stored report has this id.
        /// </summary>
        private ExportContext BuilQueryCompositeReportContext(Guid reportId, Guid? reportPartId, List<FilterItem> filters)
        {
            var reportKey = new ReportKey { Key =  reportId };
            var definition = _ReportDesignerLogic.GetReportDefinition(reportKey);
            if (definition == null)
                throw new TelteraException(Messages.InvalidReportPhysicalChangeShortMessage);

            return BuilQueryCompositeReportContext(definition, reportPartId, filters);
        }

        private ExportData BuildQueryCompositeDashboardPartContext(DashboardPart dashboardPart, List<FilterItem> dashboardFilters)
        {
            var definition = new ExportDefinition();
            // An untitled part takes a type name as its title: the text-metric constant when the
            // type matches it ignoring case, otherwise the metric constant.
            definition.PartTitle = dashboardPart.Title ?? (ReportConstants.REPORT_PART_TEXTMETRIC.Equals(dashboardPart.Type, StringComparison.OrdinalIgnoreCase) ? ReportConstants.REPORT_PART_TEXTMETRIC : ReportConstants.REPORT_PART_TYPE_METRIC);
            definition.PositionX = dashboardPart.PositionX;
            definition.PositionY = dashboardPart.PositionY;
            definition.Height = dashboardPart.Height;
            definition.Width = dashboardPart.Width;
            definition.DashboardPartContent = dashboardPart.DashboardPartContent;
            // Parts with a null or text-metric type are emitted with layout and content only and
            // no query; every other part needs both ReportId and ReportPartId to have values.
            if (string.IsNullOrEmpty(dashboardPart.Type) || ReportConstants.REPORT_PART_TEXTMETRIC.Equals(dashboardPart.Type, StringComparison.OrdinalIgnoreCase))
            {
                definition.ReportId = dashboardPart.ReportId;
                definition.ReportPartId = null;
                definition.PartType = ReportConstants.REPORT_PART_TEXTMETRIC;
                definition.PartContent = dashboardPart.Content;

                var context = new ExportData
                {
                    Definition = definition
                };
                return context;
            }

            return BuildQueryCompositeReportPartContext(dashboardPart.ReportId.Value, dashboardPart.ReportPartId.Value, dashboardFilters, definition, dashboardPart);
        }

        /// <summary>
        /// Matches filters to fields by alias; the value is always copied, the operator only when
        /// it is not Guid.Empty, and unmatched keys are ignored.
        /// </summary>
        private void CopyFilters(ReportDefinition report, List<FilterItem> filters)
        {
            if (filters == null) return;

            foreach (var filter in filters)
            {
                var field = report.ReportFilter.FilterFields.FirstOrDefault(ff => ff.Alias == filter.Key);
                if (field != null)
                {
                    field.Value = filter.Value;

                    if (filter.OperatorId != Guid.Empty)
                    {
                        field.OperatorId = filter.OperatorId;
                    }
                }
            }
        }

        private ExportData BuildQueryCompositeReportPartContext(ReportDefinition reportDefinition, ReportPartDefinition reportPart, List<FilterItem> filters, ExportDefinition definition = null, Guid? masterReportId= null, bool inheritMasterReportFilter = false)
        {
            // The fusion query takes the part's position within the definition, which is -1 if the
            // part is absent.
            int reportPartIndex = reportDefinition.ReportPart.FindIndex(g => g.Id == reportPart.Id);

            // A definition passed in by the caller keeps its layout; otherwise the layout comes
            // from the report part. Ids, type and content are overwritten in both cases.
            definition = definition ?? new ExportDefinition
            {
                PartTitle = reportPart.Title,
                PositionX = reportPart.PositionX,
                PositionY = reportPart.PositionY,
                Height = reportPart.Height,
                Width = reportPart.Width,
            };
            definition.ReportId = reportPart.ReportId;
            definition.ReportPartId = reportPart.Id;
            definition.PartType = reportPart.ReportPartContent.Type;
            definition.PartContent = reportPart.Content;

            reportDefinition.PreviewRecord = ReportConstants.PROCESSING_THIRD_POOL;

            // An empty result remains when the query is skipped or fails.
            var metadata = new FusionResult();
            try
            {
                // The query runs for Excel, Word, image and PDF exports, for any metric,
                // text-metric or form part, and for gauges that pass the vertical check; anything
                // else gets empty data.
                if (CanCreateSubContext(_ExportType, reportPart.ReportPartContent.Type, reportPart.Content))
                {
                    // The tenant fills in whichever side is missing: the definition gets the
                    // instance tenant, or the instance adopts the definition's tenant.
                    if (!reportDefinition.TenantId.HasValue && _Tenant != null) reportDefinition.TenantId = _Tenant.Id;
                    if (_Tenant == null && reportDefinition.TenantId.HasValue)
                        _Tenant = new Tenants { Id = reportDefinition.TenantId.Value };

                    // The filter setting is saved to JSON before the query and restored
                    // afterwards, so the returned FilterSetting reflects the state before the
                    // query.
                    var filterFunctionJson = JsonConvert.SerializeObject(reportDefinition.ReportFilter);

                    // Need to run the query
                    metadata = _FusionLogic.Query(reportDefinition, reportPartIndex, _Tenant?.Id, ExportConstants.DEFAULT_TIMEZONE_OFFSET,
                        filters ?? _subReportFilters, masterReportId, inheritMasterReportFilter);

                    reportDefinition.ReportFilter = JsonConvert.DeserializeObject<ReportFilterSetting>(filterFunctionJson);
                    // When inheriting the master filter, the content comes from the definition's
                    // part with the same id; otherwise DefaultIfEmpty yields the original
                    // reportPart's content.
                    definition.PartContent = reportDefinition.ReportPart.Where(s => inheritMasterReportFilter && s.Id == reportPart.Id).DefaultIfEmpty(reportPart).First().Content;
                }
            }
            catch (Exception ex)
            {
                _Logger?.Info(ex.Message, ex);
            }

            ProcessFilterValue(reportDefinition);

            // When no filters were passed, FilterItems is rebuilt from the fields' alias and
            // value, and OverridingFilter is true exactly in that case.
            return new ExportData
            {
                Definition = definition,
                Data = metadata,
                FilterSetting = reportDefinition.ReportFilter,
                FilterItems = filters ?? reportDefinition.ReportFilter.FilterFields.Select(ff => new FilterItem { Key = ff.Alias, Value = ff.Value }).ToList(),
                InheritMasterReportFilter = inheritMasterReportFilter,
                OverridingFilter = filters == null,
                QueryString = _queryString
            };
        }

        /// <summary>
        /// Fills ComparisionValue for display: a Guid value under the desired-value operator
        /// becomes a time-period name, any other Guid value becomes a query field's alias, or its
        /// name when the alias is empty.
        /// </summary>
        private void ProcessFilterValue(ReportDefinition definition)
        {
            foreach(var filter in definition.ReportFilter.FilterFields)
            {
                if (Guid.TryParse(filter.Value, out var id))
                {
                    if (filter.OperatorId != null &&
                        filter.OperatorId.Value == FilterOperator.ValueIsDesiredValue.GetUid())
                    {
                        var timePeriod = TimePeriods.All.FirstOrDefault(g => g.Id == id);
                        filter.ComparisionValue = timePeriod != null ? timePeriod.Name : filter.Value;
                    }
                    else
                    {
                        var queryField = _Repository.GetQuerySourceFieldById(id);
                        filter.ComparisionValue = queryField != null ? (string.IsNullOrEmpty(queryField.Alias) ? queryField.Name : queryField.Alias) : filter.Value;
                    }
                }
                else
                {
                    // Non-Guid values are copied as they are, e.g. "sales" stays "sales"; Guids
                    // that resolve to nothing also keep the raw value.
                    filter.ComparisionValue = filter.Value;
                }
            }
        }

        private bool CanCreateSubContext(ExportType type, string reportPartType, string reportPartContent)
        {
            if (type == ExportType.Excel || type == ExportType.Word || type == ExportType.Image || type == ExportType.Pdf
                || reportPartType == ReportConstants.REPORT_PART_TEXTMETRIC || reportPartType == ReportConstants.REPORT_PART_TYPE_METRIC
                || reportPartType == ReportConstants.REPORT_PART_TYPE_FORM)
            {
                return true;
            }

            // For circular and linear gauges, the content is deserialized; a gauge with no
            // separator elements never queries.
            if (new[] { ReportConstants.REPORT_PART_TYPE_CIRCULAR_GAUGE, ReportConstants.REPORT_PART_TYPE_LINEAR_GAUGE }.Contains(reportPartType))
            {
                var gauge = JsonConvert.DeserializeObject<ReportPartGauge>(reportPartContent, new ReportPartContentConverter());

                return gauge.Separators.Elements.Any() ? CanCreateVerticalGaugeSubContext(gauge.Properties) : false;
            }

            return false;
        }

        /// <summary>
        /// A missing layout or any listed named layout returns false; otherwise the draw-vertical
        /// property decides, and its absence returns false.
        /// </summary>
        private bool CanCreateVerticalGaugeSubContext(KeyValue properties)
        {
            var layout = properties.ContainsKey(ReportConstants.REPORT_PART_GAUGE_LAYOUT) ? properties[ReportConstants.REPORT_PART_GAUGE_LAYOUT].ToString() : string.Empty;
            if (string.IsNullOrEmpty(layout) ||
                layout == ReportConstants.REPORT_PART_GAUGE_LAYOUT_TOP ||
                layout == ReportConstants.REPORT_PART_GAUGE_LAYOUT_BOTTOM ||
                layout == ReportConstants.REPORT_PART_GAUGE_LAYOUT_LEFT ||
                layout == ReportConstants.REPORT_PART_GAUGE_LAYOUT_RIGHT ||
                layout == ReportConstants.REPORT_PART_GAUGE_LAYOUT_TOP_LEFT ||
                layout == ReportConstants.REPORT_PART_GAUGE_LAYOUT_TOP_CENTER ||
                layout == ReportConstants.REPORT_PART_GAUGE_LAYOUT_TOP_RIGHT ||
                layout == ReportConstants.REPORT_PART_GAUGE_LAYOUT_BOTTOM_LEFT ||
                layout == ReportConstants.REPORT_PART_GAUGE_LAYOUT_BOTTOM_RIGHT ||
                layout == ReportConstants.REPORT_PART_GAUGE_LAYOUT_BOTTOM_CENTER)
                return false;

            if (!properties.TryGetValue(ReportConstants.REPORT_PART_GAUGE_DRAW_VERTICAL, out dynamic drawsVertically))
                return false;

            // Convert.ToBoolean accepts a bool or a string such as "true" or "False".
            return Convert.ToBoolean(drawsVertically.Value);
        }

        /// <summary>
        /// For each form part, parses its HTML and turns each embedded-report tag with a parsable
        /// reportId into looked-up part data sized by the tag's width and height.
        /// </summary>
        private void QueryEmbeddedreportContent(ExportContext context)
        {
            var reportPartForms = context.Data.Where(g => g.Definition.PartType == ReportConstants.REPORT_PART_TYPE_FORM);
            if (!reportPartForms.Any()) return;

            foreach (var reportPartForm in reportPartForms)
            {
                var embeddedReportContents = new List<EmbeddedReportContent>();
                var content = JsonConvert.DeserializeObject<ReportPartForm>(reportPartForm.Definition.PartContent);
                if (content.HtmlContent != null)
                {
                    var html = new HtmlDocument();
                    html.LoadHtml(content.HtmlContent);
                    var embeddedReports = html.DocumentNode.Descendants("teltera-embeddedreport");
                    foreach (var embeddedReport in embeddedReports)
                    {
                        var guid = GetReportId(embeddedReport);

                        if (guid != null)
                        {
                            // Trims the outer parentheses and splits on commas, e.g.
                            // "(Sales,Monthly)" gives "Sales" and "Monthly"; any other piece
                            // count, as with a comma inside a name, skips the tag.
                            var embeddedReportContent = embeddedReport.InnerText.Trim('(', ')').Split(',');

                            if (embeddedReportContent.Count() == 2)
                            {
                                var reportName = embeddedReportContent[0].HtmlDecode();
                                var reportAlias = embeddedReportContent[1].HtmlDecode();
                                // The width and height attributes must both exist and hold
                                // integers, or the parse throws.
                                var width = int.Parse(embeddedReport.Attributes["width"].Value);
                                var height = int.Parse(embeddedReport.Attributes["height"].Value);
                                // Falls back to the current tenant when the setting has no tenant
                                // id.
                                var embeddedReportContetInfo = _ReportDesignerLogic.GetEmbededReport(_ExportSetting.TenantId ?? _ExportSetting.CurrentTenant, guid, reportName, reportAlias);
                                if (embeddedReportContetInfo.ReportId != null && embeddedReportContetInfo.ReportPartId != null)
                                {
                                    // Null filters make the embedded part query with the fields'
                                    // stored filter values, or with _subReportFilters if those
                                    // were set.
                                    embeddedReportContetInfo.ExportData = BuildQueryCompositeReportPartContext((Guid)embeddedReportContetInfo.ReportId, (Guid)embeddedReportContetInfo.ReportPartId, null, null, null);
                                    embeddedReportContetInfo.ExportData.OverridingWidth = width;
                                    embeddedReportContetInfo.ExportData.OverridingHeight = height;
                                    embeddedReportContents.Add(embeddedReportContetInfo);
                                }
                            }
                        }
                    }

                    // Assigned even when empty, replacing any earlier list; forms with null HTML
                    // keep whatever they had.
                    reportPartForm.EmbeddedReportContents = embeddedReportContents;
                }
            }
        }

        /// <summary>
        /// Returns null when the attribute is missing or is not a valid Guid.
        /// </summary>
        private static Guid? GetReportId(HtmlNode reportContent)
        {
            return Guid.TryParse(reportContent.Attributes["reportId"]?.Value, out Guid guid) ? guid : null;
        }

        /// <summary>
        /// Counts a user as logged in only when they have a tenant id.
        /// </summary>
        private bool IsLoggedIn()
        {
            var user = UserContext.Current.CurrentUser;
            return user != null && user.TenantId.HasValue;
        }

        /// <summary>
        /// The report must exist in the repository. It takes SourceId from the stored copy (falling
        /// back to its id), keeps only non-user accesses, attaches the stored part records by id,
        /// and converts to unique names. The result is the adaptor's object, which later steps then
        /// modify.
        /// </summary>
        private ReportDefinition CleanSensitiveInfoDefinitionForExported(ReportDefinition definition)
        {
            var source = _Repository.GetReportById(definition.Id);
            definition.SourceId = source.SourceId ?? source.Id;

            definition.Accesses = _Repository.SelectByField<UserPermission>(g => g.ReportId, definition.Id).Where(g => (int)g.AssignedType != (int)AssignedType.User).ToList();

            definition.UsingFieldIds = definition.UsingFieldIds ?? definition.GetUsingFieldIds();

            var reportParts = _Repository.GetReportPartsByReportId(definition.Id);
            // Parts with no stored match get a null ReportPartShareS3.
            definition.ReportPart.ForEach(p => p.ReportPartShareS3 = reportParts.FirstOrDefault(rps => rps.Id == p.Id));

            MelsaLor.Core.Utility.ReportUtility.UpdateReportUsingDataModel(definition, CustomComponentFactory);

            var adaptor = new ReportDefinitionAdaptor(definition, _Repository, null);
            definition = adaptor.ConvertToUniqueNameFormat();

            CleanSensitiveInfoReportDefinition(definition);

            definition.ReportRelationship = definition.ReportRelationship ?? new List<Relationship>();
            // The relationship list is defaulted to empty, so Relationships is always valid JSON,
            // e.g. "[]" when there are no relationships.
            definition.Relationships = JsonConvert.SerializeObject(definition.ReportRelationship, MelsaLor.Framework.Utility.SerializeUtil.DefinitionExportSettings);

            // The tenant name is blanked so the exported definition carries none.
            definition.TenantName = string.Empty;

            return definition;
        }

        private void CleanSensitiveInfoReportDefinition(ReportDefinition definition)
        {
            // The visitor walks the definition and changes it in place.
            var sensitiveInfoRemover = new SensitiveInfoRemoverReportVisitor(_ReportDesignerLogic);
            definition.Accept(sensitiveInfoRemover);
        }

        private void CleanSensitiveInfoDashboardDefinitionForExported(DashboardDefinition definition)
        {
            // The visitor works on the dashboard in place with access to the repository.
            var sensitiveInfoRemover = new SensitiveInfoRemoverDashboardVisitor(_Repository);
            definition.Accept(sensitiveInfoRemover);
        }
    }
}
