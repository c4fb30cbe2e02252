using System;
using MelsaLor.Framework.Models.DBStructure;

namespace MelsaLor.Framework.Components.QueryExpressionTree.Options
{
    /// <summary>
    /// A field that a query-tree node computes, and whether it is added to the result set.
    /// </summary>
    public class FieldOption
    {
        public ReportField Field { get; set; }

        /// <summary>
        /// The same field as Field; report parts set it under this name.
        /// </summary>
        public ReportField ReportField
        {
            get { return Field; }
            set { Field = value; }
        }

        public bool AddNewFieldToResultSet { get; set; }

        public string DisplayName { get; set; }

        public string ReportName { get; set; }

        public string FieldName { get; set; }

        public Guid RelationShipId { get; set; }

        public int SortIndex { get; set; }

        public bool Visible { get; set; }

        public string SubTotalType { get; set; }

        public string GroupingType { get; set; }

        public int GroupLevel { get; set; }
    }
}
