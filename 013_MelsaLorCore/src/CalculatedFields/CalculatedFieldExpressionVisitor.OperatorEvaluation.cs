/*
 * Evaluates a binary operator node in a calculated-field expression tree. PerformOperator visits
 * both operand tokens, reads their results from the shared Context by TokenId and stores its own
 * result there under the operator's TokenId. Before calling the supplied evaluate delegate, it may
 * convert one operand so the two types match. A literal string may become a date, bool or decimal,
 * or two numbers of different types may be aligned.
 */
using System;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Components.ExpressionEvaluations.Operators;
using MelsaLor.Framework.Components.ExpressionEvaluations.Functions;
using MelsaLor.Framework.Constants;

namespace MelsaLor.Core.CalculatedFields
{
    public partial class CalculatedFieldExpressionVisitor : ExpressionVisitor
    {
        /// <summary>
        /// Callers supply the actual operation as evaluate, so every binary operator shares the
        /// same visiting, null handling and conversion steps.
        /// </summary>
        private void PerformOperator(OperatorToken operatorToken, Func<object, object, object> evaluate)
        {
            // Each Accept must run before its Context read, because visiting a token is what
            // stores its value under its TokenId.
            operatorToken.LeftToken.Accept(this);
            dynamic leftValue = Context[operatorToken.LeftToken.TokenId];
            operatorToken.RighToken.Accept(this);
            dynamic righValue = Context[operatorToken.RighToken.TokenId];

            // If either operand is null, the whole operation yields null and evaluate is never
            // called.
            if (leftValue == null || righValue == null)
            {
                Context[operatorToken.TokenId] = null;
                return;
            }

            // The || chain stops at the first conversion that succeeds, so at most one operand
            // changes. For example, literal "5" against int 3 becomes 5m, and no second step
            // aligns it with the int.
            var converted = TryConvertValue(operatorToken.LeftToken, operatorToken.RighToken, ref leftValue, righValue)
                || TryConvertValue(operatorToken.RighToken, operatorToken.LeftToken, ref righValue, leftValue)
                || TryConvertOtherValue(operatorToken.LeftToken, operatorToken.RighToken, leftValue, ref righValue)
                || TryConvertOtherValue(operatorToken.RighToken, operatorToken.LeftToken, righValue, ref leftValue);

            Context[operatorToken.TokenId] = evaluate(leftValue, righValue);
        }
    
        /// <summary>
        /// A literal text operand facing a date, number or boolean is read as that type. Returns
        /// true when the value was converted.
        /// </summary>
        private static bool TryConvertValue(Token token, Token otherToken, ref dynamic value, dynamic otherValue)
        {
            var text = value as string;
            if (text == null || !(token is ValueToken) || otherValue is string)
            {
                return false;
            }

            // Date is tried before bool and then number, and a failed parse stops at the first
            // type that matches otherValue.
            if (otherValue is DateTime)
            {
                DateTime date;
                if (!DateTime.TryParse(text, out date)) return false;
                value = date;
                return true;
            }

            if (otherValue is bool)
            {
                bool boolValue;
                if (!bool.TryParse(text, out boolValue)) return false;
                value = boolValue;
                return true;
            }

            decimal number = 0;
            // NumberStyles.Any with the invariant culture lets "1,000.5" parse as 1000.5m.
            if (IsNumber(otherValue) && decimal.TryParse(text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out number))
            {
                value = number;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Numbers of types that do not mix (decimal and double) are brought to the type of the
        /// first value. Returns true when the other value was converted.
        /// </summary>
        private static bool TryConvertOtherValue(Token token, Token otherToken, dynamic value, ref dynamic otherValue)
        {
            // Only the seven types listed in IsNumber count as numbers, and operands of equal type
            // are left alone.
            if (!IsNumber(value) || !IsNumber(otherValue) || value.GetType() == otherValue.GetType())
            {
                return false;
            }

            if (value is decimal || value is double)
            {
                // For int 3 against decimal 2.5, the int side becomes 3m, because only a decimal
                // or double value sets the target type.
                otherValue = Convert.ChangeType(otherValue, value.GetType());
                return true;
            }

            return false;
        }

        private static bool IsNumber(object value)
        {
            return value is decimal || value is double || value is float || value is int || value is long || value is short || value is byte;
        }
    }
}
