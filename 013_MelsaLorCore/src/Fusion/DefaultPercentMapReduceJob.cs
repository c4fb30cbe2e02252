/*
 * Rewrites numeric columns of the child node's rows into percentages of a total column and stores
 * the rows under the default percent operator's id. Map asks each of three total-percentage
 * mappers to resolve every option into triples of value column, total column and a four-decimal
 * flag. It then drops incomplete and duplicate triples and passes the rest to
 * AggregateDefaultPercentage, which edits the rows in place. The list stored here is the same list
 * object held under the child's id.
 */
using MelsaLor.Core.TotalPercentageMapper;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using MelsaLor.Framework.Components.QueryExpressionTree.Options;
using MelsaLor.Framework.Models;
using MelsaLor.Logging;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelsaLor.Core.Fusion
{
    public class DefaultPercentMapReduceJob : CalculateTotalMapReduceJob
    {
        public DefaultPercentMapReduceJob(FusionContextData contextData, QueryTreeNode rootNode, QueryTreeNode queryTreeNode) : base(contextData, rootNode, queryTreeNode) { }

        protected override string Name { get { return "DefaultPercentMapReduceJob"; } }

        protected override void Map(Dictionary<Guid, List<IDictionary<string, object>>> dataStorage)
        {
            var defaultPercentOperator = queryTreeNode.AsDefaultPercentOperator();
            if (!defaultPercentOperator.TotalPercentageOptions.Any())
            {
                // With no options nothing is stored under this operator's id.
                return;
            }

            var totalPercentageOptions = defaultPercentOperator.TotalPercentageOptions;
            var parentNodeResults = dataStorage[defaultPercentOperator.ChildOperand.Id];
            List<Tuple<string, string, bool>> allPercentageColumns = new List<Tuple<string, string, bool>>();
            var totalPercentageBaseMappers = new List<TotalPercentageBaseMapper>
            {
                new SubTotalPercentageMapper(contextData),
                new GrandTotalPercentageMapper(contextData),
                new SideTotalPercentageMapper(contextData)
            };

            foreach (var totalPercentageOption in totalPercentageOptions)
            {
                foreach (var totalPercentageBaseMapper in totalPercentageBaseMappers)
                {
                    allPercentageColumns.AddRange(totalPercentageBaseMapper.Resolve(totalPercentageOption));
                }
            }

            //If totalPercentage & default percent are both provided columns, need to remove and group it
            allPercentageColumns.RemoveAll(p => string.IsNullOrEmpty(p.Item1) || string.IsNullOrEmpty(p.Item2));
            // Tuple equality is by value, so a column pair resolved by more than one mapper or
            // option is kept once.
            allPercentageColumns = allPercentageColumns.Distinct().ToList();
            AggregateDefaultPercentage(parentNodeResults, allPercentageColumns);
            dataStorage[defaultPercentOperator.Id] = parentNodeResults;
        }

        private void AggregateDefaultPercentage(List<IDictionary<string, object>> records, List<Tuple<string, string, bool>> allPercentageColumns)
        {
            var percentRefFieldAlias = string.Empty;
            var totalRefFieldAlias = string.Empty;
            var aggregateDetailField = string.Empty;
            var percentageField = string.Empty;
            var useAggregatedValue = false;
            foreach (var record in records)
            {
                foreach (var percentageColumn in allPercentageColumns)
                {
                    aggregateDetailField = percentageColumn.Item1;
                    percentageField = percentageColumn.Item2;
                    // Each rewritten column keeps its original value under "<column>_percentref".
                    // The total is read from its own "_percentref" copy when one exists, so a
                    // total column already turned into a percentage still gives its original
                    // value.
                    percentRefFieldAlias = string.Format("{0}_percentref", percentageColumn.Item1);
                    totalRefFieldAlias = string.Format("{0}_percentref", percentageColumn.Item2);
                    useAggregatedValue = percentageColumn.Item3;
                    var totalValue = record.ContainsKey(totalRefFieldAlias) ?  record[totalRefFieldAlias] : record[percentageColumn.Item2];

                    // Convert.ToDecimal turns a null total into 0, so null and zero totals both
                    // skip the column and leave its value untouched.
                    var totalValueDecimal = Convert.ToDecimal(totalValue);
                    if (totalValueDecimal == 0)
                    {
                        continue;
                    }

                    // The original is saved only once, so a later triple for the same column
                    // divides the original value, not an earlier percentage.
                    if (!record.ContainsKey(percentRefFieldAlias))
                    {
                        record[percentRefFieldAlias] = record[aggregateDetailField];
                    }

                    if (record[percentRefFieldAlias] == null)
                    {
                        record[aggregateDetailField] = null;
                        continue;
                    }

                    var percentValueDecimal = Convert.ToDecimal(record[percentRefFieldAlias]);
                    // For example, a value of 25 with a total of 200 gives 12.5, rounded to 2
                    // decimals, or to 4 when the flag is true. Decimal rounding here defaults to
                    // midpoint-to-even.
                    record[aggregateDetailField] = Math.Round( (percentValueDecimal / (totalValueDecimal)) * 100, useAggregatedValue ? 4 : 2);


                }
            }
        }
    }
}
