/*
 * A plain data holder for one subtotalled field: the field, an expression, its group fields, and
 * flags for where its total appears (grand total, subtotal level, pivot row).
 */
using System.Collections.Generic;
using MelsaLor.Framework.Models.DBStructure;

namespace MelsaLor.Framework.Components.QueryExpressionTree.Options
{
    /// <summary>
    /// One field totalled at a subtotal level.
    /// </summary>
    public class SubTotalFieldOption
    {
        public ReportField Field { get; set; }

        public bool ForPivotRow { get; set; }

        public bool SelfSubTotal { get; set; }

        public string SubTotalExpression { get; set; }

        public List<ReportField> GroupFields { get; set; }

        public bool AppearOnGrandTotal { get; set; }

        public bool AppearOnSubTotalLevel { get; set; }
    }
}
