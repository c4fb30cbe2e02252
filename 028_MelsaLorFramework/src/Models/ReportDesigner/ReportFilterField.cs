/*
 * Describes one filter condition of a report. It holds the query source field being filtered, the
 * comparison to apply, parsed expression trees for calculated sides, and flags that affect how the
 * filter is treated. It builds on FilterField and can be made in two ways: a copy constructor that
 * carries most settings across, or a constructor from a QuerySourceField that fills only the
 * field's ids and names. Several string properties trim on read, so anything that passes through
 * their getters, the copy constructor included, comes out trimmed. Helper members derive a
 * parameter name, a lightweight QuerySourceField and a dashboard filter entry from the current
 * values.
 */
using System;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Models.Comparer;

namespace MelsaLor.Framework.Models.ReportDesigner
{
    public class ReportFilterField : FilterField, ICompareBase
    {
        public Guid? ReportFilterId { get; set; }
        /// <summary>The right side is worked out at run time (subscriptions keep it unencrypted).</summary>
        public bool IsRightSideDynamic { get; set; }

        /// <summary>
        /// String backing fields keep exactly what was set, surrounding whitespace included. Their
        /// properties trim a copy on each read, so code that reads these fields directly sees the
        /// untrimmed text.
        /// </summary>
        private string _ConnectionName;
        private string _QuerySourceCategoryName;
        private string _SourceFieldName;
        private bool _SourceFieldVisible;
        private bool _SourceFieldFilterable;
        private string _SourceDataObjectName;
        private string _SourceDataObjectFullName;
        private string _DataType;
        private bool _IsParameter;
        private bool _IsCalculated;
        /// <summary>
        /// Expression token trees are held by reference. The copy constructor leaves all three null
        /// on the new object, so a copied filter needs them assigned again if it uses them.
        /// </summary>
        private MelsaLor.Framework.Components.ExpressionEvaluations.Token _calculatedTree;
        private MelsaLor.Framework.Components.ExpressionEvaluations.Token _compareFieldCalculatedTree;
        private MelsaLor.Framework.Components.ExpressionEvaluations.Token _compareValueCalculatedTree;
        private Guid? _CompareField;
        private bool _Selected;
        private DataFormat _DataFormat;
        private Guid? _ReportId;
        private bool _UseMappedFieldAlias;
        private string _UniqueId;
        private string _ComparisionValue;
        private string _InTimePeriodType;
        private string _ValueInTimePeriod;
        private bool _HasModifiedCalculatedTree;
        private bool _IsHiddenFilter;
        private bool _IsInheritableFilter;
        private string _OperatorName;
        private FilterFieldType _Type;
        private bool _IsRunningField;
        private bool _IsCompositeField;
        private bool _IsDrillDown;
        private string _OriginalDataType;
        private bool _IsReGroupField;

        /// <summary>
        /// Leaves every setting at its type default; the QuerySourceField constructor starts from
        /// here.
        /// </summary>
        public ReportFilterField() : base()
        {

        }

        /// <summary>
        /// Copies through the properties, so the six trimming strings land trimmed in the new
        /// object's fields, and reference values are assigned, not cloned. ReportFieldAlias and
        /// ReportPartTitle are set here as well. These keep their defaults: ReportFilterId,
        /// IsRightSideDynamic, the three expression trees, SavedGuidValue, IsCalculatedComparison,
        /// AliasQuerySource, FieldId, OriginalFieldName, FieldType, and every setting from Deleted
        /// through QuerySettingFields.
        /// </summary>
        public ReportFilterField(ReportFilterField reportFilterField)
            : base(reportFilterField)
        {
            this.ReportFieldAlias = reportFilterField.ReportFieldAlias;
            this.ReportPartTitle = reportFilterField.ReportPartTitle;
            this.ConnectionName = reportFilterField.ConnectionName;
            this.QuerySourceCategoryName = reportFilterField.QuerySourceCategoryName;
            this.SourceFieldName = reportFilterField.SourceFieldName;
            this.SourceFieldVisible = reportFilterField.SourceFieldVisible;
            this.SourceFieldFilterable = reportFilterField.SourceFieldFilterable;
            this.SourceDataObjectName = reportFilterField.SourceDataObjectName;
            this.SourceDataObjectFullName = reportFilterField.SourceDataObjectFullName;
            this.DataType = reportFilterField.DataType;
            this.IsParameter = reportFilterField.IsParameter;
            this.IsCalculated = reportFilterField.IsCalculated;
            this.CompareField = reportFilterField.CompareField;
            this.Selected = reportFilterField.Selected;
            this.DataFormat = reportFilterField.DataFormat;
            this.ReportId = reportFilterField.ReportId;
            this.UseMappedFieldAlias = reportFilterField.UseMappedFieldAlias;
            this.UniqueId = reportFilterField.UniqueId;
            this.ComparisionValue = reportFilterField.ComparisionValue;
            this.InTimePeriodType = reportFilterField.InTimePeriodType;
            this.ValueInTimePeriod = reportFilterField.ValueInTimePeriod;
            this.HasModifiedCalculatedTree = reportFilterField.HasModifiedCalculatedTree;
            this.IsHiddenFilter = reportFilterField.IsHiddenFilter;
            this.IsInheritableFilter = reportFilterField.IsInheritableFilter;
            this.OperatorName = reportFilterField.OperatorName;
            this.Type = reportFilterField.Type;
            this.IsRunningField = reportFilterField.IsRunningField;
            this.IsCompositeField = reportFilterField.IsCompositeField;
            this.IsDrillDown = reportFilterField.IsDrillDown;
            this.OriginalDataType = reportFilterField.OriginalDataType;
            this.IsReGroupField = reportFilterField.IsReGroupField;
        }

