using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Components.QueryExpressionTree.Options;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.Setting;

namespace MelsaLor.Framework.Models
{
    /// <summary>
    /// Mutable state shared across the steps that build and run one report query; the constructor
    /// leaves every collection empty rather than null so later steps can append without checks,
    /// except RunningFields and QuerySources, which start null.
    /// </summary>
    public class FusionContextData
    {

        /// <summary>
        /// Zero is the starting value; this class gives it no special meaning and leaves its
        /// reading to the callers.
        /// </summary>
        private int rowLimit = 0;
        public FusionContextData()
        {
            FieldValues = new Dictionary<string, List<FieldValues>>();
            Fields = new Dictionary<Guid, QuerySourceField>();
            QueryHeader = String.Empty;
            CommonTableExpressions = new List<string>();
            QueryFooter = String.Empty;
            PreExecution = new Dictionary<string, object>();
            // Report part numbering starts at 1, not 0.
            ReportPartIndex = 1;
            FieldsMapping = new List<object>();
            GrandTotalMapping = new List<object>();
            AllSelectedFields = new List<ReportField>();
            GroupingFields = new List<ReportField>();
            SubTotalMapping = new List<object>();
            SideTotalGroupingFields = new List<ReportField>();
            SideTotalMapping = new List<object>();
            SideTotalFields = new List<ReportField>();
            FieldOptions = new List<FieldOption>();
            AllSupportedFunctions = new List<UserDefinedFunction>();
            Paging = new PagingInfo();
            // The query timeout starts at zero rather than keeping whatever default
            // PerformanceSetting has.
            PerformanceSetting = new PerformanceSetting { QueryTimeoutValue = 0 };
            OtherSetting = new OtherSetting();
            Parameters = new Dictionary<string, object>();
            QueryTrace = new List<string>();
            TempData = new Dictionary<string, object>();
            ReUseableNode = new List<Guid>();
            PivotHeaderValues = new List<IDictionary<string, object>>();
            PreBuildQueryTreeInfo = new PreBuildQueryTreeInfo();
            RawFields = new List<ReportField>();
            OperandHiddenFilters = new List<ReportFilterField>();
        }

        public int RowLimit
        {
            get { return rowLimit; }
            set { rowLimit = value; }
        }

        /// <summary>
        /// Key value in format of query parameter
        /// </summary>
        public Dictionary<string, object> PreExecution;
        public string QueryHeader;
        public string QueryFooter;
        public int ReportPartIndex;

        /// <summary>
        /// Debug variable
        /// </summary>
        public bool PrintQuery;

        /// <summary>
        /// This params is used to trace orginal sql before convert in query
        /// </summary>
        public List<string> QueryTrace;

        /// <summary>
        /// Store all the page information
        /// </summary>
        private PagingInfo paging;
        public PagingInfo Paging
        {
            get { return paging; }
            set { paging = value; }
        }

        /// <summary>
        /// Store all the support function in database
        /// </summary>
        private List<UserDefinedFunction> allSupportedFunctions;
        public List<UserDefinedFunction> AllSupportedFunctions
        {
            get { return allSupportedFunctions; }
            set { allSupportedFunctions = value; }
        }

        private PerformanceSetting performanceSetting;
        public PerformanceSetting PerformanceSetting
        {
            get { return performanceSetting; }
            set { performanceSetting = value; }
        }

        private OtherSetting otherSetting;
        public OtherSetting OtherSetting
        {
            get { return otherSetting; }
            set { otherSetting = value; }
        }

        private Dictionary<string, object> parameters;
        public Dictionary<string, object> Parameters
        {
            get { return parameters; }
            set { parameters = value; }
        }

        private Dictionary<string, object> tempData;
        public Dictionary<string, object> TempData
        {
            get { return tempData; }
            set { tempData = value; }
        }

        /// <summary>
        /// Left null by the constructor only if reassigned; it starts as an empty list of node ids.
        /// </summary>
        public List<Guid> ReUseableNode;
        // Token types a filter logic parsed during fusion may hold; null allows all.
        public List<Type> UASettings;

        public int ExpandLevel;
        public Dictionary<string, List<FieldValues>> FieldValues;
        public Dictionary<Guid, QuerySourceField> Fields;
        /// <summary>
        /// Not set in the constructor, so this stays null until a caller assigns it.
        /// </summary>
        public Dictionary<Guid, QuerySource> QuerySources;
        public ReportDesigner.ReportDefinition OriginalReportDefinition;
        public string FiscalYear;

