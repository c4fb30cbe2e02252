using System.Collections.Generic;
using MelsaLor.Framework.Models.DBStructure;

namespace MelsaLor.Framework.Components.QueryExpressionTree.Options
{
    /// <summary>
    /// One default subtotal level: the field it is grabbed on, the fields it joins back on and
    /// the expand level it belongs to.
    /// </summary>
    public class DefaultSubTotalLevelOption
    {
        public ReportField GrabbingField { get; set; }

        public List<ReportField> JoinFields { get; set; }

        public int ExpandedLevel { get; set; }
    }
}
