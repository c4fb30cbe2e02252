using System.Collections.Generic;
using MelsaLor.Framework.Models.DBStructure;

namespace MelsaLor.Framework.Components.QueryExpressionTree.Options
{
    /// <summary>
    /// The subtotal levels of a report part: for each grouping field (the empty field for the
    /// grand-total level) the fields totalled at that level, and the separator fields.
    /// </summary>
    public class SubTotalOption
    {
        public SubTotalOption()
        {
            FieldOptions = new Dictionary<ReportField, List<SubTotalFieldOption>>();
            Seperators = new List<ReportField>();
        }

        public Dictionary<ReportField, List<SubTotalFieldOption>> FieldOptions { get; set; }

        public List<ReportField> Seperators { get; set; }

        public bool IsApplyOnSimpleGrid { get; set; }
    }
}
