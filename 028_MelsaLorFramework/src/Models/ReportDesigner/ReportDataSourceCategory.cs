using MelsaLor.Framework.Models.HierachyComparer;
using MelsaLor.Framework.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelsaLor.Framework.Models.ReportDesigner
{
    /// <summary>
    /// Represents a data source category.
    /// </summary>
    public class ReportDataSourceCategory : IHierarchyComparable, ICloneable
    {
        /// <summary>
        /// Stores the name exactly as set; trimming happens only in the Name getter.
        /// </summary>
        private string name;

        /// <summary>
        /// Gets or sets the query sources.
        /// </summary>
        /// <value>
        /// The list of <see cref="ReportQuerySource"/>
        /// </value>
        public List<ReportQuerySource> QuerySource { get; set; } = new List<ReportQuerySource>();

        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>
        /// The nullable <see cref="Guid"/> value.
        /// </value>
        public Guid? Id { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The <see cref="string"/> value.
        /// </value>
        public string Name
        {
            // Returns the trimmed value, so "  Sales " reads back as "Sales" while null stays
            // null.
            get { return name?.Trim(); }
            set { name = value; }
        }

        /// <summary>
        /// Accepts the specified <see cref="HierarchyVisitor"/>.
        /// </summary>
        /// <param name="hierarchyVisitor">The instance of the <see cref="HierarchyVisitor"/>.</param>
        public void Accept(HierarchyVisitor hierarchyVisitor)
        {
        }

        /// <summary>
        /// Gets the childs.
        /// </summary>
        /// <returns>
        /// The list of <see cref="IHierarchyComparable"/>.
        /// </returns>
        public List<IHierarchyComparable> GetChilds()
        {
            // Returns a new list, so adding to or removing from the result leaves QuerySource
            // unchanged.
            return QuerySource.Cast<IHierarchyComparable>().ToList();
        }

        /// <summary>
        /// Skips the items.
        /// </summary>
        /// <param name="skipItems">The skip items.</param>
        public void SkipItems(int skipItems)
        {
            // Drops the first skipItems sources and keeps the rest in order; zero or a negative
            // count keeps all, and a count past the end leaves an empty list.
            QuerySource = QuerySource.Skip(skipItems).ToList();
        }

        /// <summary>
        /// Adds the leaf node.
        /// </summary>
        /// <param name="child">The child node.</param>
        public void AddLeafNode(IHierarchyComparable child)
        {
            // Only ReportQuerySource children can be added; any other IHierarchyComparable throws
            // InvalidCastException at the cast.
            QuerySource.Add((ReportQuerySource)child);
        }

        /// <summary>
        /// Adds the container node.
        /// </summary>
        /// <param name="node">The child node.</param>
        public void AddContainerNode(IHierarchyComparable node) { }

        /// <summary>
        /// Gets or sets the number of childs.
        /// </summary>
        /// <value>
        /// The number of childs.
        /// </value>
        public int NumOfChilds { get; set; }

        /// <summary>
        /// Gets or sets the number of checked childs.
        /// </summary>
        /// <value>
        /// The number of checked childs.
        /// </value>
        public int NumOfCheckedChilds { get; set; }

        /// <summary>
        /// Gets a value indicating whether this <see cref="IHierarchyComparable"/> is indeterminate.
        /// </summary>
        /// <value>
        ///   <c>true</c> if indeterminate; otherwise, <c>false</c>.
        /// </value>
        public bool Indeterminate { get; }


        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <returns>
        /// The <see cref="String"/> value of the name.
        /// </returns>
        public string GetName()
        {
            // These members return an empty string rather than null, so callers comparing names or
            // codes see every category as equal here.
            return string.Empty;
        }

        /// <summary>
        /// Sets the status.
        /// </summary>
        /// <param name="status">The status.</param>
        public void SetStatus(int status)
        {
        }

        /// <summary>
        /// Gets the compute name.
        /// </summary>
        /// <returns>
        /// The <see cref="String"/> value of the combute name.
        /// </returns>
        public string GetComputeName()
        {
            return string.Empty;
        }

        /// <summary>
        /// Computes the code.
        /// </summary>
        /// <returns>
        /// The <see cref="String"/> value of code.
        /// </returns>
        public string ComputeCode()
        {
            return string.Empty;
        }

        /// <summary>
        /// Initializes the path of a instance of <see cref="ReportDataSourceCategory"/>.
        /// </summary>
        /// <param name="parentPath">The <see cref="String"/> value of the parent path.</param>
        public void InitPath(string parentPath)
        {
        }

        /// <summary>
        /// Gets the identifier of a instance of <see cref="ReportDataSourceCategory"/>.
        /// </summary>
        /// <returns>
        /// The <see cref="Guid"/> value of the id.
        /// </returns>
        public Guid GetId()
        {
            // Throws InvalidOperationException when Id is null, so an Id must be assigned before
            // the category takes part in hierarchy comparison.
            return Id.Value;
        }

        /// <summary>
        /// Gets or sets the full path.
        /// </summary>
        /// <value>
        /// The <see cref="String"/> value of the full path.
        /// </value>
        public string FullPath { get; set; }

        /// <summary>
        /// Gets or sets the compute name settings.
        /// </summary>
        /// <value>
        /// The <see cref="Dictionary{String, Object}"/> value of the settings.
        /// </value>
        public Dictionary<string, object> ComputeNameSettings { get; set; }

        /// <summary>
        /// Determines whether this instance is leaf.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if is leaf; otherwise, <c>false</c>.
        /// </returns>
        public bool IsLeaf(bool changeLeafToContainer)
        {
            return false;
        }

        /// <summary>
        /// Gets a value indicating whether this instance is check.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is check; otherwise, <c>false</c>.
        /// </value>
        public bool IsCheck { get; }

        /// <summary>
        /// Adds the childs.
        /// </summary>
        /// <param name="childs">The childs collection.</param>
        public void AddChilds(List<IHierarchyComparable> childs)
        {
        }

        /// <summary>
        /// Copies the scalar fields but starts with an empty source list, so children can be added
        /// to the copy without touching the original's list; ComputeNameSettings is still shared
        /// with the original.
        /// </summary>
        public IHierarchyComparable ShallowCopy() {
            var result = (ReportDataSourceCategory)MemberwiseClone();
            result.QuerySource = new List<ReportQuerySource>();
            return result;
        }

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns>
        /// The clone of the <see cref="ReportDataSourceCategory"/>.
        /// </returns>
        public object Clone()
        {
            // MemberwiseClone alone would share the settings dictionary and the source list with
            // the original, so both are replaced below.
            var result = (ReportDataSourceCategory)MemberwiseClone();
            if (ComputeNameSettings != null)
            {
                // The copy uses ordinal key comparison whatever comparer the source dictionary
                // had, so keys that differ only by case stay distinct.
                result.ComputeNameSettings = new Dictionary<string, object>(ComputeNameSettings, StringComparer.Ordinal);
            }
            // Each query source is cloned, so editing a source in the clone leaves the original's
            // sources unchanged; a null entry in the list throws NullReferenceException.
            result.QuerySource = QuerySource.Select(x => (ReportQuerySource)x.Clone()).ToList();
            return result;
        }
        public bool IsSelected { get; set; }
    }
}
