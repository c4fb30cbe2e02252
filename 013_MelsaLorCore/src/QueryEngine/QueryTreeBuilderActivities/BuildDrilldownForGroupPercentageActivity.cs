using System.Linq;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.ReportDesigner;

namespace MelsaLor.Core.QueryEngine.QueryTreeBuilderActivities
{
    // This class is the activity for building the filter causes by drilldown
    public class BuildDrilldownForGroupPercentageActivity : QueryTreeBuilderActivity
    {
        // Default constructor
        public BuildDrilldownForGroupPercentageActivity()
        {
        }

        #region Override members

        // Order of activity in total activity list
        public override int Order
        {
            // Order 9 runs after the total percentage activity (8), so the drill-down filter is
            // applied on top of every percentage node.
            get { return 9; }
        }

        // Build the filter on drilldown based on filter value
        public override void Execute(QueryTreeBuilderContext context)
        {
            if (context.ReportPartIndex < 0)
                return;

            base.Execute(context);

            var reportDefinition = context.ReportDefinition;   
            var activeReportPartIndex = context.ReportPartIndex; 
            var reportPart = reportDefinition.ReportPart[activeReportPartIndex];

            // A drill-down filter is only applied here when there are no running fields and
            // IgnoreDrillDownFilter returns true; in every other case this activity does nothing.
            if (Context.RunningFields == null || !Context.RunningFields.Any())
            {
                if (IgnoreDrillDownFilter())
                {
                    // Not push FilterOperator to top of query tree, can't ref to drilldown fields
                    // so can't apply AppendDrilldownFilter
                    // break down to simple leafOperator
                    ApplyDrillDownFilter(context, reportDefinition, reportPart, activeReportPartIndex, Framework.Constants.ApplyDrilldownOption.PostProcessing);
                }
            }
        }
        #endregion
    }
}
