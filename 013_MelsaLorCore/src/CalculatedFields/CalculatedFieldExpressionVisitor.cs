/*
 * Evaluates a parsed calculated-field expression for one row of a report group. Each Visit
 * overload computes one token's value and stores it in Context under that token's TokenId: field
 * tokens read CurrentRow, literal tokens parse their text, operator tokens pass a lambda to
 * PerformOperator, and aggregate tokens run their "__default" subtree over the group with
 * ExecuteSubTreForRecords before reducing the results. CurrentRow, RowsInGroup and FusionContext
 * come from the three-argument constructor, while RawFields is only set through its property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Components.ExpressionEvaluations.Functions;
using MelsaLor.Framework.Components.ExpressionEvaluations.Operators;
using MelsaLor.Utility;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Utility;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Components.ExpressionEvaluations;

namespace MelsaLor.Core.CalculatedFields
{
    public partial class CalculatedFieldExpressionVisitor : ExpressionVisitor
    {
        /// <summary>
        /// Holds every computed token value, keyed by TokenId, so later steps can look up results
        /// already produced.
        /// </summary>
        public Dictionary<Guid, dynamic> Context = new Dictionary<Guid, dynamic>();

        #region Properties

        // Raw Data 
        public List<IDictionary<string, object>> RowsInGroup { get; set; }

        public IDictionary<string, object> CurrentRow { get; set; }

        public List<ReportField> RawFields { get; set; }

        public FusionContextData FusionContext;

        #endregion

        #region Constructors

        public CalculatedFieldExpressionVisitor()
        {
        }

        public CalculatedFieldExpressionVisitor(List<IDictionary<string, object>> dataSource, IDictionary<string, object> currentRow, FusionContextData fusionContext)
        {
            this.RowsInGroup = dataSource;
            this.CurrentRow = currentRow;
            this.FusionContext = fusionContext;
        }

        #endregion

        public override void Visit(FieldToken fieldToken)
        {
            // Stays empty unless the token asks for raw data and RawFields has entries, so by
            // default the plain field name is used.
            var rawFieldsNames = new List<string>();
            if (fieldToken.KeepRawData)
            {
                if (RawFields != null)
                {
                    if (RawFields.Any())
                        rawFieldsNames = RawFields.Select(x => x.FieldNameAlias ?? x.FieldName).ToList();
                }
            }

            var data = this.CurrentRow;

            // rawFieldsNames contais raw fields only. In case of request for both cooked and raw fields than use cooked field first
            var fieldName = !rawFieldsNames.Contains(fieldToken.FieldName) ? fieldToken.FieldName : FieldUtil.GenerateRawFieldAlias(fieldToken.FieldName);
            // Both names get the raw alias only when that exact name is listed among raw fields;
            // e.g. with RawFields holding "Price", a token named "Price" reads the generated raw
            // alias column instead.
            var expression = !rawFieldsNames.Contains(fieldToken.Expression) ? fieldToken.Expression : FieldUtil.GenerateRawFieldAlias(fieldToken.Expression);

            // if not rawFields just leave this[fieldName] behavior
            // if rawFields contain colun with name = fieldName, then we need get raw data value for field
            var fieldValue = data.GetField(fieldName);
            // A null from the field-name lookup falls back to the token's expression text as the
            // key.
            if (fieldValue == null)
            {
                fieldValue = data.GetField(expression);
            }

            Context[fieldToken.TokenId] = fieldValue;
        }

        /// <summary>
        /// A literal: quoted text without its quotes, true/false, a number, or null.
        /// </summary>
        public override void Visit(ValueToken valueToken)
        {
            // Checks run in order: empty or "null", then quoted text, then bool, then invariant
            // decimal, and anything else stays as the trimmed text.
            var text = valueToken.TokenString?.Trim();
            object value = text;
            decimal number;
            bool boolValue;
            // Quoted example: "N'it''s'" has its first quote at index 1 and length 8, so
            // Substring(2, 5) gives "it''s", which becomes "it's" after doubled quotes collapse.
            if (string.IsNullOrEmpty(text) || text.Equals("null", StringComparison.OrdinalIgnoreCase))
                value = null;
            else if (text.Length > 1 && text.EndsWith("'") && (text.StartsWith("'") || text.StartsWith("N'")))
                value = text.Substring(text.IndexOf('\'') + 1, text.Length - text.IndexOf('\'') - 2).Replace("''", "'");
            else if (bool.TryParse(text, out boolValue))
                value = boolValue;
            else if (decimal.TryParse(text, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out number))
                value = number;
            Context[valueToken.TokenId] = value;
        }

        public override void Visit(SubtractOperatorToken subtractOperatorToken)
        {
            // Convert.ToDecimal turns null into 0, so a missing operand counts as zero here and in
            // divide; a zero divisor throws DivideByZeroException.
            PerformOperator(subtractOperatorToken, (left, right) => Convert.ToDecimal(left) - Convert.ToDecimal(right));
        }

        public override void Visit(AddOperatorToken addOperatorToken)
        {
            // Dynamic dispatch picks the operator at run time from the operand types, so two
            // strings concatenate while numbers add; multiply works the same way.
            PerformOperator(addOperatorToken, (dynamic left, dynamic right) => left + right);
        }

        public override void Visit(DivideOperatorToken divideOperatorToken)
        {
            PerformOperator(divideOperatorToken, (left, right) => Convert.ToDecimal(left) / Convert.ToDecimal(right));
        }

        public override void Visit(MultipleOperatorToken multipleOperatorToken)
        {
            PerformOperator(multipleOperatorToken, (dynamic left, dynamic right) => left * right);
        }

        public override void Visit(OrOperatorToken orOperatorToken)
        {
            // Convert.ToBoolean maps null to false; || and && stop after the left side when it
            // settles the result.
            PerformOperator(orOperatorToken, (left, right) => Convert.ToBoolean(left) || Convert.ToBoolean(right));
        }

        public override void Visit(AndOperatorToken andOperatorToken)
        {
            PerformOperator(andOperatorToken, (left, right) => Convert.ToBoolean(left) && Convert.ToBoolean(right));
        }

        public override void Visit(GreaterOperatorToken greaterOperatorToken)
        {
            PerformOperator(greaterOperatorToken, CompareEquality);
        }

        public override void Visit(GreaterOrEqualOperatorToken greaterOrEqualOperatorToken)
        {
            PerformOperator(greaterOrEqualOperatorToken, CompareRelation);
        }

        public override void Visit(SmallerOperatorToken smallerOperatorToken)
        {
            PerformOperator(smallerOperatorToken, (left, right) =>
            {
                // Both sides become decimals, so numeric strings and mixed numeric types compare
                // by value, parsed in the current culture.
                var leftConvertedValue = Convert.ToDecimal(left);
                var rightConvertedValue = Convert.ToDecimal(right);

                return leftConvertedValue < rightConvertedValue;
            });
        }

        public override void Visit(SmallerOrEqualOperatorToken smallerOrEqualOperatorToken)
        {
            PerformOperator(smallerOrEqualOperatorToken, CompareOrdering);
        }

        public override void Visit(EqualOperatorToken equalOperatorToken)
        {
            PerformOperator(equalOperatorToken, (left, right) => left == right);
        }

        public override void Visit(NotEqualOperatorToken notEqualOperatorToken)
        {
            PerformOperator(notEqualOperatorToken, (left, right) => left != right);
        }

        public override void Visit(AvgToken avgToken)
        {
            var arguments = ExecuteSubTreForRecords(avgToken.SubTrees["__default"].GetToken());
            // Nulls are skipped and the rest unboxed as decimal, so any non-null value that is not
            // a boxed decimal throws InvalidCastException; e.g. 2, null, 3 averages to 2.5.
            var enumerableArguments = arguments.Where(x => x != null).Select(x => (decimal)x).ToList();
            // A group with no non-null values yields null instead of 0.
            if (!enumerableArguments.Any())
            {
                Context[avgToken.TokenId] = null;
                return;
            }

            Context[avgToken.TokenId] = enumerableArguments.DefaultIfEmpty(0).Average();
        }

        public override void Visit(CountToken countToken)
        {
            var arguments = ExecuteSubTreForRecords(countToken.SubTrees["__default"].GetToken());
            // Duplicates are removed through Distinct with this token before nulls are dropped, so
            // the count covers distinct non-null values.
            var listWithoutEqualValues = Distinct(countToken, arguments).Where(x => x != null).ToList();
            if (!listWithoutEqualValues.Any())
            {
                // An empty result is stored as 0, unlike Avg and Sum, which store null.
                Context[countToken.TokenId] = 0;
                return;
            }

            Context[countToken.TokenId] = listWithoutEqualValues.Count();
        }

        public override void Visit(MaxToken maxToken)
        {
            var arguments = ExecuteSubTreForRecords(maxToken.SubTrees["__default"].GetToken());
            var distinctArguments = Distinct(maxToken, arguments);
            // Max and Min use the distinct values without removing nulls first.
            Context[maxToken.TokenId] = distinctArguments.Max();
        }

        public override void Visit(MinToken minToken)
        {
            var arguments = ExecuteSubTreForRecords(minToken.SubTrees["__default"].GetToken());
            var distinctArguments = Distinct(minToken, arguments);
            Context[minToken.TokenId] = distinctArguments.Min();
        }

        public override void Visit(SumToken sumToken)
        {
            var arguments = ExecuteSubTreForRecords(sumToken.SubTrees["__default"].GetToken());
            var distinctArguments = Distinct(sumToken, arguments);
            // Same decimal unboxing rule as Avg, applied after Distinct, so repeated values may be
            // summed only once depending on what Distinct returns.
            var enumerableArguments = distinctArguments.Where(x => x != null).Select(x => (decimal)x).ToList();
            if (!enumerableArguments.Any())
            {
                // No non-null values gives null, so an empty group sum stays distinct from a real
                // total of 0.
                Context[sumToken.TokenId] = null;
                return;
            }

            Context[sumToken.TokenId] = enumerableArguments.Sum(x => x);
        }
    }
}
