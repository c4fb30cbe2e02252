/*
 * Holds the shared, mutable state that query tree builder activities read and write while building
 * a query tree for one report definition. This state includes source and field lookups, the tree
 * under construction, paging and limits, settings, drill-down and side-total data, and prebuilt
 * trees and nodes. Most members are plain fields or pass-through properties with no validation.
 * Only Repository and Cache resolve lazily from Extensibility, so Extensibility must be set before
 * either is first read, unless Repository is assigned directly. Performance defaults and the
 * prerequisite flag come from EmbeddedResourceHolder constants at construction.
 */
namespace MelsaLor.Core.QueryEngine.QueryTreeBuilderActivities
{
	using Core.Factories;
	using System.Linq;
	using Framework;
	using Framework.Components;
	using Framework.Components.ExpressionEvaluations;
	using Framework.Components.QueryExpressionTree;
	using Framework.Components.QueryExpressionTree.Operator;
	using Framework.Models;
    using Framework.Models.DBStructure;
    using Framework.Models.Paging;
	using Framework.Models.ReportDesigner;
	using Framework.Models.Setting;
    using SystemRepository;
    using Token = Framework.Components.ExpressionEvaluations.Token;
    using CacheProvider;
    using App.Tuples;
    using System;
	using System.Collections.Concurrent;
	using System.Collections.Generic;

	public class QueryTreeBuilderContext
    {
        public IExtensibilityFactory Extensibility;

        private ISystemRepository _repository;
        /// <summary>
        /// On a read with no stored value, asks Extensibility for the system repository with a null
        /// Guid and keeps the result. Assigning null makes the next read resolve again. If
        /// Extensibility is null at that point, the read throws NullReferenceException.
        /// </summary>
        public ISystemRepository Repository { get { return _repository ?? (_repository = Extensibility.GetSystemRepository(new Guid?())); } set { _repository = value; } }

        private ICacheProvider _cache;
        /// <summary>
        /// There is no setter, so the provider can only come from
        /// Extensibility.GetDefaultCacheProvider on the first read, and the same instance is reused
        /// afterwards.
        /// </summary>
        public ICacheProvider Cache { get { return _cache ?? (_cache = this.Extensibility.GetDefaultCacheProvider()); } }

        /// <summary>
        /// Each context starts with its own empty lookup. Dictionary.Add throws on a repeated Guid,
        /// while the indexer silently overwrites the earlier entry.
        /// </summary>
        public Dictionary<Guid, QuerySourceField> AllQuerySourceFields = new Dictionary<Guid, QuerySourceField>();

        public Dictionary<Guid, QuerySource> AllQuerySources = new Dictionary<Guid, QuerySource>();

        /// <summary>
        /// Keys use the default string comparer, so alias lookups are case-sensitive and an alias
        /// differing only in case is a separate entry.
        /// </summary>
        public Dictionary<string, QuerySource> AllSourceAlias = new Dictionary<string, QuerySource>();

        /// <summary>
        /// The query sources of the report's data sources, each once.
        /// </summary>
        public List<Guid?> DistinctedQuerySourceIds => ReportDefinition?.ReportDataSource?.Select(x => x.QuerySourceId).Distinct().ToList() ?? new List<Guid?>();

        private Dictionary<string, Tuple<Token, Token, bool>> _filterCalculateds = new Dictionary<string, Tuple<Token, Token, bool>>();
		/// <summary>
        /// The key of this dictionaly is Report Field ID
        /// The value of this dictionary is a tuple of TopInfo, BottomInfo and OriginalCalculatedFlag (true if this filter field is original calculated)
		/// </summary>
        public Dictionary<string, Tuple<Token, Token, bool>> FilterCalculateds
        {
            get
            {
                return _filterCalculateds;
            }
            set
            {
                _filterCalculateds = value;
            }
        }

        /// <summary>
        /// DistinctedQuerySourceIds is recomputed from this on every read. A null definition or a
        /// null ReportDataSource gives an empty list, and source ids A, A, null, B give the three
        /// entries A, null and B.
        /// </summary>
        public ReportDefinition ReportDefinition;

        private int _rowLimit;
        // Note: This _rowlimit is not used to query data
        // The Query Design is limited by OverrideQueryLimit flag
        public int RowLimit
        {
            get
            {
                return _rowLimit;
            }

            set
            {
                _rowLimit = value;
            }
        }

