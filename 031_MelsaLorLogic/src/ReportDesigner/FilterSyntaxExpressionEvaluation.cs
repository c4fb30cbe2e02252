/*
 * Checks a filter-logic expression made of numbered filter references joined by AND, OR and
 * parentheses, using the token list produced by the base ExpressionParser. Validate walks the
 * tokens once and collects problems in a ModelErrors: unknown or non-numeric filter numbers and
 * unbalanced parentheses. It then adds any errors from the base validation and any filter fields
 * with no usable operator, and throws them together as one TelteraModelException.
 * GetPositionOfUnDefinedOperatorFilter supplies the positions for the operator check. When built
 * from a bare string, filterSyntax stays null, so only the token-level checks run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Components.ExpressionEvaluations.Operators;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Resource;

namespace MelsaLor.Logic.ReportDesigner
{
    /// <summary>
    /// Represents the <see cref="FilterSyntaxExpressionEvaluation" /> class
    /// </summary>
    public class FilterSyntaxExpressionEvaluation : ExpressionParser
    {
        /// <summary>
        /// Null when the string constructor is used; every method checks for null before reading
        /// it.
        /// </summary>
        private FilterSyntax filterSyntax;

        public FilterSyntaxExpressionEvaluation(string expression) : base(expression, true, null)
        {
            
        }

        public FilterSyntaxExpressionEvaluation(FilterSyntax filterSyntax) : base(filterSyntax.Syntax, false, null)
        {
            this.filterSyntax = filterSyntax;
        }

        /// <summary>
        /// Lists the token types this evaluation accepts: filter numbers, AND, OR and parentheses.
        /// A new list is built on every read.
        /// </summary>
        protected override List<Type> AllowToken
        {
            get 
            {
                return new List<Type>()
                {
                    typeof (AndOperatorToken),
                    typeof (ValueToken),
                    typeof (OrOperatorToken),
                    typeof (CloseToken),
                    typeof (OpenToken)
                };
            }
        }
        
        public override void Validate()
        {
            var beginCount = 0;
            var endCount = 0;
            var modelErrors = new ModelErrors();

            var filterFieldParams = new List<ReportFilterField>();

            foreach (var nextToken in Tokens)
            {
                int filterPosition;
                // A token whose Expression parses as an integer is treated as a filter position.
                // If positions repeat, FirstOrDefault picks the first field with that position.
                if (int.TryParse(nextToken.Expression, out filterPosition))
                {
                    var foundFilterField = filterSyntax != null && filterSyntax.FilterFields != null
                        ? filterSyntax.FilterFields.FirstOrDefault(filterField => filterField.Position == filterPosition)
                        : null;

                    if (foundFilterField != null && foundFilterField.IsParameter)
                    {
                        filterFieldParams.Add(foundFilterField);
                    }
                }

                if (nextToken is ValueToken)
                {
                    int filterPos = 0;
                    // Reads TokenString rather than Expression. A token such as "abc" adds
                    // ExpressionInvalid, and an integer missing from AvailableFilter adds
                    // FilterNotExist. Each occurrence adds its own error.
                    if (!int.TryParse(nextToken.TokenString, out filterPos))
                        modelErrors.AddError(string.Empty, Messages.ExpressionInvalid, (int)ReportDesignerErrorType.FilterSyntax);
                    else if (filterSyntax != null && !filterSyntax.AvailableFilter.Contains(Convert.ToInt32(nextToken.TokenString)))
                        modelErrors.AddError(string.Empty, Messages.FilterNotExist, (int)ReportDesignerErrorType.FilterSyntax);
                }

                // Only the totals are compared afterwards, so the order of the parentheses is not
                // checked by these counters.
                if (nextToken is OpenToken) ++beginCount;
                else if (nextToken is CloseToken) ++endCount;
            }

            if (filterFieldParams != null)
            {
                // Counts every occurrence, not distinct fields. For example, "1 AND 1" with field
                // 1 as a parameter counts 2. Going over 15 throws at once, so errors collected so
                // far are not reported.
                if (filterFieldParams.Count > 15)
                {
                    throw new InvalidParamFilterException("Currently Syntax can support up to 15 paramaters" , null, filterFieldParams);
                }
            }

            if (beginCount > endCount)
                modelErrors.AddError(string.Empty, Messages.MissingCloseExpression, (int)ReportDesignerErrorType.FilterSyntax);
            else if (endCount > beginCount)
                modelErrors.AddError(string.Empty, Messages.MissingOpenExpression, (int)ReportDesignerErrorType.FilterSyntax);

            // Folds the base parser's ExpressionInvalidException into the same error list, so the
            // user sees all problems in one exception.
            try
            {
                base.Validate();
            }
            catch (ExpressionInvalidException ex)
            {
                modelErrors.AddError(string.Empty, ex.Message, (int)ReportDesignerErrorType.FilterSyntax);
            }

            // Runs even after earlier errors, so operator problems are reported alongside syntax
            // problems.
            ValidateUseOperatorWithTreeDots(modelErrors);

            if (modelErrors.HasError())
            {
                throw new TelteraModelException(modelErrors);
            }
        }

        /// <summary>
        /// Adds an error for every filter field used in the syntax whose operator
        /// is not defined or is one of the "any value" operators.
        /// </summary>
        /// <param name="modelErrors"></param>
        private void ValidateUseOperatorWithTreeDots(ModelErrors modelErrors)
        {
            // Returns early when there are no filter fields or no referenced position lacks an
            // operator. In both cases no error can be produced.
            var filterFields = filterSyntax != null ? filterSyntax.FilterFields : null;
            var unDefinedOperatorPositions = GetPositionOfUnDefinedOperatorFilter();
            var containFilterFields = filterFields != null && filterFields.Any();
            var containPositionUnDefined = unDefinedOperatorPositions != null && unDefinedOperatorPositions.Any();

            if (!containFilterFields || !containPositionUnDefined)
            {
                return;
            }

            foreach(var filterField in filterFields)
            {
                var operatorId = filterField.OperatorId;                
                // A field is checked only when OperatorId is null or is one of the
                // TreeDotsOperators. Any other operator is skipped.
                var isTreeDotsOperator = operatorId.HasValue && FilterFieldOperator.TreeDotsOperators.Contains(operatorId.Value);
                if (operatorId.HasValue && !isTreeDotsOperator)
                {
                    continue;
                }

                // Fields with a bad operator that the syntax never references produce no error.
                var containInSyntax = unDefinedOperatorPositions.Contains(filterField.Position);
                if (!containInSyntax)
                {
                    continue;
                }

                // Names the field as "position: alias", for example "3: Amount" for field 3 with
                // alias Amount.
                var errMessage = string.Format(Messages.InvalidOperatorInFilterLogic, string.Format("{0}: {1}", filterField.Position, filterField.Alias));
                modelErrors.AddError(string.Empty, errMessage, (int)ReportDesignerErrorType.FilterSyntax);
            }
        }

        /// <summary>
        /// Returns the positions referenced in the syntax whose field has no operator or a
        /// TreeDotsOperators operator. For example, tokens "1 AND 2 OR 1", where field 1 has a null
        /// OperatorId and field 2 a normal operator, give [1]. Numbers with no matching field are
        /// ignored.
        /// </summary>
        public List<int> GetPositionOfUnDefinedOperatorFilter()
        {
            var undefinedPosition = new List<int>();

            foreach (var token in Tokens)
            {
                int filterPosition;
                var convertOk = int.TryParse(token.Expression, out filterPosition);
                
                if (!convertOk)
                {
                    continue;
                }

                var foundFilterField = filterSyntax != null && filterSyntax.FilterFields != null
                    ? filterSyntax.FilterFields.FirstOrDefault(filterField => filterField.Position == filterPosition)
                    : null;

                if (foundFilterField == null)
                {
                    continue;
                }

                var operatorId = foundFilterField.OperatorId;                
                if (!operatorId.HasValue || FilterFieldOperator.TreeDotsOperators.Contains(operatorId.Value))
                {
                    undefinedPosition.Add(foundFilterField.Position);
                }
            }
            
            // Distinct removes repeated references and keeps the order in which positions first
            // appeared.
            return undefinedPosition.Distinct().ToList();
        }
    }
}