        #region Properties

        public string ConnectionName
        {
            // Null stays null; anything else comes back as a trimmed copy, e.g. a stored " Sales "
            // reads as "Sales". The setter keeps the raw value, so reading back after a set can
            // differ from what was set.
            get { return this._ConnectionName == null ? null : this._ConnectionName.Trim(); }
            set { this._ConnectionName = value; }
        }
        public string QuerySourceCategoryName
        {
            get { return this._QuerySourceCategoryName == null ? null : this._QuerySourceCategoryName.Trim(); }
            set { this._QuerySourceCategoryName = value; }
        }
        public string SourceFieldName
        {
            get { return this._SourceFieldName == null ? null : this._SourceFieldName.Trim(); }
            set { this._SourceFieldName = value; }
        }
        public bool SourceFieldVisible
        {
            get { return this._SourceFieldVisible; }
            set { this._SourceFieldVisible = value; }
        }
        public bool SourceFieldFilterable
        {
            get { return this._SourceFieldFilterable; }
            set { this._SourceFieldFilterable = value; }
        }
        public string SourceDataObjectName
        {
            get { return this._SourceDataObjectName == null ? null : this._SourceDataObjectName.Trim(); }
            set { this._SourceDataObjectName = value; }
        }
        public string SourceDataObjectFullName
        {
            get { return this._SourceDataObjectFullName == null ? null : this._SourceDataObjectFullName.Trim(); }
            set { this._SourceDataObjectFullName = value; }
        }

        /// <summary>
        /// Read trimmed like the strings above, and that trimmed form is what the copy constructor
        /// and ToDashboardPartFilterField pass on.
        /// </summary>
        [HashCodeMember]
        public string DataType
        {
            get { return this._DataType == null ? null : this._DataType.Trim(); }
            set { this._DataType = value; }
        }

        public bool IsParameter
        {
            get { return this._IsParameter; }
            set { this._IsParameter = value; }
        }
        public bool IsCalculated
        {
            get { return this._IsCalculated; }
            set { this._IsCalculated = value; }
        }

        public MelsaLor.Framework.Components.ExpressionEvaluations.Token CalculatedTree
        {
            get { return _calculatedTree; }
            set { _calculatedTree = value; }
        }

        public MelsaLor.Framework.Components.ExpressionEvaluations.Token CompareFieldCalculatedTree
        {
            get { return _compareFieldCalculatedTree; }
            set { _compareFieldCalculatedTree = value; }
        }

        public MelsaLor.Framework.Components.ExpressionEvaluations.Token CompareValueCalculatedTree
        {
            get { return _compareValueCalculatedTree; }
            set { _compareValueCalculatedTree = value; }
        }
        public Guid? CompareField
        {
            get { return this._CompareField; }
            set { this._CompareField = value; }
        }
        public bool Selected
        {
            get { return this._Selected; }
            set { this._Selected = value; }
        }
        public DataFormat DataFormat
        {
            get { return this._DataFormat; }
            set { this._DataFormat = value; }
        }
        public Guid? ReportId
        {
            get { return this._ReportId; }
            set { this._ReportId = value; }
        }
        public bool UseMappedFieldAlias
        {
            get { return _UseMappedFieldAlias; }
            set { _UseMappedFieldAlias = value; }
        }
        public string UniqueId
        {
            get { return _UniqueId; }
            set { _UniqueId = value; }
        }
        public string ComparisionValue
        {
            get { return this._ComparisionValue; }
            set { this._ComparisionValue = value; }
        }

        public string InTimePeriodType
        {
            get { return this._InTimePeriodType; }
            set { this._InTimePeriodType = value; }
        }
        public string ValueInTimePeriod
        {
            get { return this._ValueInTimePeriod; }
            set { this._ValueInTimePeriod = value; }
        }
        // Set when a comparison with a sub report's calculated field is mapped onto the master
        // report: the mapped field id, kept apart from Value.
        public string SavedGuidValue { get; set; }

        /// <summary>
        /// The stored-procedure parameter this filter feeds: its source field's name, with "@".
        /// </summary>
        public string ParameterName => "@" + QuerySourceFieldName?.TrimStart('@');

        /// <summary>
        /// The source field's name as the database knows it.
        /// </summary>
        public string DbName => QuerySourceFieldName;
        public bool IsCalculatedComparison { get; set; }

