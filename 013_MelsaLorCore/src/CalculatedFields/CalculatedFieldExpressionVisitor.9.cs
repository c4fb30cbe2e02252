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
        /// Evaluates a binary operator: both operands are visited first so their results sit in
        /// Context under their TokenIds, and the operator's own result is stored under its TokenId.
        /// </summary>
        private void PerformOperator(OperatorToken operatorToken, Func<object, object, object> evaluate)
        {
            ((BinaryToken)operatorToken).LeftToken.Accept(this);
            dynamic leftValue = Context[((BinaryToken)operatorToken).LeftToken.TokenId];
            ((BinaryToken)operatorToken).RighToken.Accept(this);
            dynamic righValue = Context[((BinaryToken)operatorToken).RighToken.TokenId];

            // A missing operand makes the whole result null, and evaluate is never called.
            if (leftValue == null || righValue == null)
            {
                Context[operatorToken.TokenId] = null;
                return;
            }

            // Short-circuit order matters: conversion stops at the first attempt that succeeds,
            // trying the left value first. If none succeeds, evaluate still runs on the
            // unconverted values.
            var converted = TryConvertValue(((BinaryToken)operatorToken).LeftToken, ((BinaryToken)operatorToken).RighToken, ref leftValue, righValue)
                || TryConvertValue(((BinaryToken)operatorToken).RighToken, ((BinaryToken)operatorToken).LeftToken, ref righValue, leftValue)
                || TryConvertOtherValue(((BinaryToken)operatorToken).LeftToken, ((BinaryToken)operatorToken).RighToken, leftValue, ref righValue)
                || TryConvertOtherValue(((BinaryToken)operatorToken).RighToken, ((BinaryToken)operatorToken).LeftToken, righValue, ref leftValue);

            Context[operatorToken.TokenId] = evaluate(leftValue, righValue);
        }
    }
}
