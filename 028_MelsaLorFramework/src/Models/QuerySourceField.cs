/*
 * Models one field of a query source as a persisted entity: members marked EntityMember carry the
 * stored columns, and the string setters trim their input and turn null into an empty string. For
 * calculated fields, the field's expression operands are parsed lazily from the ExtendedProperties
 * JSON and cached until that property is set again. The class also takes part in hierarchy
 * comparison as a leaf node: it has no children, stores the status a visitor assigns in
 * PhysicalChange, and exposes a lowercase compute name and its MD5 code for spotting changed
 * fields. Clone differs from ShallowCopy only in giving the copy its own ComputeNameSettings
 * dictionary.
 */
using System;
using System.Collections.Generic;
using System.Web.Script.Serialization;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.HierachyComparer;
using MelsaLor.Framework.Utility;
using MelsaLor.Utility.Reflections;
using Newtonsoft.Json;

namespace MelsaLor.Framework.Models
{
    /// <summary>
    /// Entity mapping for a query source field. It implements IHierarchyComparable so that schema
    /// comparison can walk it, and ICloneable to produce independent copies.
    /// </summary>
    [Entity("TelteraQuerySourceField")]
    public class QuerySourceField : Entity, IHierarchyComparable, ICloneable
    {
        /// <summary>
        /// Whether a re-insert of the field clears its client key.
        /// </summary>
        public bool NeedRemoveClientKey { get; set; }

        public const string ComputeFieldsKey = "QuerySourceFieldProperties";

        private string name;
        private bool virtual_;
        private string alias;
        private string dataType;
        private string telteraDataType;
        private bool allowDistinct;
        private bool visible;
        private bool filterable;
        private Guid querySourceId;
        private Guid? parentId;
        /// <summary>
        /// Cache of the parsed ExtendedProperties JSON, filled on first read of ExpressionFields
        /// and reset to null whenever ExtendedProperties is assigned.
        /// </summary>
        private List<ReportField> expressionFields;
        private string filteredValue;
        private int type;
        private int groupPosition;
        private int position;
        private string extendedProperties;
        private int physicalChange;
        private int approval;
        private bool existed;
        private bool matchedTenant;
        private string functionName;
        private string expression;
        private bool isRunningField;
        /// <summary>
        /// Null means no explicit answer, so HasSupportDefaultTotal falls back to parsing
        /// Expression.
        /// </summary>
        private bool? supportDefaultTotal;
        private string fullName;
        private Components.ExpressionEvaluations.Token calculatedTree;
        private Guid? reportId;
        private string originalName;
        private Guid originalId;
        /// <summary>
        /// Null means not set explicitly, so IsParameter is derived from Type.
        /// </summary>
        private bool? isParameter;
        private bool isCalculated;
        private QuerySource querySource;
        private string querySourceName;
        private string categoryName;
        private bool inaccessible;
        private string originalAlias;
        private string hashedName;
        private bool allowToSave;
        private string fullPath;
        private Dictionary<string, object> computeNameSettings;
        private int numOfChilds;
        private int numOfCheckedChilds;

        /// <summary>
        /// Only Name, Alias, DataType and FilteredValue start as empty strings. Other normalized
        /// strings, such as TelteraDataType, FunctionName, Expression and ExtendedProperties, stay
        /// null until their setter runs, so readers must still allow for null.
        /// </summary>
        public QuerySourceField()
        {
            Name = string.Empty;
            Alias = string.Empty;
            DataType = string.Empty;

            Visible = true;
            Filterable = true;
            Modified = DateTime.MinValue;

            FilteredValue = string.Empty;
            Inaccessible = false;
        }

        /// <summary>
        /// Read-only alias of Name, so it already holds the trimmed value.
        /// </summary>
        public string FieldName => Name;

        // Whether the field is dropped from its source; the row stays for the reports that use it.
        [EntityMember]
        public bool Deleted { get; set; }

        // The formula of a calculated field and of its rollup, written by the calculated field update.
        public string CalculatedField { get; set; }
        public string RollupFormula { get; set; }

