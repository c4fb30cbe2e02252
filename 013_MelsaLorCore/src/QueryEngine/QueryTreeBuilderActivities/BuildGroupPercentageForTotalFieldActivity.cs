/*
 * Puts a group-percentage operator for total fields above the active report part's query tree.
 * Execute asks the part for its percentage options. When there are any, it stores them on a new
 * GroupPercentTotalFieldOperator and appends the percentage fields flagged for the result set to
 * the tree's field options. It then makes the operator the root, with the old root as its child.
 * Prerequisite trees and a negative part index are skipped.
 */
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using MelsaLor.Framework.Components.QueryExpressionTree.Options;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.ReportDesigner;

namespace MelsaLor.Core.QueryEngine.QueryTreeBuilderActivities
{
    public class BuildGroupPercentageForTotalFieldActivity : QueryTreeBuilderActivity
    {
        public BuildGroupPercentageForTotalFieldActivity()
        {
        }
        public override int Order
        {
            get { return 7; }
        }
        public override void Execute(QueryTreeBuilderContext context)
        {
            // The skip check runs before base.Execute here, so base.Execute is never called for
            // skipped trees, unlike in the normal-field activity.
            if (context.ReportPartIndex < 0 || context.IsPrerequisiteQueryTree)
                return;

            base.Execute(context);

            ReportPartContent reportPart = ActiveReportPart;
            var allFields = reportPart.GetAllFields(Framework.Constants.SECTIONS.PartContent, Framework.Constants.SECTIONS.TrendContent, Framework.Constants.SECTIONS.ComparisonContent);
            GroupPercentTotalFieldOperator totalGroupPercentNode = new GroupPercentTotalFieldOperator();
            bool isCreatedNode = BuildGroupPercentageFields(totalGroupPercentNode, reportPart, allFields);
            // With no options the new operator is discarded and the root is left as it was.
            if (isCreatedNode)
            {
                totalGroupPercentNode.ChildOperand = context.QueryTree.Root;
                context.QueryTree.Root = totalGroupPercentNode;
            }
        }

        /// <summary>
        /// Populate all fields into percentage options
        /// </summary>
        public bool BuildGroupPercentageFields(GroupPercentTotalFieldOperator totalGroupPercentNode, ReportPartContent reportPart, List<ReportField> allFields)
        {
            // The first flag is false where the normal-field activity passes true; the rest of
            // this method does the same as that activity's method.
            List<PercentageOption> groupPercentageOptions = reportPart.GetPercentageOptions(false, true);
            if (!groupPercentageOptions.Any())
            {
                return false;
            }
            totalGroupPercentNode.PercentageOptions = groupPercentageOptions;
            // Only fields marked AddNewFieldToResultSet are taken, across all options. They are
            // appended to the shared field options, so calling this twice adds them twice.
            Context.QueryTree.ContextData.FieldOptions.AddRange(
                groupPercentageOptions.SelectMany(i => i.PercentageFields.Where(f => f.AddNewFieldToResultSet))
                );
            return true;
        }

    }
}
