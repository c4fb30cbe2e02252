using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.ReportDesigner;

namespace MelsaLor.Core.QueryEngine.QueryTreeBuilderActivities
{
    // This class is the activity for limit tree to execute distinct
    public class BuildDistinctActivity : QueryTreeBuilderActivity
    {
        // Default constructor
        public BuildDistinctActivity()
        {
        }

        #region implement members
        // Order of activity in total activity list
        public override int Order
        {
            // The position comes from a shared constant rather than a literal, unlike the other
            // activities here.
            get { return (int)BuilderOrder.Distinct; }
        }

        // Execute to build Distinct operator
        public override void Execute(QueryTreeBuilderContext context)
        {
            base.Execute(context);

            var reportDefinition = Context.ReportDefinition;
            var isDistinct = reportDefinition.IsDistinct;
            
            // Only do it when Distinct is checked
            if (isDistinct)
            {
                // The distinct node wraps the whole tree as it stands at this order, so any
                // operators added later sit above it.
                var setOpNode = new DistinctOperator {ChildOperand = context.QueryTree.Root};
                context.QueryTree.Root = setOpNode;
            }
        }
        #endregion
    }
}