        // Read-only flags of the field queries: Ins1 is '1' for a dropped field, Ins2 1 for a parameter.
        public string Ins1 { get; set; }
        public int Ins2 { get; set; }

        // Whether the report uses this field; fields start selected.
        public bool Selected { get; set; } = true;

        [EntityMember]
        public string Name
        {
            get { return name; }
            // Trims and replaces null, so "  Amount " is stored as "Amount" and null as "". The
            // other string setters that use the same pattern behave the same way.
            set { name = (value != null) ? value.Trim() : string.Empty; }
        }

        // Identifies the definition of the query source; with FillPath it finds the same field
        // again in a reloaded data source.
        public Guid? QuerySourceDefineId { get; set; }
        public string FillPath { get; set; }

        // How a calculated field is shown: its expression as the user wrote it, its display on
        // outer-joined rows, and whether it is displayed at all.
        public string ExpressionDisplay { get; set; }
        public int OuterJoinedDisplayOption { get; set; }
        public bool IsDisplayed { get; set; }
        public string CalculatedName { get; set; }
        public bool IsCompositeField { get; set; }
        /// <summary>Connection the field's source reads through; null for the source's own connection.</summary>
        public Guid? QuerySourceConnectionId { get; set; }
        public bool? Selectable { get; set; }
        public bool IsCrons { get; set; }
        /// <summary>A field is disabled with its source.</summary>
        public bool IsDisabled => QuerySource != null && QuerySource.Disabled;

        [TelteraJsonIgnore]
        public bool Virtual
        {
            get { return virtual_; }
            set { virtual_ = value; }
        }

        [EntityMember]
        public string Alias
        {
            get { return alias; }
            set { alias = (value != null) ? value.Trim() : string.Empty; }
        }

        [EntityMember]
        public string DataType
        {
            get { return dataType; }
            set { dataType = (value != null) ? value.Trim() : string.Empty; }
        }

        [EntityMember]
        public string TelteraDataType
        {
            get { return telteraDataType; }
            set { telteraDataType = (value != null) ? value.Trim() : string.Empty; }
        }

        [EntityMember]
        public bool AllowDistinct
        {
            get { return allowDistinct; }
            set { allowDistinct = value; }
        }

        [EntityMember]
        public bool Visible
        {
            get { return visible; }
            set { visible = value; }
        }

        [EntityMember]
        public bool Filterable
        {
            get { return filterable; }
            set { filterable = value; }
        }

        [EntityMember]
        public Guid QuerySourceId
        {
            get { return querySourceId; }
            set { querySourceId = value; }
        }

        [EntityMember]
        public Guid? ParentId
        {
            get { return parentId; }
            set { parentId = value; }
        }

        /// <summary>
        /// Returns operands only for a calculated field whose ExtendedProperties is non-empty. The
        /// JSON is deserialized once and the same cached list is returned afterwards. In every
        /// other case a new empty list is built on each read, so items added to it are lost.
        /// </summary>
        public List<ReportField> ExpressionFields
        {
            get
            {
                if (IsCalculated && !string.IsNullOrEmpty(ExtendedProperties))
                {
                    return expressionFields ?? (expressionFields = JsonConvert.DeserializeObject<List<ReportField>>(ExtendedProperties));
                }

                return new List<ReportField>();
            }
        }

        [EntityMember]
        public string FilteredValue
        {
            get { return filteredValue; }
            set { filteredValue = (value != null) ? value.Trim() : string.Empty; }
        }

        [EntityMember]
        public int Type
        {
            get { return type; }
            set { type = value; }
        }

        [EntityMember]
        public int GroupPosition
        {
            get { return groupPosition; }
            set { groupPosition = value; }
        }

        [EntityMember]
        public int Position
        {
            get { return position; }
            set { position = value; }
        }

        /// <summary>The value the field is read with; schema loaders set DBNull.</summary>
        public object Value { get; set; }

        [EntityMember]
        public string ExtendedProperties
        {
            get { return extendedProperties; }
            set
            {
                // The cache is cleared before the new text is stored, so the next ExpressionFields
                // read parses the new JSON rather than returning operands of the old one.
                expressionFields = null;
                extendedProperties = (value != null) ? value.Trim() : string.Empty;
            }
        }