        /// <summary>
        /// This param is used to load the running data.
        /// Only the field which require running total, this list will be added
        /// </summary>
        private List<ReportField> runningFields;
        /// <summary>
        /// Not set in the constructor, so this is null until assigned and callers must check before
        /// use.
        /// </summary>
        public List<ReportField> RunningFields
        {
            get { return runningFields; }
            set { runningFields = value; }
        }

        /// <summary>
        /// This params is used to get the delimiter for param of StoreProcedure
        /// </summary>
        private string storedProcParamDelimiter = "";
        /// <summary>
        /// Starts as an empty string, never null, unless a caller sets null.
        /// </summary>
        public string StoredProcParamDelimiter
        {
            get { return storedProcParamDelimiter; }
            set { storedProcParamDelimiter = value; }
        }

        /// <summary>
        /// this header value is used to generate the fix size table 
        /// this tab will fix the line 1.
        /// </summary>
        private List<IDictionary<string, object>> pivotHeaderValues;
        public List<IDictionary<string, object>> PivotHeaderValues
        {
            get { return pivotHeaderValues; }
            set { pivotHeaderValues = value; }
        }

        /// <summary>
        /// This information will be used to store the union query preview
        /// </summary>
        private PreBuildQueryTreeInfo preBuildQueryTreeInfo;
        public PreBuildQueryTreeInfo PreBuildQueryTreeInfo
        {
            get { return preBuildQueryTreeInfo; }
            set { preBuildQueryTreeInfo = value; }
        }

        private List<string> commonTableExpressions;
        public List<string> CommonTableExpressions
        {
            get { return commonTableExpressions; }
            set { commonTableExpressions = value; }
        }

        /// <summary>
        /// store all the raw field being selected from the DB.
        /// These fields come up from the semantic layer, root and level one
        /// </summary>
        private List<ReportField> rawFields;
        public List<ReportField> RawFields
        {
            get { return rawFields; }
            set { rawFields = value; }
        }

        /// <summary>
        /// Contain all the hidden field and change status from hidden to display when involved in operation
        /// </summary>
        private List<ReportFilterField> operandHiddenFilters;
        public List<ReportFilterField> OperandHiddenFilters
        {
            get { return operandHiddenFilters; }
            set { operandHiddenFilters = value; }
        }

        /// <summary>
        /// All the grouping field of report
        /// </summary>
        public List<ReportField> GroupingFields;

        /// <summary>
        /// Record all the fields used in report. About not include in filter field
        /// </summary>
        public List<ReportField> AllSelectedFields;

        /// <summary>
        /// All the mapping field of Grand Total Field
        /// </summary>
        public List<object> GrandTotalMapping;

        /// <summary>
        /// All the mapping field of Sub Total Field
        /// </summary>
        public List<dynamic> SubTotalMapping;

        /// <summary>
        /// All the mapping field of Side Total Field
        /// </summary>
        public List<object> SideTotalMapping;

        /// <summary>
        /// All the field in Side Total Field
        /// </summary>
        public List<ReportField> SideTotalFields;

        /// <summary>
        /// All the built Side Total Grouping Fields
        /// </summary>
        public List<ReportField> SideTotalGroupingFields;

        public List<FieldOption> FieldOptions;

        /// <summary>
        /// All the mapping field of chart id and field
        /// </summary>
        public List<object> FieldsMapping;

        /// <summary>
        /// Builds the WITH prefix from all collected expressions joined by single spaces, for
        /// example two entries "A AS (...)" and "B AS (...)" give "WITH A AS (...) B AS (...)";
        /// each entry must carry its own separating comma. An empty list gives an empty string, and
        /// a null list throws.
        /// </summary>
        public string CommonTableExpressionsQuery
        {
            get
            {
                // An empty list gives no WITH keyword at all, so the prefix can be put in front of
                // a query unconditionally.
                if (CommonTableExpressions.Any())
                {
                    return string.Format("WITH {0}", string.Join(" ", CommonTableExpressions));
                }
                return string.Empty;
            }
        }

        /// <summary>Pivot header branches, each with its ValueField; nothing in the code fills them yet.</summary>
        public List<dynamic> Branches { get; set; } = new List<dynamic>();
    }
}
