/*
 * Models a query source as one node of a hierarchy comparison, with its fields as the leaf
 * children reached through GetChilds, AddLeafNode and AddChilds. ShallowCopy clones the source
 * with an empty field list, so children can be added to the copy without touching the original.
 * ComputeCode hashes the compute name together with the codes of the fields sorted by name, so two
 * sources get equal codes when those values match. Status and SetStatus both write the same
 * PhysicalChange integer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Models.HierachyComparer;
using MelsaLor.Framework.Utility;
using MelsaLor.Utility.Reflections;

namespace MelsaLor.Framework.Models
{
    public partial class QuerySource : HierarchyItem
    {
        /// <summary>
        /// When ComputeNameSettings has a value under this key, that value's text is the property
        /// list that GetComputeName passes to TypeUtil.GetPropertiesAsString.
        /// </summary>
        public const string ComputeFieldsKey = "QuerySourceProperties";
        /// <summary>
        /// ComputeCode compares Type with this text, and a matching source leaves its order-type
        /// fields out of the hash.
        /// </summary>
        public const string QuerySourceType_Procedure = "Stored Procedure";

        private string name;
        private string type;
        private string connectionName;
        private string dataSourceCategoryName;
        private string alias;
        private string querySourceCategoryName;
        private string extendedProperties;

        /// <summary>
        /// Only the field list is created here; Childs and TransformFields stay null until they are
        /// assigned.
        /// </summary>
        public QuerySource()
        {
            QuerySourceFields = new List<QuerySourceField>();
        }

        public Guid Id { get; set; }
        public string Name
        {
            get { return name; }
            // The setters backed by private fields turn null into string.Empty and trim anything
            // else, so " Orders " becomes "Orders"; a value that has never been set still reads as
            // null.
            set { name = value != null ? value.Trim() : string.Empty; }
        }

        public string RealName;

        /// <summary>The table or view name a unique name refers to.</summary>
        public string TableViewName => Name;

        /// <summary>
        /// Display format of a value of the given data type: numbers get two decimals after the
        /// given separator, other types none.
        /// </summary>
        public static string GetDefaultFormatString(string dataType, string decimalSeparator)
        {
            // The comparisons ignore case. With "." as the separator, a Numeric or money type
            // gives "#,##0.00", an int type gives "#,##0", and any other type, including null,
            // gives an empty string.
            if (Constants.DataType.Numeric.Equals(dataType, StringComparison.OrdinalIgnoreCase)
                || Constants.FieldDataTypes.DATA_TYPE_MONEY.Equals(dataType, StringComparison.OrdinalIgnoreCase))
            {
                return "#,##0" + decimalSeparator + "00";
            }
            return Constants.FieldDataTypes.DATA_TYPE_INT.Equals(dataType, StringComparison.OrdinalIgnoreCase) ? "#,##0" : string.Empty;
        }

        public string Type
        {
            get { return type; }
            set { type = value != null ? value.Trim() : string.Empty; }
        }
        public Guid? ParentQuerySourceId { get; set; }
        public Guid? CategoryId { get; set; }
        public bool Selected { get; set; }
        public bool Deleted { get; set; }
        public Guid ConnectionId { get; set; }
        public string ConnectionName
        {
            get { return connectionName; }
            set { connectionName = value != null ? value.Trim() : string.Empty; }
        }
        public List<QuerySource> Childs { get; set; }
        public Guid? DataSourceCategoryId { get; set; }
        public string DataSourceCategoryName
        {
            get { return dataSourceCategoryName; }
            set { dataSourceCategoryName = value != null ? value.Trim() : string.Empty; }
        }
        public string Alias
        {
            get { return alias; }
            set { alias = value != null ? value.Trim() : string.Empty; }
        }
        public string OriginalAlias { get; set; }
        // Set on a copy of a query source: the source it was copied from.
        public Guid? OriginalQuerySourceId { get; set; }
        public List<QuerySourceField> QuerySourceFields { get; set; }

        public string QuerySourceCategoryName
        {
            get { return querySourceCategoryName; }
            set { querySourceCategoryName = value != null ? value.Trim() : string.Empty; }
        }

        public QuerySourceCategory QuerySourceCategory { get; set; }

        public DateTime? Modified { get; set; }

        /// <summary>
        /// Name of the user who first saved the source.
        /// </summary>
        public string UserCreated { get; set; }

        /// <summary>
        /// Ids of the sources whose fields go when the selection of this source changes.
        /// </summary>
        public Guid? ClientMapKey { get; set; }

        public Guid? ClientMapKey2 { get; set; }

        /// <summary>
        /// Whether a selection update keeps or clears the client keys of the source.
        /// </summary>
        public bool NeedKeepClientKey { get; set; }

        public bool NeedRemoveClientKey { get; set; }
        public string ExtendedProperties
        {
            get { return extendedProperties; }
            set { extendedProperties = value != null ? value.Trim() : string.Empty; }
        }
        /// <summary>PhysicalChange read as the detected change it holds.</summary>
        public MelsaLor.Framework.Constants.QuerySourceStatus Status
        {
            // The cast does not check the range, so any PhysicalChange integer reads back as a
            // QuerySourceStatus value.
            get { return (MelsaLor.Framework.Constants.QuerySourceStatus)PhysicalChange; }
            set { PhysicalChange = (int)value; }
        }

        public int PhysicalChange { get; set; }

        public int Approval { get; set; }

        public bool Existed { get; set; }
        public bool Checked { get; set; }
        public bool BelongToCopiedReport { get; set; }

        public string CustomDefinition { get; set; }

        public bool IsCustomQuerySource
        {
            // True as soon as CustomDefinition contains any character other than white space.
            get { return string.IsNullOrWhiteSpace(CustomDefinition) == false; }
        }

        #region Implementing IHierarchyComparable

        public override List<IHierarchyComparable> GetChilds()
        {
            // A new list is built on each call. AddRange throws ArgumentNullException if
            // QuerySourceFields has been set to null.
            List<IHierarchyComparable> childs = new List<IHierarchyComparable>();
            childs.AddRange(QuerySourceFields);
            return childs;
        }

        public override void SkipItems(int skipItems)
        {
            // Replaces the list with a new one that lacks the first skipItems entries: 5 fields
            // with a skip of 2 leave 3, a skip of 0 or less keeps all, and a skip past the end
            // leaves none.
            QuerySourceFields = QuerySourceFields.Skip(skipItems).ToList();
        }

        /// <summary>
        /// Container nodes are not stored; fields are added through AddLeafNode or AddChilds.
        /// </summary>
        public override void AddContainerNode(IHierarchyComparable node) { }

        public override IHierarchyComparable ShallowCopy()
        {
            // MemberwiseClone shares reference members such as Childs, QuerySourceCategory and
            // TransformFields with the original, and only the field list is replaced with a fresh
            // empty one.
            QuerySource copySource = (QuerySource)this.MemberwiseClone();
            copySource.QuerySourceFields = new List<QuerySourceField>();

            return copySource;
        }

        public override void AddLeafNode(IHierarchyComparable child)
        {
            // Throws InvalidCastException when the child is not a QuerySourceField.
            QuerySourceFields.Add((QuerySourceField)child);
        }

        public override bool IsLeaf(bool changeLeafToContainer)
        {
            // Reports the source as a leaf unless the caller asks for leaves to be treated as
            // containers.
            return changeLeafToContainer == false;
        }

        public override string GetName()
        {
            return Name;
        }

        public override string GetComputeName()
        {
            // The settings path returns the lower-cased property string, or null when that string
            // is null.
            if (ComputeNameSettings != null && ComputeNameSettings[QuerySource.ComputeFieldsKey] != null)
                return TypeUtil.GetPropertiesAsString(this, ComputeNameSettings[QuerySource.ComputeFieldsKey].ToString(), string.Empty)?.ToLower();

            // For example, Name "Orders", Alias "o", Selected true and a null ExtendedProperties
            // give "{name=orders,alias=o,selected=true,extendedproperties=}".
            return string.Format("{{Name={0},Alias={1},Selected={2},ExtendedProperties={3}}}", Name, Alias, Selected, ExtendedProperties ?? string.Empty).ToLower();
        }

        /// <summary>The source's name with its category, as the schema loader names it.</summary>
        public string GetFullName()
        {
            // The attached category object's Name takes precedence over QuerySourceCategoryName,
            // so category "sales" and Name "Orders" give "sales.Orders"; with no category name at
            // all the result is ".Orders".
            return string.Format("{0}.{1}", QuerySourceCategory != null ? QuerySourceCategory.Name : QuerySourceCategoryName, Name);
        }

        public override void SetStatus(int status)
        {
            PhysicalChange = status;
        }

        public override bool IsCheck
        {
            get { return Checked; }
        }

        public bool Disabled { get; set; }
        public bool IsCrons { get; set; }
        [TelteraJsonIgnore]
        public bool IgnoredExecution { get; set; }

        public override string ComputeCode()
        {
            List<string> listContent = new List<string>();
            // Sorting by name keeps the hash independent of the order of fields in the list.
            List<IHierarchyComparable> childs = GetChilds().OrderBy(x => x.GetName()).ToList();
            if (Type.IsNotNullAndEquals(QuerySourceType_Procedure))
                childs.RemoveAll(x => ((QuerySourceField)x).Type == (int)Constants.FieldType.Order); // Stored Procedure does not have order by

            // The child codes are joined with no separator and wrapped with the compute name
            // before being passed to FieldUtil.GetMd5Hash.
            foreach (var c in childs)
            {
                IHierarchyComparable postChild = c;
                listContent.Add(postChild.ComputeCode().ToString());
            }

            return FieldUtil.GetMd5Hash(
                string.Format("{{Id={0},List={1}}}", GetComputeName(), string.Join(string.Empty, listContent)));
        }

        public override Guid GetId()
        {
            return Id;
        }

        public override void AddChilds(List<IHierarchyComparable> childs)
        {
            // Cast throws InvalidCastException during enumeration if any item is not a
            // QuerySourceField.
            QuerySourceFields.AddRange(childs.Cast<QuerySourceField>());
        }

        #endregion
        /// <summary>
        /// IsSelected and IsDisabled read and write Selected and Disabled, so each pair of names
        /// shares one value, and Selected also feeds the compute name.
        /// </summary>
        public bool IsSelected { get { return Selected; } set { Selected = value; } }
        public bool IsDisabled { get { return Disabled; } set { Disabled = value; } }
        public bool IsInvalidQuerySource { get; set; }
        public string Database { get; set; }
        public bool ApiUrlApplied { get; set; }
        public string SqlStatement { get; set; }
        public bool AllowDistinct { get; set; }
        public string ParentId { get; set; }
        public List<QuerySourceField> TransformFields { get; set; }
        public short Usage { get; set; }
        public string ModifiedBy { get; set; }
        public DateTime? Created { get; set; }
        /// <summary>Whether the source is defined by its own SQL command rather than a database object; set by copy management.</summary>
        public bool IsSqlCommand { get; set; }
    }
}