        /// <summary>PhysicalChange read as the detected change it holds.</summary>
        public MelsaLor.Framework.Constants.QuerySourceStatus Status
        {
            // A plain cast of the stored integer, so any PhysicalChange value, including one with
            // no named QuerySourceStatus member, converts without error.
            get { return (MelsaLor.Framework.Constants.QuerySourceStatus)PhysicalChange; }
            set { PhysicalChange = (int)value; }
        }

        [EntityMember]
        public int PhysicalChange
        {
            get { return physicalChange; }
            set { physicalChange = value; }
        }

        [EntityMember]
        public int Approval
        {
            get { return approval; }
            set { approval = value; }
        }

        public bool Existed
        {
            get { return existed; }
            set { existed = value; }
        }

        [EntityMember]
        public bool MatchedTenant
        {
            get { return matchedTenant; }
            set { matchedTenant = value; }
        }

        [EntityMember]
        public string FunctionName
        {
            get { return functionName; }
            set { functionName = (value != null) ? value.Trim() : string.Empty; }
        }

        [EntityMember]
        public string Expression
        {
            get { return expression; }
            set { expression = (value != null) ? value.Trim() : string.Empty; }
        }

        [EntityMember]
        public bool IsRunningField
        {
            get { return isRunningField; }
            set { isRunningField = value; }
        }

        [EntityMember]
        public bool? SupportDefaultTotal
        {
            get { return supportDefaultTotal; }
            set { supportDefaultTotal = value; }
        }

        public string FullName
        {
            get { return fullName; }
            set { fullName = (value != null) ? value.Trim() : string.Empty; }
        }

        public Components.ExpressionEvaluations.Token CalculatedTree
        {
            get { return calculatedTree; }
            set { calculatedTree = value; }
        }

        [EntityMember]
        public Guid? ReportId
        {
            get { return reportId; }
            set { reportId = value; }
        }

        /// <summary>The field's name in the database.</summary>
        public string DatabaseName { get; set; }

        public string Format { get; set; }

        /// <summary>
        /// Shares storage with Type: assigning BIType overwrites Type, and the reverse.
        /// </summary>
        public QuerySourceFieldType BIType { get { return (QuerySourceFieldType)Type; } set { Type = (int)value; } }

        public string OriginalName
        {
            get { return originalName; }
            set { originalName = (value != null) ? value.Trim() : string.Empty;  }
        }

        public Guid OriginalId
        {
            get { return originalId; }
            set { originalId = value; }
        }

        public bool IsParameter
        {
            // An explicit assignment always wins. Because the setter takes a plain bool, once it
            // is assigned the Type-based fallback is never used again for this instance.
            get { return isParameter.HasValue ? isParameter.Value : Type == (int) FieldType.Parameters; }
            set { isParameter = value; }
        }

        [EntityMember]
        public bool IsCalculated
        {
            get { return isCalculated; }
            set { isCalculated = value; }
        }

        /// <summary>
        /// Tells whether the field can receive a default total. An empty Expression always
        /// qualifies, and an explicit SupportDefaultTotal is returned as is. Otherwise the answer
        /// is whether Expression parses using only the DefaultTotalWhiteListTokens.
        /// </summary>
        public bool HasSupportDefaultTotal
        {
            get
            {
                if (string.IsNullOrEmpty(Expression))
                {
                    return true;
                }

                if (SupportDefaultTotal.HasValue)
                {
                    return SupportDefaultTotal.Value;
                }

                try
                {
                    // The parser is built only to validate: any exception it throws means a token
                    // outside the whitelist or a bad expression. The result is not cached, so each
                    // read parses again.
                    var expressionParser = new ExpressionParser(Expression, true, FieldFunction.DefaultTotalWhiteListTokens);
                    return true;
                }
                catch
                {
                    // Any failure, whatever its kind, is reported as no default total rather than
                    // rethrown.
                    return false;
                }
            }
        }

        public QuerySource QuerySource
        {
            get { return querySource; }
            set { querySource = value; }
        }

