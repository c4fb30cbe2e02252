/*
 * CAST token that splits its bracketed text at the last As keyword into an expression and a data
 * type. InitSubTrees parses the expression into a tree under Function and keeps the data type
 * unparsed as a ValueToken under ValueKey.
 */
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;

namespace MelsaLor.Framework.Components.ExpressionEvaluations.Functions
{
    [TokenSign(FunctionExpressionKeyWord.Cast, 10, false, "", "", "", "", false,
        Description = "CAST (expression AS data_type)",
        Syntax = "CAST...AS")]
    public class CastToken : DatabaseFunctionToken
    {
        public CastToken() { }

        public CastToken(string token)
            : base(token)
        {
        }

        public override int MinOfParameter
        {
            get { return 2; }
        }

        public override int MaxOfParameter
        {
            get { return 2; }
        }

        public override void Accept(ExpressionVisitor visitor)
        {
            visitor.Visit(this);
        }

        protected override void InitSubTrees(List<UserDefinedFunction> supportedFunctions = null, bool supportUnknownFunction = false)
        {
            var expressions = GetParameters();

            #region SetTree

            //First Expression
            var firstExpression = expressions[0];
            var instance = new ExpressionParser(firstExpression, false);
            var functionParameter = instance.BuildTree();
            SubTrees.Add(ExpressionKeyWord.Function, functionParameter);

            //Second Expression
            var valueToken = new ValueToken(expressions[1]);
            SubTrees.Add(ExpressionKeyWord.ValueKey, valueToken);

            #endregion
        }

        /// <summary>
        /// Uses the first open bracket, the last close bracket and the last case-insensitive As, so
        /// brackets inside the expression do not move the split.
        /// </summary>
        protected override List<string> GetParameters()
        {
            var parameters = new List<string>();
            var openTokenIdx = TokenString.IndexOf(Database.DatabaseKeyWords.OpenRightBracket);
            var closeTokenIdx = TokenString.LastIndexOf(Database.DatabaseKeyWords.CloseRightBracket);
            var castAsIdx = TokenString.LastIndexOf(Database.DatabaseKeyWords.As, System.StringComparison.OrdinalIgnoreCase);
            // An As found before the open bracket or after the last close bracket yields an empty
            // list.
            if (castAsIdx < openTokenIdx || castAsIdx > closeTokenIdx)
            {
                return parameters;
            }

            // Example: with the open bracket at 4, As at 7 and the close bracket at 13, this is
            // Substring(5, 2), which takes characters 5 and 6.
            var expression = TokenString.Substring(openTokenIdx + 1, (castAsIdx - openTokenIdx) - 1).Trim();
            parameters.Add(expression);

            // Skips two characters from the As match; with the same indices this is Substring(9,
            // 4), which takes characters 9 to 12.
            var dataType = TokenString.Substring(castAsIdx + 2, (closeTokenIdx - castAsIdx) - 2).Trim();
            parameters.Add(dataType);
            return parameters;
        }
    }
}
