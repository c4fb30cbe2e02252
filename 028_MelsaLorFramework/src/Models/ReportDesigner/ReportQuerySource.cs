/*
 * Describes a query source chosen for a report, with its fields, category and connection names,
 * and takes part in hierarchy comparison and cloning. Several string properties trim their value
 * on read and return null when unset. Most hierarchy members are empty or return fixed values;
 * GetChilds, GetId and IsLeaf are the ones that depend on state or input. Clone gives a copy with
 * its own Fields list and ComputeNameSettings dictionary, while its other reference members stay
 * shared with the source.
 */
using System;
using System.Collections.Generic;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.HierachyComparer;
using MelsaLor.Framework.Utility;
using System.Linq;

namespace MelsaLor.Framework.Models.ReportDesigner
{
    public class ReportQuerySource : IHierarchyComparable, ICloneable
    {
        /// <summary>
        /// Backing fields keep values exactly as set; the matching properties trim on read, so
        /// stored whitespace is kept but never returned.
        /// </summary>
        private string _name;
        private string _originalName;
        private string _type;
        private string _querySourceCategoryName;
        private string _dataSourceCategoryName;
        private string _connectionName;

        public ReportQuerySource()
        {
            // Sources start visible; Selected, IsAlias and IsDynamic start false.
            Visible = true;
        }

        public Guid Id { get; set; }

        /// <summary>
        /// Example: a name set to " Orders " reads back as "Orders", and null reads back as null.
        /// </summary>
        public string Name { get { return _name == null ? null : _name.Trim(); } set { _name = value; } }

        public string OriginalName { get { return _originalName == null ? null : _originalName.Trim(); } set { _originalName = value; } }

        public string Type { get { return _type == null ? null : _type.Trim(); } set { _type = value; } }

        public bool Selected { get; set; }

        public bool Visible { get; set; }

        public string QuerySourceCategoryName { get { return _querySourceCategoryName == null ? null : _querySourceCategoryName.Trim(); } set { _querySourceCategoryName = value; } }

        public string DataSourceCategoryName { get { return _dataSourceCategoryName == null ? null : _dataSourceCategoryName.Trim(); } set { _dataSourceCategoryName = value; } }

        public Guid? DataSourceCategoryId { get; set; }

        public string ConnectionName { get { return _connectionName == null ? null : _connectionName.Trim(); } set { _connectionName = value; } }

        public bool IsAlias { get; set; }

        public bool IsDynamic { get; set; }

        public List<QuerySourceField> Fields { get; set; }

        /// <summary>
        /// Accept, SkipItems, AddLeafNode, AddContainerNode, SetStatus, InitPath and AddChilds have
        /// empty bodies, so calls to them leave this object unchanged.
        /// </summary>
        public void Accept(HierarchyVisitor hierarchyVisitor)
        {
        }

        /// <summary>
        /// Exposes Fields as hierarchy children. Fields must be set first, since Cast on a null
        /// list throws ArgumentNullException. The returned list is new, so adding to it leaves
        /// Fields unchanged.
        /// </summary>
        public List<IHierarchyComparable> GetChilds()
        {
            return Fields.Cast<IHierarchyComparable>().ToList();
        }

        public void SkipItems(int skipItems)
        {
        }

        public void AddLeafNode(IHierarchyComparable child)
        {
        }

        public void AddContainerNode(IHierarchyComparable node)
        {
        }

        public int NumOfChilds { get; set; }

        public int NumOfCheckedChilds { get; set; }

        /// <summary>
        /// Reports a fixed state: never indeterminate, and IsCheck is always false.
        /// </summary>
        public bool Indeterminate
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// GetName, GetComputeName and ComputeCode all return empty strings.
        /// </summary>
        public string GetName()
        {
            return string.Empty;
        }

        public void SetStatus(int status)
        {
        }

        public string GetComputeName()
        {
            return string.Empty;
        }
        public string ComputeCode()
        {
            return string.Empty;
        }

        public void InitPath(string parentPath)
        {
        }

        /// <summary>
        /// Id is the only identity this type gives the hierarchy.
        /// </summary>
        public Guid GetId()
        {
            return Id;
        }

        public string FullPath { get; set; }

        public Dictionary<string, object> ComputeNameSettings { get; set; }

        /// <summary>
        /// Leaf status comes from the argument alone: true makes this a leaf, false a container.
        /// </summary>
        public bool IsLeaf(bool changeLeafToContainer)
        {
            return changeLeafToContainer;
        }

        public bool IsCheck
        {
            get { return false; }
        }

        public void AddChilds(List<IHierarchyComparable> childs)
        {
        }

        /// <summary>
        /// MemberwiseClone copies value members and shares reference members; the next steps
        /// replace the two collections that would otherwise be shared.
        /// </summary>
        public object Clone()
        {
            var node = (ReportQuerySource)MemberwiseClone();
            if (ComputeNameSettings != null)
            {
                // The copy uses ordinal key comparison, whatever comparer the source dictionary
                // had.
                node.ComputeNameSettings = new Dictionary<string, object>(ComputeNameSettings, StringComparer.Ordinal);
            }
            // Each field is copied through its own Clone. Fields must be non-null here, unlike
            // ComputeNameSettings, which is checked above.
            node.Fields = Fields.Select(x => (QuerySourceField)x.Clone()).ToList();
            return node;
        }
        public bool IsSelected { get; set; }
        public bool IsModelQuerySource { get; set; }
        public string TempId { get; set; }
        public string Alias { get; set; }
        /// <summary>
        /// Clone does not copy CalculatedFields, so a clone and its source share this list.
        /// </summary>
        public List<QuerySourceField> CalculatedFields { get; set; }
        public string QuerySourceAsJSON { get; set; }
    }
}
