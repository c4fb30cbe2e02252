/*
 * Builds a separate query tree for a report part's default grand total as a prerequisite step, and
 * stores it for the main query to reuse. It runs only when the part has default grand total fields
 * and at least one grouping field. The tree is built from a cloned report definition through the
 * injected treeBuilder. It is filed under DefaultGrandTotalQueryTreeId, and its reusable node ids
 * are merged into the shared prerequisite result.
 */
using System;
using System.Linq;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.ReportDesigner;

namespace MelsaLor.Core.QueryEngine.QueryTreeBuilderActivities
{
    public class DefaultGrandTotalBuilder : PrebuiltQueryTreeActivity
    {
        public DefaultGrandTotalBuilder(
            ReportDefinition reportDefinition,
            int reportPartIndex,
            int expandLevel,
            Func<BuildQueryTreeInfo, QueryTree> treeBuilder)
            : base(reportDefinition, reportPartIndex, expandLevel, treeBuilder)
        {
        }

        public override PrerequisiteQueryTreeResult BuildPreTree(PrerequisiteQueryTreeResult prerequisiteQueryTree)
        {
            if (Validate())
            {
                var defaultGrandTotalFields = reportDefinition.ReportPart[reportPartIndex].ReportPartContent.GetDefaultGrandtotalOption();
                // If there are no options, the part passes validation but no tree is built, and
                // the input comes back unchanged.
                if (defaultGrandTotalFields.Options.Any())
                {
                    // The expand level is read from the option stored under
                    // TelteraKey.EmptyReportField, not from the expandLevel passed to the
                    // constructor.
                    var preQueryTreeInfo = new BuildQueryTreeInfo()
                        {
                            Report = DefaultTotalCloneReportDef(true, prerequisiteQueryTree.DefaultGrandTotalQueryTreeId),
                            ReportPartIndex = reportPartIndex,
                            ExpandedLevel = defaultGrandTotalFields.Options[TelteraKey.EmptyReportField].ExpandedLevel,
                            IsPrerequisiteQueryTree = true,
                            PagingInfo = this.NullPagingInfo
                        };

                    var preTree = this.treeBuilder(preQueryTreeInfo);
                    // Union keeps each reusable node id only once, so ids already collected from
                    // earlier prerequisite trees are not doubled.
                    prerequisiteQueryTree.ReUseableNode = prerequisiteQueryTree.ReUseableNode.Union(preTree.ContextData.ReUseableNode).ToList();
                    prerequisiteQueryTree.PreBuiltQueryTree.Add(prerequisiteQueryTree.DefaultGrandTotalQueryTreeId, preTree);
                }
            }

            // The same object that was passed in is returned, updated in place whether or not a
            // tree was added.
            return prerequisiteQueryTree;
        }

        public override bool Validate()
        {
            // A negative index selects no report part, so validation fails before any part is
            // read.
            if (this.reportPartIndex < 0)
            {
                return false;
            }

            var reportPart = this.reportDefinition.ReportPart[this.reportPartIndex];
            bool hasDefaultGrandTotalFields = reportPart.ReportPartContent.GetDefaultGrandTotalFields().Any();
            // Grouping fields marked to reset after aggregation do not count toward the grouping
            // requirement.
            bool hasGroupingField = reportPart.ReportPartContent.GetGroupingFields(excludeResetAfterAggregateField: true).Any();
            return hasDefaultGrandTotalFields && hasGroupingField;
        }
    }
}
