using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Models.ReportDesigner;

namespace MelsaLor.Framework.Models.DBStructure
{
    using MelsaLor.Framework.Components.ExpressionEvaluations;
    using MelsaLor.Framework.Models.Comparer;
    using MelsaLor.Resource;
    using Newtonsoft.Json;
    using System;

    public partial class ReportField : ICompareBase
    {
        private string originalName;
        private string fieldName;
        private string fieldNameAlias;
        private string dataFieldType;
        private string querySourceType;
        private string sourceAlias;
        private string fieldFunctionExpression;
        private string expression;
        private string grandTotalExpression;
        private string subTotalExpression;
        private string sort;

        /// <summary>
        /// A new field starts with the "none" sort constant rather than null, so sort handling can
        /// compare against a known value.
        /// </summary>
        public ReportField()
        {
            this.Sort = Constants.FieldSortType.NONE;
        }
        /// <summary>
        /// Copy constructor. It does not copy OriginalName, IsFilterField, Filterable, RunningDeep,
        /// the subtotal and grand total trees or formats, the running token or
        /// LinkToCalculatedField, so the copy keeps their defaults (RunningDeep stays 1). The
        /// CalculatedTree and Formating references are shared with the source, not cloned.
        /// </summary>
        public ReportField(ReportField reportField)
        {
            this.Sort = reportField.Sort;
            this.AutoSort = reportField.AutoSort;
            this.FieldId = reportField.FieldId;
            this.FieldName = reportField.FieldName;
            this.FieldNameAlias = reportField.FieldNameAlias;
            this.DataFieldType = reportField.DataFieldType;
            this.FieldFunctionExpression = reportField.FieldFunctionExpression;
            this.Function = reportField.Function;
            this.QuerySourceId = reportField.QuerySourceId;
            this.QuerySourceType = reportField.QuerySourceType;
            this.RelationshipId = reportField.RelationshipId;
            this.ReportId = reportField.ReportId;
            this.SourceAlias = reportField.SourceAlias;
            this.QuerySourceAlias = reportField.QuerySourceAlias;
            this.Visible = reportField.Visible;
            this.CalculatedTree = reportField.CalculatedTree;
            this.GrandTotalExpression = reportField.GrandTotalExpression;
            this.SubTotalExpression = reportField.SubTotalExpression;
            this.IsCalculated = reportField.IsCalculated;
            this.Formating = reportField.Formating;
            this.FunctionDataType = reportField.FunctionDataType;
            this.Expression = reportField.Expression;
            this.FieldUniqueName = reportField.FieldUniqueName;
            this.IsCrossFilter = reportField.IsCrossFilter;
            this.IsRunningField = reportField.IsRunningField;
            this.IsCompositeField = reportField.IsCompositeField;
            this.HasAggregatedFunction = reportField.HasAggregatedFunction;
        }
        /// <summary>
        /// Builds a filter-only field, so FieldNameAlias is set to empty and IsFilterField is set
        /// to true. QuerySourceAlias takes the filter's query source field name, not a source
        /// alias.
        /// </summary>
        public ReportField(ReportFilterField reportFilterField)
        {
            this.FieldId = reportFilterField.QuerySourceFieldId;
            this.FieldName = reportFilterField.SourceFieldName;
            this.FieldNameAlias = "";
            this.IsFilterField = true;
            this.DataFieldType = reportFilterField.DataType;
            this.QuerySourceId = reportFilterField.QuerySourceId;
            this.QuerySourceType = reportFilterField.QuerySourceType;
            // A filter without a relationship maps to Guid.Empty, because RelationshipId here is
            // not nullable.
            this.RelationshipId = reportFilterField.RelationshipId ?? Guid.Empty;
            this.ReportId = reportFilterField.ReportId;
            this.QuerySourceAlias = reportFilterField.QuerySourceFieldName;
            this.Visible = reportFilterField.Visible;
            this.CalculatedTree = reportFilterField.CalculatedTree;
            this.IsCalculated = reportFilterField.IsCalculated;
            this.IsRunningField = reportFilterField.IsRunningField;
            this.IsCompositeField = reportFilterField.IsCompositeField;
        }
        public ReportField(QuerySourceField querySourceField)
        {
            this.setValueFromQuerySourceField(querySourceField);
        }
        /// <summary>
        /// The relationship and alias are set after the shared copy, so the passed sourceAlias
        /// replaces the query source name that setValueFromQuerySourceField assigned.
        /// </summary>
        public ReportField(QuerySourceField querySourceField, Guid relationshipId, string sourceAlias)
        {
            this.setValueFromQuerySourceField(querySourceField);
            this.RelationshipId = relationshipId;
            this.SourceAlias = sourceAlias;
        }

        public Guid FieldId { get; set; }

        /// <summary>
        /// The field as it reads inside an aggregated expression: "FUNCTION(unique name)" when it
        /// carries a function, else its unique name.
        /// </summary>
        public static string ConvertToFunctionExpression(ReportField field)
        {
            return string.IsNullOrEmpty(field.Function) ? field.FieldUniqueName : $"{field.Function}({field.FieldUniqueName})";
        }