        public bool HasModifiedCalculatedTree
        {
            get { return this._HasModifiedCalculatedTree; }
            set { this._HasModifiedCalculatedTree = value; }
        }

        public bool IsHiddenFilter
        {
            get { return this._IsHiddenFilter; }
            set { this._IsHiddenFilter = value; }
        }

        public bool IsInheritableFilter
        {
            get { return this._IsInheritableFilter; }
            set { this._IsInheritableFilter = value; }
        }

        public string OperatorName
        {
            get { return this._OperatorName; }
            set { this._OperatorName = value; }
        }

        public FilterFieldType Type
        {
            get { return this._Type; }
            set { this._Type = value; }
        }

        /// <summary>
        /// Worked out from Type on every read, so it follows any later change to Type, including
        /// one made by EnsureFilterFieldType.
        /// </summary>
        public bool IsTenantField => Type == FilterFieldType.TenantFieldFilter;

        // The alias under which the filtered query source is joined, when it is joined under one.
        public string AliasQuerySource { get; set; }

        public bool IsRunningField
        {
            get { return this._IsRunningField; }
            set { this._IsRunningField = value; }
        }

        public bool IsCompositeField
        {
            get { return this._IsCompositeField; }
            set { this._IsCompositeField = value; }
        }

        public bool IsDrillDown
        {
            get { return this._IsDrillDown; }
            set { this._IsDrillDown = value; }
        }

        public string OriginalDataType
        {
            get { return this._OriginalDataType; }
            set { this._OriginalDataType = value; }
        }

        /// <summary>
        /// Returns ReportFieldAlias as it stands. The compared value lives in Value and
        /// ComparisionValue, which this does not read.
        /// </summary>
        public string GetValue()
        {
            return ReportFieldAlias;
        }


        #endregion


        public bool IsReGroupField
        {
            get { return this._IsReGroupField; }
            set { this._IsReGroupField = value; }
        }
        public Guid? FieldId { get; set; }
        public string OriginalFieldName { get; set; }
        public int FieldType { get; set; }

        /// <summary>
        /// A filter field over a report's calculated field, so it can be searched with the filter's data sources.
        /// </summary>
        public ReportFilterField(QuerySourceField field) : this()
        {
            // Fills only the field and source ids, both name properties and Alias from the given
            // field; every other setting keeps the default from the parameterless constructor. A
            // null field throws on the first read of field.Id.
            QuerySourceFieldId = field.Id;
            QuerySourceId = field.QuerySourceId;
            QuerySourceFieldName = field.Name;
            SourceFieldName = field.Name;
            Alias = field.Alias;
        }
        public bool Deleted { get; set; }
        public bool Inserted { get; set; }
        public string Expression { get; set; }
        public string FunctionName { get; set; }
        public bool IsReportPartFilter { get; set; }
        public int Version { get; set; }
        public bool IsDataSourceField { get; set; }
        public bool IsFunctionField { get; set; }
        public bool IsAggregated { get; set; }
        public bool IsContextFilter { get; set; }
        public bool IsDataAggregate { get; set; }
        /// <summary>Filter values are entered by hand on the dashboard; nothing in the code sets it yet.</summary>
        public bool ManualDisplay { get; set; }
        public Constants.FilterMethod FilterMethod { get; set; }
        public Constants.DataSourceType DataSource { get; set; }
        public int TotalType { get; set; }
        public string TargetFieldName { get; set; }
        public System.Collections.Generic.List<ReportFilterField> QuerySettingFields { get; set; }
        /// <summary>
        /// Moves a BaseFilter marked hidden to HiddenFilter and leaves any other Type alone.
        /// Clearing IsHiddenFilter later does not move it back, and calling it twice has the same
        /// effect as calling it once.
        /// </summary>
        public void EnsureFilterFieldType() { if (IsHiddenFilter && Type == FilterFieldType.BaseFilter) Type = FilterFieldType.HiddenFilter; }
        /// <summary>The query source field the filter is on, as far as the filter names it; null when it names none.</summary>
        [Newtonsoft.Json.JsonIgnore]
        public QuerySourceField Field => string.IsNullOrEmpty(QuerySourceFieldName) ? null : new QuerySourceField { Id = QuerySourceFieldId, Name = QuerySourceFieldName };
        /// <summary>
        /// Builds a new dashboard entry on each call. It maps Id to FilterFieldId, Alias to
        /// DisplayName and QuerySourceFieldName to FieldName. FilterField points at this same
        /// instance, so later changes to the filter show through the entry.
        /// </summary>
        public DBStructure.DashboardPartFilterField ToDashboardPartFilterField() => new DBStructure.DashboardPartFilterField { FilterFieldId = Id, FilterField = this, Value = Value, OperatorId = OperatorId, OperatorSetting = OperatorSetting, DisplayName = Alias, Position = Position, DataType = DataType, Required = Required, FieldName = QuerySourceFieldName };
    }
}
