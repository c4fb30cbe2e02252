using System.Collections.Generic;
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Models.DBStructure;

namespace MelsaLor.Framework.Components.QueryExpressionTree.Operator
{
    /// <summary>
    /// Groups the child's rows by GroupingFields, computing Fields, and filters the groups.
    /// </summary>
    [NodeName("grouping")]
    public class GroupingOperator : ConditionalOperator
    {
        public GroupingOperator()
        {
            GroupingFields = new List<ReportField>();
            Fields = new List<ReportField>();
        }

        public List<ReportField> GroupingFields { get; set; }

        public List<ReportField> Fields { get; set; }

        /// <summary>
        /// True when this node groups rows that an earlier grouping node already grouped.
        /// </summary>
        public bool IsReGrouping { get; set; }

        public override void Accept(QueryTreeVisitor treeVisitor)
        {
            treeVisitor.Visit(this);
        }
    }
}
