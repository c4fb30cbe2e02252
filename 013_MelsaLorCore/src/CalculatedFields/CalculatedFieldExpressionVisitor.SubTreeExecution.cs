/*
 * Evaluates sub-expressions of a calculated field against a group of rows. It yields a list of
 * values over the group, one value for a given record via a child visitor, or a single value from
 * this visitor. Each path visits a token and then reads its result from Context by the token's
 * TokenId, so the visit must come before the read. It also handles IF branching, type conversion
 * through a data-type name mapping, and running ranges that end at the current row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Components.ExpressionEvaluations.Functions;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Utility;
using Token = MelsaLor.Framework.Components.ExpressionEvaluations.Token;

namespace MelsaLor.Core.CalculatedFields
{
    public partial class CalculatedFieldExpressionVisitor : ExpressionVisitor
    {
        /// <summary>
        /// A null left value gives false without calling compareFunction. A DateTimeOffset left
        /// value is compared as its string form, while the right value is passed as given.
        /// </summary>
        private bool Compare(object leftValue, object rightValue, Func<object, object, bool> compareFunction)
        {
            if (leftValue == null) return false;
            if (leftValue != null && leftValue.GetType().Name == "DateTimeOffset")
                leftValue = leftValue.ToString();

            return compareFunction(leftValue, rightValue);
        }

        private List<object> ExecuteSubTreForRecords(Token subTree)
        {
            var result = new List<object>();
            // A DistinctToken is visited once on this visitor and its list is read back from
            // Context. Any other token is evaluated once per row of RowsInGroup, in row order.
            if (subTree is DistinctToken)
            {
                var distinctToken = (DistinctToken)subTree;
                Visit(distinctToken);

                result = (List<object>) Context[distinctToken.TokenId];
            }
            else
            {
                foreach (var dictionary in RowsInGroup)
                {
                    var recordValue = ExecuteSubTreForRecord(subTree, dictionary);
                    result.Add(recordValue);
                }
            }

            return result;
        }

        private object ExecuteSubTreForRecord(Token subTree, IDictionary<string, object> record)
        {
            // A separate visitor with the given record as its current row keeps each row's results
            // out of this visitor's Context.
            var innerVisitor = new CalculatedFieldExpressionVisitor(RowsInGroup, record, FusionContext);
            innerVisitor.RawFields = RawFields;
            subTree.Accept(innerVisitor);

            return innerVisitor.Context[subTree.TokenId];
        }

        /// <summary>
        /// This function is used when the subTree is a single result
        /// and we do not want to use it in an aggregation.
        /// </summary>
        private object ExecuteSubTreOnDataSourceForSingleResult(Token subTree)
        {
            subTree.Accept(this);
            return Context[subTree.TokenId];
        }

        private string ResolveDotNetTypeName(Token dataTypeToken)
        {
            var dataTypeExpression = dataTypeToken;
            var telteraDataType = dataTypeExpression.TokenString.Trim();
            var dotNetType = TelteraDotNetTypeMapping.GetDotNetType(telteraDataType);

            // An unmapped or empty type name falls back to System.String, so the value is
            // converted to a string.
            if (string.IsNullOrEmpty(dotNetType))
            {
                dotNetType = "System.String";
            }

            return dotNetType;
        }

        private object ChangeType(Token valueExpression, Token dataTypeExpression, Token styleExpression = null)
        {
            var aggregatedResult = ExecuteSubTreOnDataSourceForSingleResult(valueExpression);
            var typeName = ResolveDotNetTypeName(dataTypeExpression);
            var changeTypeResult = Convert.ChangeType(aggregatedResult, Type.GetType(typeName));

            return changeTypeResult;
        }

        private object EvaluateIfToken(Token ifTree, Token thenTree, Token elseTree)
        {
            var ifResult = ExecuteSubTreOnDataSourceForSingleResult(ifTree);
            // The condition's result must be a bool. Only the chosen branch is visited, so the
            // other branch gets no Context entry.
            if ((bool) ifResult)
            {
                thenTree.Accept(this);
                return Context[thenTree.TokenId];
            }
            else
            {
                elseTree.Accept(this);
                return Context[elseTree.TokenId];
            }
        }

        private IEnumerable<object> Distinct(AggregateToken token, IEnumerable<object> values)
        {
            // Uses default equality, so values 1, 1, 2 become 1, 2 when the token is marked
            // distinct.
            return token.Distinct ? values.Distinct() : values;
        }

        /// <summary>
        /// Returns the rows from the start of the group through CurrentRow inclusive, matched by
        /// reference. If CurrentRow is the third row, three rows are returned. If CurrentRow is not
        /// in the group, an empty list is returned.
        /// </summary>
        private List<IDictionary<string, object>> RowsUpToCurrentRow()
        {
            var currentRowIncluded = false;
            var rowsInGroup = new List<IDictionary<string, object>>();
            foreach (var row in RowsInGroup)
            {
                rowsInGroup.Add(row);
                if (row == CurrentRow)
                {
                    currentRowIncluded = true;
                    break;
                }
            }

            if (!currentRowIncluded)
            {
                rowsInGroup = new List<IDictionary<string, object>>();
            }

            return rowsInGroup;
        }
    }
}
