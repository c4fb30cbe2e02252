/*
 * Builds the prerequisite query trees for the default grand total and per-field subtotals of one
 * report part, and collects them in the shared PrerequisiteQueryTreeResult passed in and returned.
 * BuildPreTree does nothing unless Validate passes. When subtotal options exist, it calls the
 * injected tree builder once for the grand total, then once per option with a non-empty field id,
 * each time on a report clone from DefaultTotalCloneReportDef. Each call's reusable nodes are
 * merged into the running list, and its tree is stored under a key naming the total kind.
 */
using System;
using System.Linq;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Components.QueryExpressionTree.Options;
using MelsaLor.Framework.Models.DBStructure;

namespace MelsaLor.Core.QueryEngine.QueryTreeBuilderActivities
{
    public class DefaultSubTotalBuilder : PrebuiltQueryTreeActivity
    {
        public DefaultSubTotalBuilder(ReportDefinition reportDefinition, int reportPartIndex, int expandLevel, Func<BuildQueryTreeInfo, QueryTree> treeBuilder)
            : base(reportDefinition, reportPartIndex, expandLevel, treeBuilder)
        { 
        }

        public override PrerequisiteQueryTreeResult BuildPreTree(PrerequisiteQueryTreeResult prerequisiteQueryTree)
        {
            if (this.Validate())
            {
                // Options are looked up for the expand level this activity was created with.
                var subTotalOption = this.reportDefinition.ReportPart[this.reportPartIndex].ReportPartContent.GetDefaultSubtotalOption(this.expandLevel);
                var tempDef = reportDefinition;

                if (subTotalOption.Options.Any())
                {
                    #region totals
                    var ret = treeBuilder.Invoke(new BuildQueryTreeInfo
                    {
                        Report = DefaultTotalCloneReportDef(true, TelteraKey.DefaultGrandTotal),
                        ReportPartIndex = this.reportPartIndex,
                        ExpandedLevel = subTotalOption.Options[TelteraKey.EmptyReportField].ExpandedLevel,
                        IsPrerequisiteQueryTree = true,
                        PagingInfo = NullPagingInfo
                    });

                    // Union drops duplicate nodes and keeps the nodes already gathered ahead of
                    // the new ones.
                    prerequisiteQueryTree.ReUseableNode =  prerequisiteQueryTree.ReUseableNode.Union(ret.ContextData.ReUseableNode).ToList();
                    prerequisiteQueryTree.PreBuiltQueryTree.Add(TelteraKey.DefaultGrandTotal, ret);
                    #endregion

                    #region subtotals
                    foreach (var item in subTotalOption.Options)
                    {
                        // The empty-field entry was already used for the grand total, so only real
                        // fields get a subtotal tree here.
                        if (item.Key.FieldId != Guid.Empty)
                        {
                            var field = item.Key;
                            var option = item.Value;

                            // A fresh clone per field keeps column removals from one field out of
                            // the next field's tree.
                            tempDef = DefaultTotalCloneReportDef(true, TelteraKey.DefaultSubTotal);

                            // remove all field's subtotal
                            var tempGrid = tempDef.ReportPart[this.reportPartIndex].ReportPartContent.FindGrid();

                            if (tempGrid != null)
                            {
                                if (tempGrid.GridStyle.Equals(GridStyles.Summary))
                                {
                                    // Only header-summary columns whose expression is exactly the
                                    // bracketed alias are removed, e.g. alias Amount matches
                                    // "[Amount]" but not "[Amount]*2".
                                    var removed = tempGrid.Columns.Elements.RemoveAll(x => x.HeaderSummaryType && x.Expression.Equals("[" + field.FieldNameAlias + "]"));
                                }
                            }

                            var result = treeBuilder.Invoke(new BuildQueryTreeInfo
                            {
                                Report = tempDef,
                                ReportPartIndex = this.reportPartIndex,
                                ExpandedLevel = option.ExpandedLevel,
                                IsPrerequisiteQueryTree = true,
                                PagingInfo = NullPagingInfo
                            });

                            prerequisiteQueryTree.ReUseableNode = prerequisiteQueryTree.ReUseableNode.Union(result.ContextData.ReUseableNode).ToList();
                            // Subtotal trees are keyed by the subtotal key, a dot and the field
                            // alias, so each field has its own entry.
                            prerequisiteQueryTree.PreBuiltQueryTree.Add(string.Format("{0}.{1}", TelteraKey.DefaultSubTotal, field.FieldNameAlias), result);
                        }
                    }
                    #endregion
                }
            }

            return prerequisiteQueryTree;
        }

        public override bool Validate()
        {
            // This check must come first, because the index is used on the next line.
            if (this.reportPartIndex < 0)
                return false;

            var reportPart = this.reportDefinition.ReportPart[this.reportPartIndex];

            var hasSubtotal = reportPart.ReportPartContent.GetDefaultSubTotalFields().Any();
            var hasGroupings = reportPart.ReportPartContent.GetGroupingFields(true, true).Any();
            // Both are needed: a subtotal field with no grouping, or the reverse, yields false.
            return hasSubtotal && hasGroupings;
        }
    }
}
