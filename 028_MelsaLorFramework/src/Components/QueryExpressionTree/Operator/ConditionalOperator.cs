using System.Collections.Generic;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Models.ReportDesigner;

namespace MelsaLor.Framework.Components.QueryExpressionTree.Operator
{
    /// <summary>
    /// A unary node that filters its rows: the filter fields, the filter logic text and the
    /// condition tree parsed from it.
    /// </summary>
    public abstract class ConditionalOperator : UnaryOperator
    {
        protected ConditionalOperator()
        {
            FilterFields = new List<ReportFilterField>();
        }

        public List<ReportFilterField> FilterFields { get; set; }

        public string Logic { get; set; }

        public Token FilterCondition { get; set; }
    }
}
