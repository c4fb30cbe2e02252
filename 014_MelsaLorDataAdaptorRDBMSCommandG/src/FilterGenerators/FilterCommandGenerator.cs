/*
 * Builds WHERE conditions. GenerateFilterCondition either joins every field's condition with AND
 * or walks the condition token tree through GenerateCondition. GenerateFieldCondition finds the
 * operator's generator by reflection and invokes its method. Before that, ParameterizeValue stores
 * each value item in contextData.Parameters, so the same context must be used to run the command.
 * Database subclasses can override DatabasePrefix, the numeric wrapping hook and the cast
 * generator.
 */
using MelsaLor.Framework.Constants;
using MelsaLor.DataAdaptor.RDBMS.Constants;
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Components.ExpressionEvaluations.Operators;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using MelsaLor.Framework.Enums.FilterOperator;
using FilterOperator = MelsaLor.Framework.Enums.FilterOperator.FilterOperator;
using MelsaLor.Framework.Models;
using Token = MelsaLor.Framework.Components.ExpressionEvaluations.Token;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Utility;
using MelsaLor.Utility.Reflections;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators.FilterGenerators
{
    /// <summary>
    /// Turns the filter condition of a conditional operator into a WHERE condition: AND and OR
    /// tokens are kept, each operand token names a filter field whose operator's display name
    /// ("ClassName.Method") picks the filter generator of this database and the method that
    /// writes the condition. Filter values are handed to the generators as query parameters.
    /// </summary>
    public class FilterCommandGenerator
    {
        /// <summary>
        /// It supplies field aliasing and collects the filter-value parameters that each generation
        /// adds.
        /// </summary>
        protected readonly FusionContextData contextData;

        private ExpressionCommandGeneratorVisitor expressionCommandGeneratorVisitor;

        public FilterCommandGenerator(FusionContextData contextData)
        {
            this.contextData = contextData;
        }

        protected ExpressionCommandGeneratorVisitor ExpressionCommandGeneratorVisitor
        {
            get
            {
                // Created on first read and cached; the lookup is keyed on the runtime type,
                // GetType(), not on this base class.
                if (this.expressionCommandGeneratorVisitor == null)
                {
                    this.expressionCommandGeneratorVisitor = (ExpressionCommandGeneratorVisitor)
                        TypeUtil.GetAssignableInstanceFromAssembly(GetType(), typeof(ExpressionCommandGeneratorVisitor));
                }

                return this.expressionCommandGeneratorVisitor;
            }
        }

        protected virtual CastTokenCommandGenerator CastTokenCommandGenerator
        {
            // A new cast generator on every read, each sharing the cached visitor.
            get { return new CastTokenCommandGenerator(ExpressionCommandGeneratorVisitor); }
        }

        /// <summary>
        /// Put in front of the names of the parameters that hold filter values.
        /// </summary>
        protected virtual string DatabasePrefix
        {
            // Empty here, so parameter names start with "filter" followed by the field's position.
            get { return string.Empty; }
        }

        protected virtual string GenerateFilterCommandForNumericType(string expression, string targetDataType)
        {
            // The base class gives the field expression back unchanged; GenerateFieldCondition
            // calls this only for numeric fields.
            return expression;
        }

        public virtual string GenerateFilterCondition(ConditionalOperator conditionalOperator)
        {
            if (conditionalOperator.FilterCondition == null)
            {
                // Fields without an operator give null and are dropped; two remaining conditions
                // c1 and c2 give "c1 AND c2".
                var conditions = conditionalOperator.FilterFields.Select(GenerateFieldCondition).Where(c => !string.IsNullOrEmpty(c)).ToList();
                // "1 = 1" keeps the WHERE clause valid when no field yields a condition.
                return conditions.Any() ? string.Join(" AND ", conditions) : "1 = 1";
            }

            return GenerateCondition(conditionalOperator.FilterCondition, conditionalOperator.FilterFields);
        }

        protected virtual string GenerateCondition(Token token, List<ReportFilterField> filterFields)
        {
            var binaryToken = token.AsBinaryToken();
            // AND and OR recurse into both sides and are wrapped in parentheses at each level, so
            // the tree's shape decides precedence, as in "(A AND (B OR C))".
            if (binaryToken != null && (token is AndOperatorToken || token is OrOperatorToken))
            {
                var left = GenerateCondition(binaryToken.LeftToken, filterFields);
                var right = GenerateCondition(binaryToken.RighToken, filterFields);
                return string.Format("({0} {1} {2})", left, token is AndOperatorToken ? "AND" : "OR", right);
            }

            // Any other token is a leaf whose text is a filter field's Position, so "2" names the
            // field at position 2; the first match wins.
            var filterField = filterFields.FirstOrDefault(f => f.Position.ToString() == token.TokenString);
            if (filterField == null)
            {
                throw new ArgumentException(string.Format("The filter condition names {0}, which is no filter field.", token.TokenString));
            }

            var condition = GenerateFieldCondition(filterField);
            // A leaf whose field gives no condition becomes the always-true "1 = 1", which keeps
            // the surrounding parentheses well formed.
            return string.IsNullOrEmpty(condition) ? "1 = 1" : condition;
        }

        protected virtual string GenerateFieldCondition(ReportFilterField filterField)
        {
            if (filterField.OperatorId == null)
            {
                return null;
            }

            // The display name has the form "Generator.Method": names[0] is the type to find and
            // names[1] the method to call.
            var filterOperator = EnumExtensions.GetEnumFromUid<FilterOperator>(filterField.OperatorId.Value);
            var names = filterOperator.GetDisplayName().Split('.');
            // Only types in FilterGeneratorBase's assembly are searched, matched by simple name
            // and assignability; the first match is used.
            var generatorType = typeof(FilterGeneratorBase).Assembly.GetTypes()
                .FirstOrDefault(t => t.Name == names[0] && typeof(FilterGeneratorBase).IsAssignableFrom(t));
            if (generatorType == null)
            {
                throw new NotSupportedException(string.Format("No filter generator handles the operator {0}.", filterOperator));
            }

            var generator = (FilterGeneratorBase)TypeUtil.GetAssignableInstanceFromAssembly(GetType(), generatorType);
            // DataType is set before the method runs, so the generator can read it.
            generator.DataType = filterField.DataType;
            var method = generator.GetType().GetMethod(names[1]);
            var fieldName = FieldUtil.GenerateFieldAlias(filterField, contextData);
            // The numeric hook gets the original data type when one is known, otherwise the
            // field's type.
            if (IsNumericType(filterField.DataType))
            {
                fieldName = GenerateFilterCommandForNumericType(fieldName, filterField.OriginalDataType ?? filterField.DataType);
            }

            // The arguments are the parameterized value text first, then the field expression; the
            // equivalence generator splits values on ",,", all others on ",".
            var arguments = new List<object> { ParameterizeValue(filterField, generator is EquivalenceFilterGenerator ? ",," : ","), fieldName };
            // Methods that take a third parameter also get the value as a field alias under the
            // table name "Field".
            if (method.GetParameters().Length == 3)
            {
                arguments.Add(FieldUtil.GenerateFieldAliasForFilterFieldValue(filterField.Value, TableNameConstant.Field, contextData));
            }

            return (string)method.Invoke(generator, arguments.ToArray());
        }

        /// <summary>
        /// Puts each value item (items are split by the separator the generator reads) in a query
        /// parameter and returns the parameter names joined by the same separator. Marker values
        /// such as _IZB_BLANK_ stay as they are.
        /// </summary>
        protected virtual string ParameterizeValue(ReportFilterField filterField, string separator)
        {
            // A null or empty value goes back as it is and adds no parameters.
            if (string.IsNullOrEmpty(filterField.Value))
            {
                return filterField.Value;
            }

            // StringSplitOptions.None keeps empty items, so the item count and order survive the
            // rejoin.
            var items = filterField.Value.Split(new[] { separator }, StringSplitOptions.None).Select(item =>
            {
                // Blank items and markers starting with "_IZB_", in any case, stay literal text.
                if (string.IsNullOrWhiteSpace(item) || item.StartsWith("_IZB_", StringComparison.OrdinalIgnoreCase))
                {
                    return item;
                }

                var name = FieldUtil.AddToAutoIncreaseDictionary(contextData.Parameters, DatabasePrefix + "filter" + filterField.Position, item);
                // A number filter passes a number, so databases that do not convert text compare it.
                decimal number;
                // The invariant culture with NumberStyles.Number reads "1,234.5" as 1234.5; items
                // that do not parse keep the stored text.
                if (IsNumericType(filterField.DataType) && decimal.TryParse(item, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out number))
                {
                    contextData.Parameters[name] = number;
                }
                // Each item becomes a placeholder, so "10,,20" with ",," yields two placeholders
                // joined by ",,".
                return "@" + name;
            });
            return string.Join(separator, items);
        }

        private static bool IsNumericType(string dataType)
        {
            // The comparison is done in lower case, and null counts as empty, so "Int" matches
            // while null and "int32" do not.
            return new[] { "numeric", "number", "decimal", "money", "int", "integer", "float", "double", "real", "bigint", "smallint" }
                .Contains((dataType ?? string.Empty).ToLowerInvariant());
        }
    }
}
