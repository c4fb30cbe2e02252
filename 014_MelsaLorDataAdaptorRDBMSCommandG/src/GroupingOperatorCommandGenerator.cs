/*
 * Turns a grouping node of the query tree into SQL. It takes the select command from the base
 * generator, appends a GROUP BY list built from the node's grouping fields, and places the node's
 * filters in WHERE, HAVING or both. When no filter holds an aggregated function, all filters go
 * into one WHERE clause before GROUP BY. Otherwise the filters are split by whether they are
 * aggregated and by their And/Or filter type, each group is rendered through a temporary
 * GroupingOperator, and fields used by the HAVING filters are added to GROUP BY. The finished
 * command is stored in the visitor's shared context data and returned.
 */
using MelsaLor.Framework.Constants;
using MelsaLor.DataAdaptor.RDBMS.Constants;
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Components.ExpressionEvaluations.Operators;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using MelsaLor.Framework.Enums;
using MelsaLor.Framework.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MelsaLor.Framework.Models;
using Token = MelsaLor.Framework.Components.ExpressionEvaluations.Token;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.ReportDesigner;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators
{
    /// <summary>
    /// Builds on the select-field generator so its select command becomes the head of the grouped
    /// query; the visitor passed in supplies the context data read throughout.
    /// </summary>
    public class GroupingOperatorCommandGenerator : SelectFieldCommandGenerator
    {
        #region Constructors and Destructors

        public GroupingOperatorCommandGenerator(QueryTreeCommandGeneratorVisitor visitor) : base(visitor) { }

        #endregion

        #region Public Properties

        /// <summary>
        /// Clause used in place of the GROUP BY list when the node has no grouping fields; it is
        /// empty here, so such a node gets no GROUP BY at all unless a subclass overrides it.
        /// </summary>
        public virtual string DefaultGroupBy
        {
            get
            {
                return "";
            }
        }

        #endregion

        public override string GenerateCommand(QueryTreeNode treeNode, string childCommand)
        {
            var node = treeNode.As<GroupingOperator>();

            // Produces the head of the query from the node's fields; the WHERE, GROUP BY and
            // HAVING parts are appended to this string below.
            string command = base.GenerateCommand(childCommand, node.Fields, node, false, false, false);
            bool hasOperandGrouping = IsOperandGrouping(node);
            bool isAdjustTreeForDrilldown = IsAdjustTreeGroupingForDrilldown(node);

            // Aliases of the grouping fields; they are checked against the HAVING fields further
            // down, and an empty list means no GROUP BY list is built.
            var groupingFieldAliases = node.GroupingFields.Select(FieldName).ToList();

            var builder = new StringBuilder();
            builder.Append("GROUP BY");

            string fieldName = string.Empty;
            // Every entry is written with a trailing comma that is stripped after the loop, so
            // fields A and B give "GROUP BY pAs, pBs" with p and s being the column prefix and
            // suffix.
            foreach (var field in node.GroupingFields)
            {
                // A plain field is grouped by column: its unformatted name when the node groups on
                // operands, otherwise its generated alias.
                if (field.CalculatedTree == null)
                {
                    if (hasOperandGrouping)
                    {
                        fieldName = GetFieldNameWithoutFormatting(field);
                    }
                    else
                    {
                        fieldName = FieldUtil.GenerateFieldAlias(field, visitor.ContextData, false, true);
                    }
                    builder.AppendFormat(" {0}{1}{2},", SqlConstant.ColumPrefix, fieldName, SqlConstant.ColumSurfix);
                }
                else
                {
                    // For non aggregated function,
                    if (field.NonAggregatedFunction || node.IsReGrouping)
                    {
                        // Referenced by alias and wrapped like a plain field, not by its
                        // expression.
                        builder.AppendFormat(" {0}{1}{2},", SqlConstant.ColumPrefix, FieldUtil.GenerateFieldAlias(field, visitor.ContextData, false, true), SqlConstant.ColumSurfix);
                    }
                    else
                    {
                        // An aggregated calculated field that is not being regrouped is grouped by
                        // its full expression, written without the column prefix or suffix.
                        var finalExpression = ExpressionCommandGenerator.GenerateCommand(field.CalculatedTree);
                        builder.AppendFormat(" {0},", finalExpression);
                    }
                }
            }
            // With no grouping fields the builder is replaced and DefaultGroupBy stands alone, so
            // even the GROUP BY keyword is dropped.
            if (!groupingFieldAliases.Any())
            {
                // Build all select command.
                builder = new StringBuilder();
                builder.Append(DefaultGroupBy);
            }

            // Trims whitespace first so the trailing comma is the last character, then removes it.
            string groupByCommand = builder.ToString().TrimEnd().TrimEnd(',');
            // Decides between a single WHERE clause and a split into WHERE and HAVING.
            var referenceHasAggregatedFunctionInFilter = FieldUtil.HasAggregatedFunctionInFilter(node.FilterFields);
            if (!referenceHasAggregatedFunctionInFilter)
            {
                string filter = GenerateFilterCondition(node);
                if (!string.IsNullOrEmpty(filter))
                {
                    // Filters come before GROUP BY as a WHERE clause; with no filter, only the
                    // GROUP BY part is appended.
                    command = string.Format("{0} WHERE {1} {2}", command, filter, groupByCommand);
                }
                else
                {
                    command = string.Format("{0} {1}", command, groupByCommand);
                }
            }
            else
            {
                string aggregatedFilters = string.Empty;
                string normalFilters = string.Empty;
                // Filters that are value tokens or not aggregated; these end up in the
                // aggregatedFilters string, which is written as WHERE.
                var allAggregatedFilters = node.FilterFields.Where(x => FieldUtil.IsValueToken(x) || !FieldUtil.IsAggregatedFilterField(x)).ToList();
                // Aggregated filters that are not table-field conditions; these end up in
                // normalFilters, which is written as HAVING, and their fields are added to GROUP
                // BY.
                var nonAggregatedFilters = node.FilterFields.Where(x => FieldUtil.IsAggregatedFilterField(x) && !ReportCommon.IsFilterConditionTableField(x)).ToList();
                // AndFilter and OrFilter entries are handled again below and sorted by the same
                // aggregated test.
                var isNormalFilterForCalculatedToken = node.FilterFields.Where(x => x.Type == FilterFieldType.AndFilter).ToList();
                var isAggregatedFilterForCalculatedToken = node.FilterFields.Where(x => x.Type == FilterFieldType.OrFilter).ToList();
                // If nothing qualifies for WHERE, the whole filter condition becomes normalFilters
                // and therefore goes into HAVING.
                if (allAggregatedFilters.Count == 0)
                {
                    normalFilters = GenerateFilterCondition(node);
                }
                else
                {
                    string query1 = string.Empty;
                    // Two or more OrFilter entries that are all aggregated, or all not aggregated,
                    // are rendered together using the report's base filter logic; a mixed set
                    // falls through to the per-kind handling below.
                    if (isAggregatedFilterForCalculatedToken.Count > 1)
                    {
                        if (isAggregatedFilterForCalculatedToken.All(x => FieldUtil.IsAggregatedFilterField(x))
                            ||
                            isAggregatedFilterForCalculatedToken.All(x => !FieldUtil.IsAggregatedFilterField(x)))
                        {
                            GroupingOperator formula = new GroupingOperator();
                            formula.Logic = visitor.ContextData.OriginalReportDefinition.ReportFilter.BaseFilterLogic;
                            formula.FilterFields = isAggregatedFilterForCalculatedToken;

                            query1 = GenerateFilterCondition(formula);
                            // All aggregated means HAVING. All non-aggregated means WHERE, and
                            // since aggregatedFilters is still empty at this point, query1 is
                            // taken as it is.
                            if (isAggregatedFilterForCalculatedToken.All(x => FieldUtil.IsAggregatedFilterField(x)))
                            {
                                normalFilters = query1;
                            }
                            else
                            {
                                aggregatedFilters = string.IsNullOrWhiteSpace(aggregatedFilters) ? query1 : string.Format("{0} AND {1}", aggregatedFilters, query1);
                            }
                        }
                    }

                    // concat normal calculated filters with normal filters
                    allAggregatedFilters.AddRange(isNormalFilterForCalculatedToken.Where(x => !FieldUtil.IsAggregatedFilterField(x)));

                    // OrFilter entries are added one by one only when they were not already
                    // rendered together as query1.
                    if (string.IsNullOrWhiteSpace(query1))
                    {
                        allAggregatedFilters.AddRange(isAggregatedFilterForCalculatedToken.Where(x => !FieldUtil.IsAggregatedFilterField(x)));
                    }
                    // concat aggregated calculated filters with aggregated filters
                    nonAggregatedFilters.AddRange(isNormalFilterForCalculatedToken.Where(x => FieldUtil.IsAggregatedFilterField(x)));

                    if (string.IsNullOrWhiteSpace(query1))
                    {
                        nonAggregatedFilters.AddRange(isAggregatedFilterForCalculatedToken.Where(x => FieldUtil.IsAggregatedFilterField(x)));
                    }
                    // Logic is rebuilt from the filters' positions joined with AND, so filters at
                    // positions p1 and p2 give "p1 AND p2" and every one of them must hold,
                    // whatever the report's own logic.
                    if (allAggregatedFilters.Count > 0)
                    {
                        var formula = new GroupingOperator();
                        formula.Logic = string.Join(" AND ", allAggregatedFilters.Select(x => x.Position));
                        formula.FilterFields = allAggregatedFilters;
                        var normalCondition = GenerateFilterCondition(formula);
                        aggregatedFilters = string.IsNullOrWhiteSpace(aggregatedFilters) ? normalCondition : string.Format("{0} AND {1}", aggregatedFilters, normalCondition);
                    }

                    // The same rebuilding for the HAVING side, appended to any condition already
                    // taken from query1.
                    if (nonAggregatedFilters.Count > 0)
                    {
                        var formula = new GroupingOperator();
                        formula.Logic = string.Join(" AND ", nonAggregatedFilters.Select(x => x.Position));
                        formula.FilterFields = nonAggregatedFilters;
                        var aggregatedCondition = GenerateFilterCondition(formula);
                        normalFilters = string.IsNullOrWhiteSpace(normalFilters) ? aggregatedCondition : string.Format("{0} AND {1}", normalFilters, aggregatedCondition);
                    }
                }

                // Columns referenced by HAVING filters are added to GROUP BY. Except drops those
                // already grouped and also removes duplicates, so a field used by two filters is
                // added once.
                var nonAggregatedFields = GenerateColumnAliasesFromReportFilterFields(nonAggregatedFilters, visitor.ContextData);
                var extraFields = nonAggregatedFields.Except(groupingFieldAliases).ToList();
                if (extraFields.Any())
                {
                    extraFields = extraFields.Select(x => string.Format("{0}{1}{2}", SqlConstant.ColumPrefix, x, SqlConstant.ColumSurfix)).ToList();
                    // Wraps each extra alias in the column prefix and suffix and joins them with
                    // the SQL comma before concatenating them onto the GROUP BY text.
                    groupByCommand = StringUtil.Concatenate(groupByCommand, string.Format("{0}", string.Join(SqlConstant.Comma, extraFields)));
                }

                if (string.IsNullOrWhiteSpace(aggregatedFilters))
                {
                    // With no row conditions, the aggregate conditions follow GROUP BY as HAVING.
                    command = string.Format("{0} {1}{2}", command, groupByCommand, Having(normalFilters));
                }
                else
                {
                    // The row conditions go into WHERE before GROUP BY, the aggregate conditions
                    // into HAVING after it.
                    command = string.Format("{0} WHERE {1} {2}{3}", command, aggregatedFilters, groupByCommand, Having(normalFilters));
                }
            }

            // Stored under the GroupByCommand key so other steps that share the visitor's context
            // data can read the finished command.
            visitor.ContextData.TempData[ContextDataKey.GroupByCommand] = command;

            return command;
        }

        /// <summary>
        /// Collects the column names each filter refers to: the alias for a plain filter field, or
        /// every field named inside a calculated filter's tree. A null list gives an empty result.
        /// </summary>
        private List<string> GenerateColumnAliasesFromReportFilterFields(List<ReportFilterField> node, FusionContextData contextData)
        {
            List<string> result = new List<string>();

            if (node != null)
            {
                foreach (var filter in node)
                {
                    if (filter.CalculatedTree == null)
                    {
                        string field = FieldUtil.GenerateFieldAlias(filter, visitor.ContextData);
                        result.Add(field);
                    }
                    else
                    {
                        var fieldsInTree = GetFieldNameFromCalculatedToken(filter.CalculatedTree);
                        result.AddRange(fieldsInTree);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Walks the token tree depth first, left before right, gathering the Expression of each
        /// FieldToken; tokens that are neither field nor binary add nothing. For (A + B) * A it
        /// returns A, B, A, with duplicates kept.
        /// </summary>
        private List<string> GetFieldNameFromCalculatedToken(Token parent)
        {
            List<string> result = new List<string>();

            var fieldToken = parent.As<FieldToken>();
            if (fieldToken != null)
            {
                result.Add(fieldToken.Expression);
            }
            var operatorToken = parent.As<BinaryToken>();
            if (operatorToken != null)
            {
                var leftFieldNames = GetFieldNameFromCalculatedToken(operatorToken.LeftToken);
                result.AddRange(leftFieldNames);

                var rightFieldNames = GetFieldNameFromCalculatedToken(operatorToken.RighToken);
                result.AddRange(rightFieldNames);
            }
            return result;
        }

        /// <summary>
        /// Returns the HAVING clause with a leading space so it can follow the GROUP BY text
        /// directly; a blank condition gives an empty string.
        /// </summary>
        private static string Having(string condition)
        {
            return string.IsNullOrWhiteSpace(condition) ? string.Empty : " HAVING " + condition;
        }

        /// <summary>
        /// True for a grouping that regroups rows already grouped, as the drill-down tree
        /// adjustment places it.
        /// </summary>
        protected virtual bool IsAdjustTreeGroupingForDrilldown(GroupingOperator node)
        {
            return node.IsReGrouping;
        }

        /// <summary>
        /// Alias used both in the GROUP BY list and for comparison against filter fields, built
        /// with the same flags as the plain-field branch.
        /// </summary>
        private string FieldName(ReportField field)
        {
            return FieldUtil.GenerateFieldAlias(field, visitor.ContextData, false, true);
        }
    }
}
