/*
 * Promotes the left operand of a calculated-field expression to decimal when the right operand is
 * a decimal, replacing it in place and reporting whether it was converted.
 */
using System;
using MelsaLor.Framework.Models;
using System.ComponentModel.Composition;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Logging;
using Token = MelsaLor.Framework.Components.ExpressionEvaluations.Token;

namespace MelsaLor.Core.CalculatedFields
{
    /// <summary>
    ///  CalculatedFieldExpressionVisitor
    ///  - Use very specialized for all calculated field code
    /// </summary>
    public partial class CalculatedFieldExpressionVisitor : ExpressionVisitor
    {
        #region ConvertDecimalDataType
        private bool ConvertDecimalDataType(Token leftToken, Token righToken, ref object leftValue, object rightValue)
        {
            var decimalType = typeof(decimal);
            if ((dynamic)leftValue != null && leftToken.GetType().Name != decimalType.Name
                && (dynamic)rightValue != null && ((dynamic)rightValue).GetType().Name == decimalType.Name)
            {
                // Convert.ChangeType throws if leftValue cannot become a decimal; for example, an
                // int 5 paired with 2.5m becomes 5m.
                leftValue = Convert.ChangeType(leftValue, ((dynamic)rightValue).GetType());
                return true;
            }
            // A null on either side, or a right value that is not a decimal, leaves leftValue
            // unchanged.
            return false;
        }
        #endregion
    }
}