        public string QuerySourceName
        {
            get { return querySourceName; }
            set { querySourceName = (value != null) ? value.Trim() : string.Empty; }
        }

        public string CategoryName
        {
            get
            {
                return categoryName;
            }
            set
            {
                categoryName = (value != null) ? value.Trim() : string.Empty;
            }
        }

        public bool Inaccessible
        {
            get { return inaccessible; }
            set { inaccessible = value; }
        }

        public string OriginalAlias
        {
            get { return originalAlias; }
            set { originalAlias = value; }
        }
        
        [TelteraJsonIgnore]
        public string HashedName
        {
            get { return hashedName; }
            set { hashedName = value; }
        }

        public bool AllowToSave
        {
            get { return allowToSave; }
            set { allowToSave = value; }
        }

        public string FullPath
        {
            get { return fullPath; }
            set { fullPath = value; }
        }

        [ScriptIgnore]
        [TelteraJsonIgnore]
        public Dictionary<string, object> ComputeNameSettings
        {
            get { return computeNameSettings; }
            set { computeNameSettings = value; }
        }

        #region IHierarchyComparable

        /// <summary>
        /// Double dispatch: the visitor receives this instance through its own Visit overload.
        /// </summary>
        public void Accept(HierarchyVisitor hierarchyVisitor)
        {
            hierarchyVisitor.Visit(this);
        }

        /// <summary>
        /// A field is always a leaf, so this returns a new empty list on each call.
        /// </summary>
        public List<IHierarchyComparable> GetChilds()
        {
            return new List<IHierarchyComparable>();
        }

        /// <summary>
        /// Leaves take no children, so the given list is ignored.
        /// </summary>
        public void AddChilds(List<IHierarchyComparable> childs)
        {
            
        }

        public string GetName()
        {
            return Name;
        }

        /// <summary>
        /// The status lands in PhysicalChange, so Status, HasPhysicalChange and IsNewAdded reflect
        /// it straight away.
        /// </summary>
        public void SetStatus(int status)
        {
            PhysicalChange = status;
        }

        /// <summary>
        /// A field always counts as checked in the hierarchy.
        /// </summary>
        public bool IsCheck
        {
            get { return true; }
        }

        /// <summary>
        /// When ComputeNameSettings is set and holds a non-null "properties" entry, that text names
        /// the properties to join with "|" via TypeUtil. A null result stays null through the ?.
        /// operator.
        /// </summary>
        public string GetComputeName()
        {
            if (ComputeNameSettings != null)
            {
                if (ComputeNameSettings["properties"] != null)
                {
                    return TypeUtil.GetPropertiesAsString(this, ComputeNameSettings["properties"].ToString(), "|")?.ToLower();
                }
            }

            // Default compute name, for example Name "Amount", Alias "Amt", DataType "decimal",
            // Visible true, Filterable true gives "amount_amt_decimal_true_true". The bools print
            // as "True" and are lowercased with the rest, so names differing only in case give the
            // same result.
            return String.Format("{0}_{1}_{2}_{3}_{4}", Name, Alias, DataType, Visible, Filterable).ToLower();
        }


        /// <summary>
        /// A calculated field always gets an empty code, so its compute name is never hashed. Every
        /// other field is hashed through FieldUtil.GetMd5Hash with an empty second argument.
        /// </summary>
        public string ComputeCode()
        {
            if (IsCalculated)
            {
                return String.Empty;
            }

            return FieldUtil.GetMd5Hash(GetComputeName(), "");
        }

        /// <summary>
        /// For example, parentPath "Sales" and Name "Amount" give "sales.amount". A null parentPath
        /// formats as empty, giving ".amount".
        /// </summary>
        public void InitPath(string parentPath)
        {
            FullPath = string.Format("{0}.{1}", parentPath, GetName()).ToLower();
        }

        /// <summary>
        /// A field is a leaf whatever changeLeafToContainer says.
        /// </summary>
        public bool IsLeaf(bool changeLeafToContainer)
        {
            return true;
        }

        [TelteraJsonIgnore]
        public bool Indeterminate
        {
            get { return false; }
        }

