/*
 * Wraps the query tree root in a GroupPercentSideTotalOperator when the tree already holds a
 * SideTotalOperator whose side-total fields ask for a group percentage. After base.Execute, it
 * searches from the root for a SideTotalOperator and keeps only the fields with
 * HasGroupPercentage. It reuses that operator's group fields. The old root becomes the new
 * operator's child, so the percentage sits above the whole existing tree.
 */
namespace MelsaLor.Core.QueryEngine.QueryTreeBuilderActivities
{
    using System.Linq;

    using Framework.Components.QueryExpressionTree.Operator;
    using Framework.Utility;

    public class BuildGroupPercentageForSideTotalActivity : QueryTreeBuilderActivity
    {
        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="BuildGroupPercentageForSideTotalActivity"/> class.
        /// </summary>
        public BuildGroupPercentageForSideTotalActivity()
        {
        }

        public override int Order => 0;

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Process additional operators to the query tree based on report settings.
        /// </summary>
        /// <param name="context">The context. </param>
        public override void Execute(QueryTreeBuilderContext context)
        {
            // Report-level queries (negative part index) and prerequisite trees get no
            // group-percentage wrapper.
            if (context.ReportPartIndex < 0 || context.IsPrerequisiteQueryTree)
            {
                return;
            }

            base.Execute(context);
            var node = context.QueryTree.Root.FindNodeType<SideTotalOperator>(null);
            if (node == null || !node.SideTotalFields.Any())
            {
                return;
            }

            var activeReportPart = this.ActiveReportPart;
            var innerSideTotalFields = node.SideTotalFields;
            var groupFields = node.GroupFields;
            if (innerSideTotalFields.Any(i => i.HasGroupPercentage))
            {
                var operatorTmp = new GroupPercentSideTotalOperator();
                // Only flagged fields are passed on; with three side-total fields of which one has
                // HasGroupPercentage, the new operator gets that one field but all group fields.
                var sidetotalFields = innerSideTotalFields.Where(i => i.HasGroupPercentage).ToList();
                operatorTmp.SideTotalFields = sidetotalFields;
                operatorTmp.GroupFields = groupFields;
                operatorTmp.SeparatorFields = ActiveReportPart.GetSeperatorFields();
                // The old root must be attached as the child before the root is replaced,
                // otherwise the new operator would end up pointing at itself.
                operatorTmp.ChildOperand = context.QueryTree.Root;
                context.QueryTree.Root = operatorTmp;
            }
        }

        #endregion
    }
}
