/*
 * Turns a tree of filter tokens into one predicate over a result row, which is a dictionary from
 * field alias to value, for the map-reduce jobs built on this class. CreateFilterFunction walks
 * the tree recursively and joins the predicates of And and Or nodes. For each operand leaf it
 * finds the filter field by alias, resolves a filter class and method by reflection from the
 * operator's display name, and calls that method with the arguments CreateFuncParams builds. Any
 * part that cannot be resolved yields null, and a parent node treats null as no condition.
 */
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Components.ExpressionEvaluations.Operators;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Enums;
using MelsaLor.Framework.Enums.FilterOperator;
using FilterOperator = MelsaLor.Framework.Enums.FilterOperator.FilterOperator;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Utility;
using MelsaLor.Logging;
using MelsaLor.DataAdaptor.RDBMS.Constants;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Reflection;
using Token = MelsaLor.Framework.Components.ExpressionEvaluations.Token;

namespace MelsaLor.Core.Fusion
{
    public abstract class ConditionalMapReduceJob : SelectFieldMapReduceJob
    {
        public ConditionalMapReduceJob(FusionContextData contextData, QueryTreeNode rootNode, QueryTreeNode queryTreeNode) : base(contextData, rootNode, queryTreeNode) { }

        /// <summary>
        /// Returns null when nothing in the tree resolves. A binary token that is neither And nor
        /// Or also returns null, because it falls through to the final return.
        /// </summary>
        protected Func<IDictionary<string, object>, bool> CreateFilterFunction(Token token, List<ReportFilterField> filterFields)
        {
            var tokenBinaryOperator = token.AsBinaryToken();
            if (tokenBinaryOperator != null)
            {
                var tokenLeftClause = tokenBinaryOperator.LeftToken;
                var tokenRightClause = tokenBinaryOperator.RighToken;

                var leftFilterFunction = CreateFilterFunction(tokenLeftClause, filterFields);
                var rightFilterFunction = CreateFilterFunction(tokenRightClause, filterFields);

                // An operand with no filter of its own sets no condition, so the other side
                // decides alone.
                if (leftFilterFunction == null || rightFilterFunction == null)
                {
                    // When both sides are null this returns null too, so the parent sees no
                    // condition either.
                    return leftFilterFunction ?? rightFilterFunction;
                }

                if (tokenBinaryOperator.AsAndToken() != null)
                {
                    return record => leftFilterFunction(record) && rightFilterFunction(record);
                }

                if (tokenBinaryOperator.AsOrToken() != null)
                {
                    return record => leftFilterFunction(record) || rightFilterFunction(record);
                }
            }

            // operand token
            else if (token.AsOperandToken() != null)
            {
                var tokenOperand = token.TokenString;

                // The token is operand i.e Field_1325386472
                // We need to get corresponding field in the filter fields
                var filterField = filterFields?.FirstOrDefault(f => f.ReportFieldAlias == tokenOperand);

                // These filter comparing array field such as customer_favorite_colors_favorite_color
                // which returns array value.
                if (filterField != null && filterField.OperatorId != null)
                {
                    var filterOperator = filterField.OperatorId.Value.GetEnumFromUid<FilterOperator>(); // e.g StrListContains
                    string filterOperatorName = filterOperator.GetDisplayName(); // e.g FilterManager+StrListFilterMethods.Contains
                    string filterClassName = string.Empty;
                    string filterFunctionName = string.Empty;

                    // Resolve class and method name from display name
                    if (!string.IsNullOrEmpty(filterOperatorName))
                    {
                        // The first segment becomes the nested class name and the second the
                        // method name. An empty display name leaves both empty, so the type lookup
                        // below fails and null is returned.
                        var splits = filterOperatorName.Split(new[] { "+", "." }, StringSplitOptions.RemoveEmptyEntries);
                        filterClassName = splits[0];
                        filterFunctionName = splits[1];
                    }

                    // The name is assembly-qualified: "+" marks a class nested in FilterManager,
                    // "`1" marks a type with one generic parameter, and the assembly version comes
                    // from FusionUtil.Version.
                    var type = Type.GetType(string.Format("MelsaLor.Framework.Filters.{0}`1, MelsaLor.Framework, Version={1}, Culture=neutral, PublicKeyToken=null", "FilterManager+" + filterClassName, FusionUtil.Version));
                    if (type == null)
                    {
                        return null;
                    }

                    var filter = Activator.CreateInstance(type);

                    MethodInfo filterMethod = type.GetMethod(filterFunctionName); // Contains

                    object[] funcParams = CreateFuncParams(filterField); // Contains > UserFavoriteColorFavoriteColorList, "ParamNameuser_favorite_color_favorite_color"

                    // The filter method acts as a factory: the arguments fix the field and the
                    // compare value, and the Func it returns is what runs on each record.
                    return (Func<IDictionary<string, object>, bool>)filterMethod.Invoke(filter, funcParams);
                }
            }

            // Cannot resolve function
            return null;
        }

        /// <summary>
        /// Arguments are positional and must match the resolved method's signature. The cases are
        /// tried in order: field comparison, then list operators (value, alias, fiscal year), then
        /// a calculated compare value, then the raw value with the alias.
        /// </summary>
        private object[] CreateFuncParams(ReportFilterField filterField)
        {
            string fieldNameWithoutTableAlias = GetFieldWithoutTableAlias(filterField);

            // field comparison
            if (filterField.IsFieldComparisonGroup())
            {
                // Here the filter's Value names another field, so it becomes that field's alias
                // rather than a literal.
                string compareFieldName = FieldUtil.GenerateFieldAliasForFilterFieldValue(filterField.Value, TableNameConstant.Field, contextData);
                return new object[] { fieldNameWithoutTableAlias, compareFieldName };
            }

            // e.g. Contains list function
            if (UseCommaInsteadOfSemicolonForStringValue(filterField))
            {
                return new object[] { filterField.Value, fieldNameWithoutTableAlias, contextData.FiscalYear };
            }

            if (filterField.CompareValueCalculatedTree != null)
            {
                var visitor = new CalculatedFields.CalculatedFieldExpressionVisitor();
                visitor.FusionContext = contextData;
                filterField.CompareValueCalculatedTree.Accept(visitor);
                // Accept must run first, because it fills the visitor's Context, keyed by token
                // id, with the evaluated result.
                object compareValue = visitor.Context[filterField.CompareValueCalculatedTree.TokenId]; // DateTime: 5/27/2016 12:00:00 AM

                return new object[] { compareValue, fieldNameWithoutTableAlias };
            }

            return new object[] { filterField.Value, fieldNameWithoutTableAlias };
        }

        private string GetFieldWithoutTableAlias(ReportFilterField filterField)
        {
            return FieldUtil.GenerateFieldAlias(filterField, contextData);
        }

        private bool UseCommaInsteadOfSemicolonForStringValue(ReportFilterField filterField)
        {
            // Reads OperatorId.Value without a check, which holds because the only caller runs
            // after the non-null test in CreateFilterFunction.
            return filterField.OperatorId.Value.GetEnumFromUid<FilterOperator>().GetDisplayName().IndexOf("ListFilterMethods") >= 0;
        }
    }
}
