/*
 * CONVERT token taking two or three arguments in the order data type, expression, optional style.
 * InitSubTrees parses only the middle argument into a tree, stored under ValueKey. The data type
 * and style stay raw ValueTokens under the Function and StyleKey keys.
 */
using System.Collections.Generic;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;

namespace MelsaLor.Framework.Components.ExpressionEvaluations.Functions
{
    [TokenSign(FunctionExpressionKeyWord.Convert, 10, false, "", "", "", "", false,
        Description = "CONVERT (data_type [( length)], expression[, style])",
        Syntax = "CONVERT")]
    public class ConvertToken : DatabaseFunctionToken
    {
        public ConvertToken() { }

        public ConvertToken(string token)
            : base(token)
        {
        }

        public override int MinOfParameter
        {
            get { return 2; }
        }

        public override int MaxOfParameter
        {
            get { return 3; }
        }

        public override void Accept(ExpressionVisitor visitor)
        {
            visitor.Visit(this);
        }

        protected override void InitSubTrees(List<UserDefinedFunction> supportedFunctions = null, bool supportUnknownFunction = false)
        {
            var expressions = GetParameters();

            #region SetTree

            //Data Type
            var dataTypeToken = new ValueToken(expressions[0]);
            // Here Function holds the data type, whereas CastToken stores its parsed expression
            // under Function, so what that key holds depends on the token type.
            SubTrees.Add(ExpressionKeyWord.Function, dataTypeToken);

            //Expression
            var secondExpression = expressions[1];
            var instance = new ExpressionParser(secondExpression, false);
            var valueParameter = instance.BuildTree();
            SubTrees.Add(ExpressionKeyWord.ValueKey, valueParameter);

            //Style
            if (expressions.Count > 2)
            {
                // StyleKey is added only when a third argument exists.
                var styleToken = new ValueToken(expressions[2]);
                SubTrees.Add(ExpressionKeyWord.StyleKey, styleToken);
            }

            #endregion
        }
    }
}
