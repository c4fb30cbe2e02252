/*
 * Puts a grand-total operator above the query tree whenever any selected field carries a
 * grand-total expression, for every report part index, including negative ones. Before the node is
 * built, each field whose expression equals SpecialGrandTotalExpression gets a default expression
 * built from its alias. The node is also stored in the context's StoredNode under the grand-total
 * key, so it stays reachable by key after later operators wrap it.
 */
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Utility;
using System.ComponentModel.Composition;
using System.Linq;

namespace MelsaLor.Core.QueryEngine.QueryTreeBuilderActivities
{
    public partial class BuildGrandTotalActivity : QueryTreeBuilderActivity
    {
        public override int Order
        {
            get { return (int)BuilderOrder.GrandTotal; }
        }

        public override void Execute(QueryTreeBuilderContext context)
        {
            base.Execute(context);

            var selectedFields = context.QueryTree.ContextData.AllSelectedFields;
            var grandTotalFields = selectedFields.Where(i => !string.IsNullOrEmpty(i.GrandTotalExpression)).ToList();

            if (grandTotalFields.Any())
            {
                var grandTotalExpression = string.Empty;

                foreach (var field in grandTotalFields)
                {
                    // Only the special marker is replaced; other expressions stay as written.
                    if (field.GrandTotalExpression.IsNotNullAndEquals(SpecialGrandTotalExpression))
                    {
                        // Fields treated as a normal sub-total use the sub-total count function
                        // instead of their own Function.
                        if (FieldUtil.TreatAsNormalSubTotal(field))
                        {
                            grandTotalExpression = FieldUtil.GenerateQuerySourceExpression(SubTotalConstants.SUBTOTAL_COUNT, field.FieldNameAlias, string.Empty);
                        }
                        else
                        {
                            grandTotalExpression = FieldUtil.GenerateQuerySourceExpression(field.Function, field.FieldNameAlias, string.Empty);
                        }
                        // Both branches assign grandTotalExpression afresh, so no value carries
                        // over from the previous field.
                        field.DefaultGrandTotalExpression = grandTotalExpression;
                    }
                }

                var grandTotalNode = new GrandTotalOperator
                {
                    GrandTotalFields = grandTotalFields,
                    ChildOperand = context.QueryTree.Root
                };

                context.StoredNode[StoredKeyConstant.GRAND_TOTAL] = grandTotalNode;
                context.QueryTree.Root = grandTotalNode;
            }
        }
    }
}
