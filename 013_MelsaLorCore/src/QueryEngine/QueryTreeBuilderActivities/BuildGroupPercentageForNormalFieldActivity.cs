/*
 * Puts a group-percentage operator for normal fields above the active report part's query tree.
 * Execute asks the part for its percentage options. When there are any, it stores them on a new
 * GroupPercentNormalFieldOperator and appends the percentage fields flagged for the result set to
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
    public class BuildGroupPercentageForNormalFieldActivity : QueryTreeBuilderActivity
    {
        public BuildGroupPercentageForNormalFieldActivity()
        {
        }
        public override int Order
        {
            get { return 6; }
        }
        public override void Execute(QueryTreeBuilderContext context)
        {
            base.Execute(context);

            if (context.ReportPartIndex < 0 || context.IsPrerequisiteQueryTree)
                return;

            ReportPartContent reportPart = ActiveReportPart;
            var allFields = reportPart.GetAllFields(Framework.Constants.SECTIONS.PartContent, Framework.Constants.SECTIONS.TrendContent, Framework.Constants.SECTIONS.ComparisonContent);
            GroupPercentNormalFieldOperator groupPercentNode = new GroupPercentNormalFieldOperator();

            bool isCreatedNode = BuildGroupPercentageFields(groupPercentNode, reportPart, allFields);
            // A false result means no options were found, so the operator is dropped and the tree
            // stays unchanged.
            if (isCreatedNode)
            {
                groupPercentNode.ChildOperand = context.QueryTree.Root;
                context.QueryTree.Root = groupPercentNode;
            }
        }

        /// <summary>
        /// Populate all fields into percentage options
        /// </summary>
        public bool BuildGroupPercentageFields(GroupPercentNormalFieldOperator groupPercentNode, ReportPartContent reportPart, List<ReportField> allFields)
        {
            // Both flags are true here, whereas the total-field activity passes false as the first
            // flag; that first argument is the only difference in how the two activities fetch
            // options.
            List<PercentageOption> groupPercentageOptions = reportPart.GetPercentageOptions(true, true);
            if (!groupPercentageOptions.Any())
            {
                return false;
            }
            groupPercentNode.PercentageOptions = groupPercentageOptions;
            // Only fields marked AddNewFieldToResultSet are taken, across all options. They are
            // appended to the shared field options, so calling this twice adds them twice.
            Context.QueryTree.ContextData.FieldOptions.AddRange(
                groupPercentageOptions.SelectMany(i => i.PercentageFields.Where(f => f.AddNewFieldToResultSet))
                );
            return true;
        }
    }
}