        /// <summary>
        /// Starts as a fresh PagingInfo per context. The setter accepts null, after which readers
        /// of Paging get null.
        /// </summary>
        private PagingInfo _paging = new PagingInfo();
        public PagingInfo Paging
        {
            get
            {
                return _paging;
            }

            set
            {
                _paging = value;
            }
        }

        /// <summary>
        /// The three values are read from embedded constants when the context is constructed.
        /// Assigning PerformanceSetting replaces the whole object, so any value the new object
        /// leaves unset is not taken from these defaults.
        /// </summary>
        private PerformanceSetting _performanceSetting = new PerformanceSetting
        {
            QueryTimeoutValue = EmbeddedResourceHolder.GetConstant(4296),
            PivotColumnLimitValue = EmbeddedResourceHolder.GetConstant(4300),
            QueryLimitValue = EmbeddedResourceHolder.GetConstant(4304)
        };
        public PerformanceSetting PerformanceSetting
        {
            get
            {
                return _performanceSetting;
            }

            set
            {
                _performanceSetting = value;
            }
        }

        private OtherSetting _otherSetting = new OtherSetting();
        public OtherSetting OtherSetting
        {
            get
            {
                return _otherSetting;
            }

            set
            {
                _otherSetting = value;
            }
        }

        private SecuritySetting _securitySetting = new SecuritySetting();
        public SecuritySetting SecuritySetting
        {
            get
            {
                return _securitySetting;
            }

            set
            {
                _securitySetting = value;
            }
        }

        /// <summary>
        /// Unlike the other settings, this starts as null and stays null until assigned, so readers
        /// must check it or set it first.
        /// </summary>
        private GlobalSetting _globalSetting;
        public GlobalSetting GlobalSetting
        {
            get
            {
                return _globalSetting;
            }

            set
            {
                _globalSetting = value;
            }
        }

        /// <summary>
        /// Each context begins with an empty QueryTree of its own, which activities fill in as they
        /// run.
        /// </summary>
        public QueryTree QueryTree = new QueryTree();

        public List<UserDefinedFunction> SupportedFunctions = new List<UserDefinedFunction>();

        /// <summary>
        /// If this report has many tables having more than 100 records then
        /// we have to limit the number of records to query data
        /// </summary>
        private bool _overrideQueryLimit;
        public bool OverrideQueryLimit
        {
            get
            {
                return _overrideQueryLimit;
            }

            set
            {
                _overrideQueryLimit = value;
            }
        }

        /// <summary>
        /// Unlike the other collections, this is not created here; it holds whatever list
        /// GuidListHolder.GuidList yields. Adding to or clearing it may therefore affect other
        /// holders of that same list.
        /// </summary>
        public List<Guid> AccessibleFields = GuidListHolder.GuidList;

        /// <summary>
        /// Defaults to 0 until set.
        /// </summary>
        public int ExpandLevel;

        /// <summary>
        /// Null by default, so code reading it must handle the case where no drill-down filter was
        /// supplied.
        /// </summary>
        public List<FilterItem> DrillDownFilter;

        /// <summary>
        /// Null by default rather than an empty list.
        /// </summary>
        private List<ReportField> _runningFields;
        /// <summary>
        /// used by Preview Filter
        /// </summary>
        public List<ReportField> RunningFields
        {
            get
            {
                return _runningFields;
            }

            set
            {
                _runningFields = value;
            }
        }
        
        private ProjectionOperator _projectionNodeOfDrillDown;
        /// <summary>
        /// Used to get data for corresponding drilldown columns.
        /// </summary>
        public ProjectionOperator ProjectionNodeOfDrillDown
        {
            get
            {
                return _projectionNodeOfDrillDown;
            }

            set
            {
                _projectionNodeOfDrillDown = value;
            }
        }

        /// <summary>
        /// A plain list, so the same Guid can appear more than once and Contains checks are linear.
        /// </summary>
        public List<Guid> ReUseableNode = new List<Guid>();

        private Dictionary<string, QueryTree> _preBuiltQueryTree = new Dictionary<string, QueryTree>();
        /// <summary>
        /// Keyed by string. Add throws on a duplicate key, whereas the indexer replaces the stored
        /// tree.
        /// </summary>
        public Dictionary<string, QueryTree> PreBuiltQueryTree
        {
            get
            {
                return _preBuiltQueryTree;
            }

            set
            {
                _preBuiltQueryTree = value;
            }
        }