        /// <summary>
        /// Stored so the hierarchy code can set a value, although a field itself never has
        /// children.
        /// </summary>
        [TelteraJsonIgnore]
        public int NumOfChilds
        {
            get
            {
                return numOfChilds;
            }
            set
            {
                numOfChilds = value;
            }
        }


        [TelteraJsonIgnore]
        public int NumOfCheckedChilds
        {
            get
            {
                return numOfCheckedChilds;
            }
            set
            {
                numOfCheckedChilds = value;
            }
        }

        /// <summary>
        /// Both node-adding methods do nothing, since a field has no child nodes.
        /// </summary>
        public void AddLeafNode(IHierarchyComparable child)
        {
        }
        public void AddContainerNode(IHierarchyComparable node)
        {

        }
        #endregion


        /// <summary>
        /// MemberwiseClone shares every reference with the original, including ComputeNameSettings,
        /// QuerySource, CalculatedTree and the cached expression operands, so changing one of those
        /// through the copy affects both objects.
        /// </summary>
        public IHierarchyComparable ShallowCopy()
        {
            return this.MemberwiseClone() as IHierarchyComparable;
        }

        public Guid GetId()
        {
            return Id;
        }

        public void SkipItems(int skipItems)
        {
        }

        /// <summary>
        /// Starts from a memberwise copy, so QuerySource, CalculatedTree and the cached operand
        /// list remain shared with the original.
        /// </summary>
        public object Clone()
        {
            var qsField = MemberwiseClone() as QuerySourceField;
            if (ComputeNameSettings != null)
            {
                // Only the settings dictionary is duplicated, so keys added to or removed from the
                // copy do not reach the original. The new dictionary uses ordinal key comparison
                // whatever comparer the source dictionary used, while the values inside it are
                // still shared.
                qsField.ComputeNameSettings = new Dictionary<string, object>(ComputeNameSettings, StringComparer.Ordinal);
            }
            return qsField;
        }
        public bool IsModified { get; set; }
        public Guid ResourceId { get; set; }
        /// <summary>
        /// Another name for Selected: reading or writing either one changes the same value.
        /// </summary>
        public bool IsSelected { get { return Selected; } set { Selected = value; } }
        public string ParameterType { get; set; }
        public string FieldSchema { get; set; }
        public int ModelColumnDuplicateKeyName { get; set; }
        public Guid? CategoryId { get; set; }
        /// <summary>Approval 1 marks an approved change; PhysicalChange 1 a field new in its source.</summary>
        public bool Approved => Approval != 0;
        /// <summary>
        /// Any non-zero PhysicalChange counts as a change, while IsNewAdded is true only for
        /// exactly 1.
        /// </summary>
        public bool HasPhysicalChange => PhysicalChange != 0;
        public bool IsNewAdded => PhysicalChange == 1;
        public string AnalysisItemID { get; set; }
        public Guid? OverridingCalculatedField { get; set; }
        /// <summary>
        /// Null when no QuerySource is attached.
        /// </summary>
        public QuerySourceCategory QuerySourceCategory => QuerySource?.QuerySourceCategory;
        public short Usage { get; set; }
        public bool IsExportable { get; set; }
        public bool? IsValid { get; set; }
        public string DefaultValue { get; set; }
        public string DefaultValueForLike { get; set; }
        public string FilterOperator { get; set; }
        public bool IsCustomField { get; set; }
        public bool IsRelationshipField { get; set; }
        public bool IsSystemColumn { get; set; }
        public string UniqueIdWithValues { get; set; }
        public Enums.DataSourceDisplayMode? DataSourceDisplayMode { get; set; }
        /// <summary>Encrypts the calculated field's SQL formulas with the system passphrase; nothing in the code decrypts them.</summary>
        public void EncryptSqlInfos() { CalculatedField = CalculatedField == null ? null : Utility.PassphraseCipherExtension.Encrypt(CalculatedField, SystemConfiguration.PassPhrase); RollupFormula = RollupFormula == null ? null : Utility.PassphraseCipherExtension.Encrypt(RollupFormula, SystemConfiguration.PassPhrase); }
    }
}
