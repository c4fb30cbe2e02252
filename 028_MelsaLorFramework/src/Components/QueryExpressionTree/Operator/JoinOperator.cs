using System.Collections.Generic;
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;

namespace MelsaLor.Framework.Components.QueryExpressionTree.Operator
{
    /// <summary>
    /// Joins the left and right children on a relationship, or on pairs of field aliases.
    /// </summary>
    [NodeName("join")]
    public class JoinOperator : BinaryOperator
    {
        public JoinOperator()
        {
            GrabbingFields = new Dictionary<string, string>();
            JoinOnFields = new List<KeyValuePair<string, string>>();
        }

        public Relationship JoinRelationship { get; set; }

        /// <summary>
        /// Right-side aliases taken into the result, keyed by alias.
        /// </summary>
        public Dictionary<string, string> GrabbingFields { get; set; }

        /// <summary>
        /// Pairs of left and right aliases the rows are matched on.
        /// </summary>
        public List<KeyValuePair<string, string>> JoinOnFields { get; set; }

        public bool SelectLeftChildOnly { get; set; }

        public bool IgnoreFieldValueFormat { get; set; }

        public bool AllowJoinOnNull { get; set; }

        public bool IsReversed { get; set; }

        public List<ReportField> ReGroupAggregatedFields { get; set; }

        public override void Accept(QueryTreeVisitor treeVisitor)
        {
            treeVisitor.Visit(this);
        }
    }
}
