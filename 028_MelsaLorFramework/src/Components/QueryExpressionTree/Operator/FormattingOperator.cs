/*
 * A query-tree node that only holds the field lists and subtotal settings used to format its
 * child's rows; the formatting work is done by the visitor that receives it through Accept.
 */
using System.Collections.Generic;
using MelsaLor.Framework.Components.QueryExpressionTree.Options;
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Models.DBStructure;

namespace MelsaLor.Framework.Components.QueryExpressionTree.Operator
{
    /// <summary>
    /// Applies the fields' data formats (and image conversion) to the child's rows, including
    /// their subtotal, grand-total and side-total values.
    /// </summary>
    [NodeName("formatting")]
    public class FormattingOperator : UnaryOperator
    {
        /// <summary>
        /// Each list starts empty and the subtotal option starts as a new SubTotalOption, so an
        /// operator built without settings holds no null members until a setter assigns one.
        /// </summary>
        public FormattingOperator()
        {
            FormatFields = new List<ReportField>();
            ImageFields = new List<ReportField>();
            GrandTotalFormatFields = new List<ReportField>();
            SideTotalFields = new List<ReportField>();
            SideTotalGroupingFields = new List<ReportField>();
            SubTotalLevelsFormat = new SubTotalOption();
        }

        public List<ReportField> FormatFields { get; set; }

        public List<ReportField> ImageFields { get; set; }

        public SubTotalOption SubTotalLevelsFormat { get; set; }

        public List<ReportField> GrandTotalFormatFields { get; set; }

        public List<ReportField> SideTotalFields { get; set; }

        public List<ReportField> SideTotalGroupingFields { get; set; }

        /// <summary>
        /// Passing this, typed as FormattingOperator, lets the compiler pick the visitor's Visit
        /// overload for this node type.
        /// </summary>
        public override void Accept(QueryTreeVisitor treeVisitor)
        {
            treeVisitor.Visit(this);
        }
    }
}
