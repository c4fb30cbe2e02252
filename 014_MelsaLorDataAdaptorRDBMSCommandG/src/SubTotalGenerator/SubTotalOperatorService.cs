	/*
	 * Supplies the inputs that the union-all subtotal builder needs: one subtotal expression per
	 * distinct field and an ordered list of grouping sets. GenerateSubTotalExpression marks
	 * default fields with FunctionCommandNA and renders every other field's SubTotalTree.
	 * GetGroupingSetList always starts with the full group-by set. Simple grids then add the
	 * separator set, while other grids add shrinking prefixes of the grouping fields and finally
	 * an empty set.
	 */
	using System.Collections.Generic;
	using MelsaLor.DataAdaptor.RDBMS.Constants;
using System.Linq;
using MelsaLor.DataAdaptor.RDBMS.Extensions;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Utility;
using MelsaLor.Utility.Reflections;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators.SubTotalGenerator
{
    public class SubTotalOperatorService : ISubTotalOperatorService
    {
        public SubTotalOperatorService()
        {

        }

        public List<SubTotalExpression> GenerateSubTotalExpression(SubTotalOperator subTotalOperator, FusionContextData contextData)
        {
            // Flattens every level's fields and keeps the first field per FieldNameAlias, so a
            // field listed at several levels yields one expression.
            var distintFields = subTotalOperator.SubTotalLevels.FieldOptions.SelectMany(x => x.Value.Select(f => f.Field)).GroupBy(x => x.FieldNameAlias).Select(x => x.First()).ToList();
            var subTotalExpressions = new List<SubTotalExpression>();

            foreach (var field in distintFields)
            {
                var fieldAlias = FieldUtil.GenerateFieldAlias(field, contextData, false, true);
                var subTotalAlias = FieldUtil.GenerateSubTotalAlias(field.FieldNameAlias, string.Empty);
                // A field counts as default only when its SubTotalExpression equals
                // DefaultSubTotalExpression and TreatAsNormalSubTotal also holds.
                bool isDefaultSubTotal = field.SubTotalExpression.IsNotNullAndEquals(SubTotalGeneratorFormat.DefaultSubTotalExpression)
                    && FieldUtil.TreatAsNormalSubTotal(field);
                if (isDefaultSubTotal)
                {
                    subTotalExpressions.Add(new SubTotalExpression(fieldAlias, subTotalAlias, SubTotalGeneratorFormat.FunctionCommandNA));
                }
                else
                {
                    subTotalExpressions.Add(new SubTotalExpression(fieldAlias, subTotalAlias, CreateExpressionCommandGenerator(contextData).GenerateCommand(field.SubTotalTree)));
                }
            }

            return subTotalExpressions;
        }

        private ExpressionCommandGenerator CreateExpressionCommandGenerator(FusionContextData fusionContextData)
        {
            // Gets an ExpressionCommandGenerator instance through TypeUtil, starting from this
            // class's type. It then copies the context's supported functions and parameters onto
            // the instance before it renders anything.
            var localGenerator = (ExpressionCommandGenerator)TypeUtil.GetAssignableInstanceFromAssembly(GetType(),
                typeof(ExpressionCommandGenerator));
            localGenerator.SupportedFunctions = fusionContextData.AllSupportedFunctions;
            localGenerator.Parameters = fusionContextData.Parameters;
            return localGenerator;
        }

        public List<GroupingSetFieldList> GetGroupingSetList(SubTotalOperator subTotalOperator, GroupingOperator groupingNode, QueryTreeCommandGeneratorVisitor visitor)
        {
            var groupingSetFieldLists = new List<GroupingSetFieldList>();

            var subTotalExpressionfieldNames = groupingNode.Fields.Select(f => f.FieldNameAlias).Distinct().ToList();
            groupingSetFieldLists.Add(new GroupingSetFieldList(subTotalExpressionfieldNames));

            // Simple grids get exactly two sets: the full group-by set and the separator aliases.
            if (subTotalOperator.IsApplyOnSimpleGrid)
            {
                var separatorOptionFieldAliases = subTotalOperator.SubTotalLevels.Seperators.Select(f => f.FieldNameAlias).ToList();
                groupingSetFieldLists.Add(new GroupingSetFieldList(separatorOptionFieldAliases));
            }
            else
            {

                var groupingSetExpressionfieldNames = groupingNode.GroupingFields.Select(f => f.FieldNameAlias).Distinct().ToList();
                // One prefix fewer than the field count avoids repeating the full set. For
                // example, [A,B,C] adds [A,B], then [A], then the empty set. A single field [A]
                // adds [A] and then the empty set, and no grouping fields adds only the empty set.
                var expressionTakenCount = groupingSetExpressionfieldNames.Count > 1 ? groupingSetExpressionfieldNames.Count - 1 : groupingSetExpressionfieldNames.Count;
                for (int i = expressionTakenCount; i > 0; i--)
                {
                    var subGroupingSetFields = groupingSetExpressionfieldNames.Take(i);
                    groupingSetFieldLists.Add(new GroupingSetFieldList(subGroupingSetFields));
                }
                groupingSetFieldLists.Add(new GroupingSetFieldList());
            }
            

            return groupingSetFieldLists;
        }
    }
}
