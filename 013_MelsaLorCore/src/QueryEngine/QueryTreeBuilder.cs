/*
 * Builds the query tree for one report part of a report definition. Inputs are stored in instance
 * fields, either by the Set methods or by the BuildTree overload that takes parameters. The
 * parameterless BuildTree then edits the totals of that report part and builds the auxiliary total
 * trees through a delegate back into this class. Last, it runs the activity workflow over a
 * context assembled from those fields, using defaults for anything missing. Because every input
 * lives in a field, each build reads whatever was stored last.
 */
namespace MelsaLor.Core.QueryEngine
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using CacheProvider;
    using Factories;
    using Framework.Components.QueryExpressionTree;
    using Framework.Components.SequenceWorkflows;
    using Framework.Constants;
    using Framework.CustomConfiguration;
    using Framework.Models;
    using Framework.Models.Paging;
    using Framework.Models.ReportDesigner;
    using Framework.Models.Setting;
    using QueryTreeBuilderActivities;

    public partial class QueryTreeBuilder : IQueryTreeBuilder
    {
        #region Private Properties
        private ReportDefinition _reportDefinition;
        private int _reportPartIndex;
        /// <summary>
        /// -1 matches the default of SetReportDefinition; CreateContext passes this value on
        /// whenever a caller gives no level.
        /// </summary>
        private int _expandLevel = -1;
        private List<FilterItem> _drillDownFilters;
        private IExtensibilityFactory _extensibility;
        private PagingInfo _paging;
        private PerformanceSetting _performanceSetting;
        private OtherSetting _otherSetting;
        private SecuritySetting _securitySetting;
        private GlobalSetting _globalSetting;
        private List<Guid> _definedAccessFields;
        private bool _printQuery = false;
        private bool _overrideQueryLimit = false;
        private IAdHocConfig _adHocConfig;
        #endregion

        /// <summary>
        /// Private property over _overrideQueryLimit; SetAdvancedSetting writes it and
        /// CreateContext copies it into every context.
        /// </summary>
        bool overrideQueryLimit { get { return this._overrideQueryLimit; } set { this._overrideQueryLimit = value; } }

        public QueryTreeBuilder()
        {
        }

        /// <summary>
        /// A null argument keeps the value stored earlier by the Set methods rather than clearing
        /// it, so settings configured once survive repeated calls; only the config falls back to
        /// AdHocConfig.Instance instead of the stored value.
        /// </summary>
        public QueryTree BuildTree(ReportDefinition reportDefinition, int reportPartIndex, IExtensibilityFactory extensibility = null, PagingInfo paging = null, PerformanceSetting performanceSetting = null, OtherSetting otherSetting = null, SecuritySetting securitySetting = null, IAdHocConfig adHocConfig = null)
        {
            _reportDefinition = reportDefinition;
            _reportPartIndex = reportPartIndex;
            _extensibility = extensibility ?? _extensibility;
            _paging = paging ?? _paging;
            _performanceSetting = performanceSetting ?? _performanceSetting;
            _otherSetting = otherSetting ?? _otherSetting;
            _securitySetting = securitySetting ?? _securitySetting;
            _adHocConfig = adHocConfig ?? AdHocConfig.Instance;
            return this.BuildTree();
        }

        public QueryTree BuildTree()
        {
            // The hook may return a replaced report definition; it is stored back in the field so
            // the preprocessing and every prerequisite tree below use the replaced one.
            if (AdHocConfig.Instance != null && AdHocConfig.OnPreExecute != null)
            {
                this._reportDefinition = AdHocConfig.OnPreExecute(this._reportDefinition);
            }

            // Order matters: preprocessing edits elements of the report part before the
            // prerequisite builders read the same definition, and both results must exist before
            // the main context is created from them.
            var preBuildQueryTreeInfo = this.PreProcessReportDefinition();
            var initialContext = this.BuildPrerequisiteQueryTree();
            QueryTreeBuilderContext context = this.CreateContext(prerequisiteQueryTreeContext: initialContext, preBuildQueryTreeInfo: preBuildQueryTreeInfo);
            SequenceWorkflow<QueryTreeBuilderActivity, QueryTreeBuilderContext> workflow = new SequenceWorkflow<QueryTreeBuilderActivity, QueryTreeBuilderContext>();
            workflow.Execute(context);
            QueryTree queryTree = context.QueryTree;


            // Union adds the reusable nodes of the prerequisite trees to the main tree's list,
            // dropping duplicates.
            queryTree.ContextData.ReUseableNode = queryTree.ContextData.ReUseableNode.Union(initialContext.ReUseableNode).ToList();

            return queryTree;
        }

        public PreBuildQueryTreeInfo PreProcessReportDefinition()
        {
            PreBuildQueryTreeInfo preBuildQueryTreeInfo = new PreBuildQueryTreeInfo();

            // A negative index means no report part is selected, so an empty info is returned and
            // the definition is left untouched.
            if (_reportPartIndex < 0)
                return preBuildQueryTreeInfo;

            var reportPartContent = _reportDefinition.ReportPart[_reportPartIndex].ReportPartContent;
            var allElements = reportPartContent.GetAllElements();
            // Read once before the loop; the value is not read again after SetAddColumnSideTotal
            // is called inside it.
            var bAddColumnSideTotal = reportPartContent.AddColumnSideTotal;
            foreach (var element in allElements)
            {
                // The three conditions are separate ifs, so one element can match several of them.
                if (element.HasFormat(ReportElementFormat.DrillDownField) || element.HasFormat(ReportElementFormat.BuildField))
                {
                    if (element.HasTotalSetting(EnumTotalSetting.DoRowSubTotal) == true)
                    {
                        element.SetFieldFunction(EnumTotalSetting.DoRowSubTotal, FieldFunction.Sum);
                        preBuildQueryTreeInfo.TempBuildSubTotal.Add(element.Field.FieldNameAlias);
                    }
                }
                // For example, a free-text element with a grand total while the part has a column
                // side total is handled by this block and by the next one.
                if ((element.HasFormat(ReportElementFormat.FunctionField) || element.HasFormat(ReportElementFormat.FreeText))
                    && element.HasTotalSetting(EnumTotalSetting.DoTotal) == true)
                {
                    element.SetFieldFunction(EnumTotalSetting.DoTotal, FieldFunction.Sum);
                    preBuildQueryTreeInfo.TempBuildGrandTotal.Add(element.Field.FieldNameAlias);
                }
                // Applies only when the part already asks for a column side total; any function
                // field or free text then sets it to true again and raises TempBuildSideTotal.
                if ((element.HasFormat(ReportElementFormat.FunctionField) || element.HasFormat(ReportElementFormat.FreeText))
                    && bAddColumnSideTotal == true)
                {
                    reportPartContent.SetAddColumnSideTotal(true);
                    preBuildQueryTreeInfo.TempBuildSideTotal = true;
                }
            }

            // Called once, after all element edits, on the same report part that was read above.
            _reportDefinition.ReportPart[_reportPartIndex].SyncReportPartContent();

            return preBuildQueryTreeInfo;
        }

        /// <summary>
        /// Runs only PrepareDataActivity on a fresh context for the given definition and index,
        /// without the tree workflow or prerequisite trees; the stored definition and index stay as
        /// they were, while settings, paging and filters still come from the fields.
        /// </summary>
        public QueryTreeBuilderContext GetReportRelatedData(ReportDefinition reportDefinition, int reportPartIndex, bool ignoreHiddenFilter = false)
        {
            QueryTreeBuilderContext context = this.CreateContext(reportDefinition, reportPartIndex);
            var prepareDataActivity = new PrepareDataActivity();
            prepareDataActivity.IgnoreHiddenFilter = ignoreHiddenFilter;
            prepareDataActivity.Execute(context);
            return context;
        }

        /// <summary>
        /// Unlike the BuildTree overload with parameters, each value is assigned as given, so
        /// passing null paging or filters clears earlier values.
        /// </summary>
        public void SetReportDefinition(ReportDefinition reportDefinition, int reportPartIndex, PagingInfo paging = null, bool printQuery = false, int expandLevel = -1, List<FilterItem> drillDownFilters = null)
        {
            this._reportDefinition = reportDefinition;
            this._reportPartIndex = reportPartIndex;
            this._paging = paging;
            this._printQuery = printQuery;
            this._expandLevel = expandLevel;
            this._drillDownFilters = drillDownFilters;
        }

        /// <summary>
        /// Null settings are stored as null; CreateContext then substitutes defaults, such as a
        /// QueryTimeoutValue of 300.
        /// </summary>
        public void SetAdvancedSetting(PerformanceSetting performanceSetting = null, OtherSetting otherSetting = null, SecuritySetting securitySetting = null, bool overrideQueryLimit = false)
        {
            this._performanceSetting = performanceSetting;
            this._otherSetting = otherSetting;
            this._securitySetting = securitySetting;
            this.overrideQueryLimit = overrideQueryLimit;
        }

        public void SetExtensibility(IExtensibilityFactory extensibility)
        {
            this._extensibility = extensibility;
        }

        /// <summary>
        /// The list reaches the context unchanged and has no default, so until this is called
        /// AccessibleFields is null.
        /// </summary>
        public void SetPermission(List<Guid> accessibleFields)
        {
            this._definedAccessFields = accessibleFields;
        }

        /// <summary>
        /// Handed to the prerequisite builders as a delegate; its context receives no prerequisite
        /// result, so each such tree starts with an empty PreBuiltQueryTree dictionary and an empty
        /// SideTotalLevels queue.
        /// </summary>
        private QueryTree buildQueryTree(BuildQueryTreeInfo i)
        {
            QueryTreeBuilderContext context = this.CreateContext(i);
            SequenceWorkflow<QueryTreeBuilderActivity, QueryTreeBuilderContext> workflow = new SequenceWorkflow<QueryTreeBuilderActivity, QueryTreeBuilderContext>();
            workflow.Execute(context);
            return context.QueryTree;
        }

        /// <summary>
        /// Builds the trees of the default subtotals, grand totals, side totals and drill-down
        /// normal totals that the main tree joins with. The subtotal builder already builds the
        /// default grand-total tree when it runs, so that tree is built once.
        /// </summary>
        private PrerequisiteQueryTreeResult BuildPrerequisiteQueryTree()
        {
            var result = new PrerequisiteQueryTreeResult();
            Func<BuildQueryTreeInfo, QueryTree> treeBuilder = buildQueryTree;
            // Each builder receives the accumulated result and returns it, so trees and side-total
            // levels from earlier builders are carried forward.
            result = new DefaultSubTotalBuilder(_reportDefinition, _reportPartIndex, _expandLevel, treeBuilder).BuildPreTree(result);
            // Runs only when the subtotal builder has not already stored a tree under the default
            // grand-total id.
            if (!result.PreBuiltQueryTree.ContainsKey(result.DefaultGrandTotalQueryTreeId))
                result = new DefaultGrandTotalBuilder(_reportDefinition, _reportPartIndex, _expandLevel, treeBuilder).BuildPreTree(result);
            result = new DefaultSideTotalBuilder(_reportDefinition, _reportPartIndex, _expandLevel, treeBuilder).BuildPreTree(result);
            // True only for a non-null, non-empty filter list.
            var hasDrilldownFilter = _drillDownFilters != null && _drillDownFilters.Any();
            result = new NormalTotalWithDrilldownLevelBuilder(_reportDefinition, _reportPartIndex, _expandLevel, treeBuilder, hasDrilldownFilter).BuildPreTree(result);
            return result;
        }

        public void SetGlobalSetting(GlobalSetting globalSetting)
        {
            this._globalSetting = globalSetting;
        }

        /// <summary>
        /// Each value comes from the argument when one is given, otherwise from the stored field,
        /// otherwise from a new default. For example, with no performance setting stored, the
        /// context gets a QueryTimeoutValue of 300.
        /// </summary>
        private QueryTreeBuilderContext CreateContext(ReportDefinition reportDefinition = null, int? reportPartIndex = default(int?), int? expandLevel = default(int?), bool isPrerequisiteQueryTree = false, PrerequisiteQueryTreeResult prerequisiteQueryTreeContext = null, PreBuildQueryTreeInfo preBuildQueryTreeInfo = null, PagingInfo paging = null)
        {
            // PreBuiltQueryTree and SideTotalLevels come from the prerequisite result when one is
            // passed, otherwise they are new and empty; AccessibleFields has no fallback and may
            // be null.
            var context = new QueryTreeBuilderContext()
            {
                Extensibility = _extensibility ?? new ExtensibilityFactory(),
                ReportDefinition = reportDefinition ?? _reportDefinition,
                ReportPartIndex = reportPartIndex ?? _reportPartIndex,
                Paging = paging ?? _paging ?? new PagingInfo(),
                PerformanceSetting = _performanceSetting ?? new PerformanceSetting() { QueryTimeoutValue = 300 },
                OtherSetting = _otherSetting ?? new OtherSetting(),
                SecuritySetting = _securitySetting ?? new SecuritySetting(),
                PrintQuery = _printQuery,
                AccessibleFields = _definedAccessFields,
                ExpandLevel = expandLevel ?? _expandLevel,
                DrillDownFilter = GetDrilldownFilterList(_drillDownFilters, isPrerequisiteQueryTree),
                OverrideQueryLimit = overrideQueryLimit,
                GlobalSetting = _globalSetting ?? new GlobalSetting(),
                PreBuiltQueryTree = prerequisiteQueryTreeContext?.PreBuiltQueryTree ?? new Dictionary<string, QueryTree>(),
                IsPrerequisiteQueryTree = isPrerequisiteQueryTree,
                SideTotalLevels = prerequisiteQueryTreeContext?.SideTotalLevels ?? new Queue<SideTotalLevel>(),
                PreBuildQueryTreeInfo = preBuildQueryTreeInfo ?? new PreBuildQueryTreeInfo(),
                PrerequisiteQueryTreeContext = prerequisiteQueryTreeContext ?? new PrerequisiteQueryTreeResult()
            };
            return context;
        }

        /// <summary>
        /// Maps a builder request onto the general overload; the report and paging fall back to the
        /// stored fields when the request leaves them null.
        /// </summary>
        QueryTreeBuilderContext CreateContext(BuildQueryTreeInfo i)
        {
            return this.CreateContext(reportDefinition: i.Report, reportPartIndex: i.ReportPartIndex, expandLevel: i.ExpandedLevel, isPrerequisiteQueryTree: i.IsPrerequisiteQueryTree, paging: i.PagingInfo);
        }

        /// <summary>
        /// The parameter hides the field of the same name. Null or empty lists are returned as
        /// given, and the main tree gets every filter. A prerequisite tree gets a new list without
        /// the drill-down filters; for example, filters A (IsDrilldown true) and B (false) leave
        /// only B.
        /// </summary>
        private List<FilterItem> GetDrilldownFilterList(List<FilterItem> _drillDownFilters, bool isPrerequisiteQueryTree)
        {
            if (_drillDownFilters == null || !_drillDownFilters.Any())
            {
                return _drillDownFilters;
            }

            if(!isPrerequisiteQueryTree)
            {
                return _drillDownFilters;
            }

            return _drillDownFilters.Where(i => !i.IsDrilldown).ToList();
        }
    }
}