        public static string ConvertToFunctionExpression(QuerySourceFieldInfo field)
        {
            return field.FieldUniqueName;
        }

        public string FieldUniqueName { get; set; }
        /// <summary>
        /// Several string properties store the raw value but return it trimmed, or null when unset.
        /// Comparisons and serialization therefore see trimmed text, and padding such as "  Sum "
        /// reads back as "Sum".
        /// </summary>
        public string OriginalName { get { return this.originalName?.Trim(); } set { this.originalName = value; } }
        [TelteraJsonIgnore]
        public bool IsSyncTreeToken { get; set; }

        public string FieldName
        {
            get
            {
                return this.fieldName?.Trim();
            }
            set
            {
                this.fieldName = value;
            }
        }
        public string FieldNameAlias { get { return this.fieldNameAlias?.Trim(); } set { this.fieldNameAlias = value; } }
        public string DataFieldType { get { return this.dataFieldType?.Trim(); } set { this.dataFieldType = value; } }
        public Guid? QuerySourceId { get; set; }
        public string QuerySourceUniqueName { get; set; }
        public string QuerySourceType { get { return this.querySourceType?.Trim(); } set { this.querySourceType = value; } }
        public string SourceAlias { get { return this.sourceAlias?.Trim(); } set { this.sourceAlias = value; } }
        [TelteraJsonIgnore]
        public ReportField LinkToCalculatedField { get; set; }
        public string QuerySourceAlias { get; set; }
        /// <summary>
        /// Starts at 1. ContainRunningExpression is true only when this goes above 1.
        /// </summary>
        public int RunningDeep { get; set; } = 1;
        public bool IsRunningField { get; set; }
        public bool IsCompositeField { get; set; }

        /// <summary>
        /// A placeholder field: backed by neither a source field nor a formula.
        /// </summary>
        public bool IsDummyField => FieldId == Guid.Empty && string.IsNullOrEmpty(Expression);
        public bool BuiltRunningField { get; set; }
        /// <summary>
        /// This property is a non-nullable Guid, so the value is never null and the ignore setting
        /// never drops it. Guid.Empty is still written.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Guid RelationshipId { get; set; }
        public bool Visible { get; set; }
        public bool Filterable { get; set; }
        public Guid? ReportId { get; set; }
        public string FieldFunctionExpression { get { return this.fieldFunctionExpression?.Trim(); } set { this.fieldFunctionExpression = value; } }
        public string Expression { get { return this.expression?.Trim(); } set { this.expression = value; } }
        public string GrandTotalExpression { get { return this.grandTotalExpression?.Trim(); } set { this.grandTotalExpression = value; } }
        [TelteraJsonIgnore]
        public string DefaultGrandTotalExpression { get; set; }
        public string GrandTotalFormat { get; set; }
        public string SubTotalExpression { get { return this.subTotalExpression?.Trim(); } set { this.subTotalExpression = value; } }
        [TelteraJsonIgnore]
        public string DefaultSubTotalExpression { get; set; }
        public string SubtotalFormat { get; set; }

        public string Sort
        {
            get
            {
                return this.sort?.Trim();
            }
            set
            {
                this.sort = value;
            }
        }

        public bool AutoSort { get; set; }
        /// <summary>
        /// Backing storage for Function. It is a private auto-property rather than a field, and the
        /// public getter returns it trimmed.
        /// </summary>
        private string function { get; set; }

        public string Function
        {
            get
            {
                return this.function?.Trim();
            }
            set
            {
                function = value;
            }
        }
        public DataFormating Formating { get; set; }
        public string FunctionDataType { get; set; }
        [TelteraJsonIgnore]
        public Token RunningToken { get; set; }
        [TelteraJsonIgnore]
        public Token CalculatedTree { get; set; }
        [TelteraJsonIgnore]
        public Token GrandTotalTree { get; set; }
        [TelteraJsonIgnore]
        public Token SubTotalTree { get; set; }
        [TelteraJsonIgnore]
        public bool ContainRunningExpression => RunningDeep > 1;
        public bool IsCalculated { get; set; }
        public bool HasAggregatedFunction { get; set; }
        [TelteraJsonIgnore]
        /// <summary>
        /// This is used to for behavior aggregate field need to set subdetail, normal field not need to set subdetail
        /// Normal field will have the Id of QuerySourceField
        /// Aggregate field does not have QuerySourceField Id
        /// </summary>
        public bool NonAggregatedFunction { get; set; }
        [TelteraJsonIgnore]
        public bool IsReGroupField { get; set; }
        public bool IsHidden { get; set; }
        public bool IsGroupingField { get; set; }
        public bool AppearOnGrandTotal { get; set; }
        public bool AppearOnSideTotal { get; set; }

