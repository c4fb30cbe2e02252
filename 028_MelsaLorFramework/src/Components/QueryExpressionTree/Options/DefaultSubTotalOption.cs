using System.Collections.Generic;
using MelsaLor.Framework.Models.DBStructure;

namespace MelsaLor.Framework.Components.QueryExpressionTree.Options
{
    /// <summary>
    /// The default subtotal (or grand total) levels of a report part, keyed by the field that
    /// each level is grabbed on.
    /// </summary>
    public class DefaultSubTotalOption
    {
        public DefaultSubTotalOption()
        {
            Options = new Dictionary<ReportField, DefaultSubTotalLevelOption>();
            GroupingFields = new List<ReportField>();
        }

        public Dictionary<ReportField, DefaultSubTotalLevelOption> Options { get; set; }

        public List<ReportField> GroupingFields { get; set; }
    }
}
