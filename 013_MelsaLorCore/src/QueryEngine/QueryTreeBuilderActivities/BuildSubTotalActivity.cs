/*
 * Wraps the current query tree root in a SubTotalOperator for the selected report part and
 * attaches a parsed subtotal expression tree to each distinct subtotal field. Execute reads the
 * part's subtotal options and returns without changes when there are none or they hold no field
 * options. Otherwise it builds one expression text per field alias, parses it with
 * GrandTotalFieldExpressionEvaluation against the query tree's context data, and stores the result
 * on the field. The operator is then registered in context.StoredNode and made the new root, so
 * the previous tree sits beneath it.
 */
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.ReportDesigner;
using System.Linq;
using MelsaLor.Core.CalculatedFields;
using MelsaLor.Framework.Utility;
using MelsaLor.Framework.Models.Setting;

namespace MelsaLor.Core.QueryEngine.QueryTreeBuilderActivities
{
    public class BuildSubTotalActivity : QueryTreeBuilderActivity
    {
        public BuildSubTotalActivity()
        {
        }

        /// <summary>
        /// Returns 50, higher than the 40 of BuildTreeForFilterActivity and the 10 of
        /// BuildTreeForReportDataSourceActivity.
        /// </summary>
        public override int Order
        {
            get { return 50; }
        }

        public override void Execute(QueryTreeBuilderContext context)
        {
            base.Execute(context);

            // An index of -1 means no report part is selected, so the tree is left unchanged.
            if (context.ReportPartIndex != -1)
            {
                var reportPartContent = context.ReportDefinition.ReportPart[context.ReportPartIndex].ReportPartContent;

                var subTotalOption = reportPartContent.GetSubTotals();

                if (subTotalOption == null)
                    return;

                bool hasGroupField = reportPartContent.GetGroupingFields().Any();

                if (subTotalOption != null)
                {
                    bool hasCustomSubOption = subTotalOption.FieldOptions.Any();

                    // Subtotal options with an empty FieldOptions collection add nothing, so no
                    // operator is inserted.
                    if (!hasCustomSubOption)
                        return;
                }

                var subTotalOperator = new SubTotalOperator { SubTotalLevels = subTotalOption };
                // The existing root becomes the operator's child before the root is replaced
                // below, so nothing built so far is dropped.
                subTotalOperator.ChildOperand = context.QueryTree.Root;

                // Flattens the fields of every subtotal level and keeps the first per
                // FieldNameAlias; if two levels both subtotal alias Amount, that field is
                // processed once.
                var subTotalSelectedFields = subTotalOption.FieldOptions
                                                           .SelectMany(i => i.Value.Select(x => x.Field))
                                                           .GroupBy(i => i.FieldNameAlias).Select(g => g.First()).ToList();

                // The fields and original definition are set on the query tree's context data
                // before the loop because every evaluation below is given contextData.
                FusionContextData contextData = context.QueryTree.ContextData;
                contextData.Fields = context.AllQuerySourceFields;
                contextData.OriginalReportDefinition = context.ReportDefinition;

                foreach (var item in subTotalSelectedFields)
                {
                    // Generate sub-total expression
                    string aggregatedExpression = string.Empty;
                    // A SubTotalExpression equal to the global default marker gets a generated
                    // expression; any other value is parsed verbatim.
                    if (item.SubTotalExpression.IsNotNullAndEquals(GlobalSetting.SubTotalExpression))
                    {
                        bool notContainAggregatedFilter = (!hasGroupField) || (FieldUtil.TreatAsNormalSubTotal(item) == false);
                        // Only fields in a grouped part that FieldUtil.TreatAsNormalSubTotal
                        // accepts go on; the rest are skipped and get no SubTotalTree here.
                        if (notContainAggregatedFilter)
                            continue;

                        if (FieldUtil.TreatAsNormalSubTotal(item))
                        {
                            // Builds the expression from GlobalSetting.SumFunction over the
                            // field's alias, with an empty third argument.
                            aggregatedExpression = FieldUtil.GenerateQuerySourceExpression(GlobalSetting.SumFunction,
                                                                                           item.FieldNameAlias,
                                                                                           string.Empty);
                        }
                        else
                        {
                            // Set the default subtotal expression
                            aggregatedExpression = FieldUtil.GenerateQuerySourceExpression(item.Function, item.FieldNameAlias, string.Empty);
                        }
                        // The generated text is kept in DefaultSubTotalExpression, while
                        // SubTotalExpression keeps the marker value.
                        item.DefaultSubTotalExpression = aggregatedExpression;
                    }
                    else
                    {
                        aggregatedExpression = item.SubTotalExpression;
                    }

                    // Parses the expression against all selected fields and the context's
                    // supported functions; the token tree is set on the field object itself, so
                    // the options held by the operator carry it too.
                    var expressionEvaluation = new GrandTotalFieldExpressionEvaluation(contextData,
                                                                                       contextData.AllSelectedFields,
                                                                                       aggregatedExpression,
                                                                                       context.SupportedFunctions);
                    MelsaLor.Framework.Components.ExpressionEvaluations.Token token = expressionEvaluation.BuildTree();
                    item.SubTotalTree = token;
                }

                // Add the sub total operator to the QueryTree
                context.StoredNode[GlobalSetting.SubTotalOperatorKey] = subTotalOperator;
                context.QueryTree.Root = subTotalOperator;
            }
        }
    }
}