        /// <summary>
        /// This is used to define if the current field is valid
        /// 0: Field is valid
        /// 1: Field is error
        /// 2: Field is verification token is not supported
        /// 3: Field is error in selected field
        /// 4: Field is error in sort field
        /// 5: Field is error in filter field
        /// </summary>
        public int InvalidField { get; set; }
        public bool IsCrossFilter { get; set; }
        /// <summary>
        /// This is used to define field is for filter only
        /// True: EPlus use for filtering only because all unused fields was remove
        /// False: please make sure for filtering only
        /// </summary>
        public bool IsFilterField { get; set; }
        /// <summary>
        /// This is used in preview mode, if report field is not determined yet, because of the error in condition, sorting
        /// set this to True
        /// </summary>
        [TelteraJsonIgnore]
        public bool IsVirtual { get; set; }
        [TelteraJsonIgnore]
        public bool NeedToConvertToFieldToken { get; set; }

        /// <summary>
        /// To inform that this field is calculated value and it's based on a user define function
        /// </summary>
        [TelteraJsonIgnore]
        public bool IsUserDefineFunction { get; set; } = false;


        /// <summary>
        /// Check to display warning about group % of report
        /// </summary>
        [TelteraJsonIgnore]
        public bool HasSubTotalGroupPercentage
        {
            get
            {
                // Only the exact, case-sensitive strings "Percentage" and "Percentage with
                // Decimals" count. Any other spelling or casing gives false.
                return (!string.IsNullOrEmpty(SubtotalFormat) && (SubtotalFormat.Equals("Percentage") || SubtotalFormat.Equals("Percentage with Decimals")));
            }
        }

        /// <summary>
        /// Check to display warning about group % of report
        /// </summary>
        [TelteraJsonIgnore]
        public bool HasGrandTotalGroupPercentage
        {
            get
            {
                return (!string.IsNullOrEmpty(GrandTotalFormat) && (GrandTotalFormat.Equals("Percentage") || GrandTotalFormat.Equals("Percentage with Decimals")));
            }
        }
        /// <summary>
        /// Check to display warning about group % of report
        /// </summary>
        [TelteraJsonIgnore]
        public bool HasGroupPercentage => HasNormalGroupPercentage || HasSubTotalGroupPercentage || HasGrandTotalGroupPercentage;

        /// <summary>
        /// Check this field is have format or not, if it have custom format then model need to return formatted value
        /// </summary>
        [TelteraJsonIgnore]
        public bool HasCustomFormat
        {
            get
            {
                // A format that parses as a Guid is treated as a reference, not a custom format.
                // For example, "#,##0.00" returns true, while a Guid string or an empty string
                // returns false.
                return Formating != null && string.IsNullOrEmpty(Formating.Format) == false && Guid.TryParse(Formating.Format, out _) == false;
            }
        }

        /// <summary>
        /// Convert field value from null to empty
        /// When the value is null and formatting is none, it should returns empty string instead of null
        /// It is used in print to csv and json, RowsPerPage cell models
        /// </summary>
        [TelteraJsonIgnore]
        public bool NeedConvertNullToEmpty { get; set; }

        /// <summary>
        /// Use in report printing
        /// It specify that the field value only need to be converted to proper type (int, double, DateTime, byte[])
        /// It does not need to apply range value, percentage or custom format
        /// It's used in print to json  (ReportJsonPrintModel)
        /// </summary>
        [TelteraJsonIgnore]
        public bool KeepRawData { get; set; }

        /// <summary>
        /// Clears every cached expression tree and the link to the calculated field, so they can be
        /// rebuilt. The expression strings are left as they are.
        /// </summary>
        public void ResetAllCalculatedToken()
        {
            this.CalculatedTree = null;
            this.SubTotalTree = null;
            this.GrandTotalTree = null;
            this.RunningToken = null;
            this.LinkToCalculatedField = null;
        }

        /// <summary>
        /// Returns the trimmed alias as this field's value.
        /// </summary>
        public string GetValue()
        {
            return this.FieldNameAlias;
        }

        private void setValueFromQuerySourceField(QuerySourceField qsField)
        {
            // The alias starts out equal to the source field name, and SourceAlias takes the query
            // source name. RelationshipId is left at Guid.Empty unless a caller sets it.
            this.FieldId = qsField.Id;
            this.FieldName = qsField.Name;
            this.FieldNameAlias = qsField.Name;
            this.DataFieldType = qsField.TelteraDataType;
            this.QuerySourceId = qsField.QuerySourceId;
            this.ReportId = qsField.ReportId;
            this.Visible = qsField.Visible;
            this.Filterable = qsField.Filterable;
            this.CalculatedTree = qsField.CalculatedTree;
            this.IsCalculated = qsField.IsCalculated;
            this.IsRunningField = qsField.IsRunningField;
            this.IsCompositeField = qsField.IsCompositeField;
            this.Expression = qsField.Expression;
            this.SourceAlias = qsField.QuerySourceName;
            this.Function = qsField.FunctionName;
        }
    
        /// <summary>
        /// The kind of field, compared with a filter field's FieldType.
        /// </summary>
        public int FieldType { get; set; }
        public Connection Connection { get; set; }
        public void UpdateLookupColumnTable(string originalAlias, string updatedAlias) { if (!string.IsNullOrEmpty(originalAlias) && string.Equals(SourceAlias, originalAlias, StringComparison.OrdinalIgnoreCase)) SourceAlias = updatedAlias; }
    }
}
