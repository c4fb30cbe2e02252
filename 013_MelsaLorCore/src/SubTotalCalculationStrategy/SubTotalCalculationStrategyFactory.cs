/*
 * Picks the subtotal strategy for a query node. If the data storage already holds results under
 * the enclosing SubTotalOperator's id, it returns the in-database strategy. A pivot grid with more
 * than two columns gets the pivot many-columns strategy, and every other case gets the default
 * strategy.
 */
using MelsaLor.Core.Utility;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Utility;
using System.Collections.Generic;

namespace MelsaLor.Core.SubTotalCalculationStrategy
{
    public class SubTotalCalculationStrategyFactory : ISubTotalCalculationStrategyFactory
    {
        public ISubTotalCalculationStrategy GetCalculationStrategy(FusionContextData contextData, QueryTreeNode rootNode,
            QueryTreeNode queryTreeNode, Dictionary<System.Guid, List<IDictionary<string, object>>> dataStorage)
        {
            // Expects a SubTotalOperator ancestor; reading Id on a null result would throw.
            var subTotalOperator = queryTreeNode.FindParentNodeType<SubTotalOperator>();
            var isStoreProcedure = dataStorage.ContainsKey(subTotalOperator.Id);
            if (isStoreProcedure)
            {
                return new InDatabaseSubTotalCalculationStrategy(contextData, rootNode, new DataGroupExtraction());
            }
            else
            {
                var reportPartGrid = contextData.OriginalReportDefinition.ReportPart[contextData.ReportPartIndex].ReportPartContent as ReportPartGrid;
                if (reportPartGrid != null)
                {
                    // The style comparison ignores case.
                    if (reportPartGrid.GridStyle.EqualsIgnoreCase(GridStyles.Pivot))
                    {
                        // For example, a pivot grid with 3 columns uses the pivot strategy, while
                        // one with 2 columns falls through to the default strategy.
                        var maxColumn = reportPartGrid.GetColumns().Count;
                        if (maxColumn > 2)
                        {
                            return new PivotManyColumnsSubTotalCalculationStrategy(contextData, rootNode);
                        }
                    }
                }
            }
            return new DefaultSubTotalCalculationStrategy(contextData, rootNode, new DataGroupExtraction());
        }
    }
}