        private Dictionary<string, QueryTreeNode> _storedNode = new Dictionary<string, QueryTreeNode>();
        /// <summary>
        /// Same key rules as PreBuiltQueryTree: a repeated key through Add throws, and through the
        /// indexer it overwrites.
        /// </summary>
        public Dictionary<string, QueryTreeNode> StoredNode
        {
            get
            {
                return _storedNode;
            }

            set
            {
                _storedNode = value;
            }
        }

        private Queue<SideTotalLevel> _sideTotalLevels = new Queue<SideTotalLevel>();
        /// <summary>
        /// Levels come out in the order they were enqueued. Calling Dequeue on an empty queue
        /// throws InvalidOperationException, so callers should check Count first.
        /// </summary>
        public Queue<SideTotalLevel> SideTotalLevels
        {
            // now we support a group of summary with a maximum of 3 levels
            // each group of summary will build its own query tree
            // report designer supports only 2 levels but we just compose the FULL JOIN Tree of summary group from bottom to up
            get
            {
                return _sideTotalLevels;
            }

            set
            {
                _sideTotalLevels = value;
            }
        }

        private bool _hasFullJoin;
        /// <summary>
        /// False until set.
        /// </summary>
        public bool HasFullJoin
        {
            get
            {
                return _hasFullJoin;
            }

            set
            {
                _hasFullJoin = value;
            }
        }

        /// <summary>
        /// The default is true exactly when the embedded constant is non-zero, and it is evaluated
        /// once when the context is constructed.
        /// </summary>
        private bool _isPrerequisiteQueryTree = EmbeddedResourceHolder.GetConstant(4308) != 0;
        public bool IsPrerequisiteQueryTree
        {
            get
            {
                return _isPrerequisiteQueryTree;
            }

            set
            {
                _isPrerequisiteQueryTree = value;
            }
        }

        private PreBuildQueryTreeInfo _preBuildQueryTreeInfo = new PreBuildQueryTreeInfo();
        public PreBuildQueryTreeInfo PreBuildQueryTreeInfo
        {
            get
            {
                return _preBuildQueryTreeInfo;
            }

            set
            {
                _preBuildQueryTreeInfo = value;
            }
        }

        private PrerequisiteQueryTreeResult _prerequisiteQueryTreeContext = new PrerequisiteQueryTreeResult();
        /// <summary>
        /// Starts as an empty PrerequisiteQueryTreeResult per context, so it is never null unless
        /// null is assigned.
        /// </summary>
        public PrerequisiteQueryTreeResult PrerequisiteQueryTreeContext
        {
            get
            {
                return _prerequisiteQueryTreeContext;
            }

            set
            {
                _prerequisiteQueryTreeContext = value;
            }
        }

        private bool _hasReGrouping;
        /// <summary>
        /// False until set.
        /// </summary>
        public bool HasReGrouping
        {
            get
            {
                return _hasReGrouping;
            }

            set
            {
                _hasReGrouping = value;
            }
        }

        private List<ReportField> _aggregatedReGroupFields;
        /// <summary>
        /// Null by default, unlike RawFields, which starts as an empty list.
        /// </summary>
        public List<ReportField> AggregatedReGroupFields
        {
            get
            {
                return _aggregatedReGroupFields;
            }

            set
            {
                _aggregatedReGroupFields = value;
            }
        }

        private List<ReportField> _rawFields = new List<ReportField>();
        /// <summary>
        /// Starts empty per context, so callers can add to it without a null check.
        /// </summary>
        public List<ReportField> RawFields
        {
            get
            {
                return _rawFields;
            }

            set
            {
                _rawFields = value;
            }
        }

        private List<ReportFilterField> _operandHiddenFilters = new List<ReportFilterField>();
        /// <summary>
        /// Starts empty per context, so callers can add to it without a null check.
        /// </summary>
        public List<ReportFilterField> OperandHiddenFilters
        {
            get
            {
                return _operandHiddenFilters;
            }

            set
            {
                _operandHiddenFilters = value;
            }
        }

        /// <summary>
        /// Defaults to 0 until set.
        /// </summary>
        public int ReportPartIndex;

        /// <summary>
        /// False until set.
        /// </summary>
        public bool PrintQuery;
    }
    
    /// <summary>
    /// Declares no members of its own and adds nothing beyond QueryTreeBuilderActivity. It only
    /// gives the activities deriving from it a common base type.
    /// </summary>
    public abstract class QueryTreeContextCollector : QueryTreeBuilderActivity
    {
    }
}
