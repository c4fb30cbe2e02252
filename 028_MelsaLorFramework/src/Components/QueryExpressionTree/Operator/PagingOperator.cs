using System.Collections.Generic;
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Paging;

namespace MelsaLor.Framework.Components.QueryExpressionTree.Operator
{
    /// <summary>
    /// Returns one page of the child's rows, ordered by the paging fields.
    /// </summary>
    [NodeName("paging")]
    public class PagingOperator : UnaryOperator
    {
        public PagingOperator()
        {
            PagingFields = new List<ReportField>();
        }

        public PagingInfo Paging { get; set; }

        public List<ReportField> PagingFields { get; set; }

        public override void Accept(QueryTreeVisitor treeVisitor)
        {
            treeVisitor.Visit(this);
        }
    }
}
