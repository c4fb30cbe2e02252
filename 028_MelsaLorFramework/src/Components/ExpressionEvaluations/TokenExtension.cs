using MelsaLor.Framework.Components.ExpressionEvaluations.Functions;
using MelsaLor.Framework.Components.ExpressionEvaluations.Operators;

namespace MelsaLor.Framework.Components.ExpressionEvaluations
{
    /// <summary>
    /// Typed views of a token: the token as the given kind, or null when it is not one.
    /// </summary>
    public static class TokenExtension
    {
        // A function's argument, as its SubTrees hold it.
        public static Token GetToken(this object subTree)
        {
            return subTree as Token;
        }

        public static FieldToken AsFieldToken(this Token token)
        {
            return token as FieldToken;
        }

        public static FunctionToken AsFunctionToken(this Token token)
        {
            return token as FunctionToken;
        }

        public static DatabaseFunctionToken AsDatabaseFunctionToken(this Token token)
        {
            return token as DatabaseFunctionToken;
        }

        public static BinaryToken AsBinaryToken(this Token token)
        {
            return token as BinaryToken;
        }

        public static OperatorToken AsOperatorToken(this Token token)
        {
            return token as OperatorToken;
        }

        public static AndOperatorToken AsAndToken(this Token token)
        {
            return token as AndOperatorToken;
        }

        public static OrOperatorToken AsOrToken(this Token token)
        {
            return token as OrOperatorToken;
        }

        // An operand of a filter logic, e.g. a filter field's alias: any value or field token.
        public static ValueToken AsOperandToken(this Token token)
        {
            return token as ValueToken;
        }

        /// <summary>
        /// A literal value: a value token that is not a function call.
        /// </summary>
        public static ValueToken AsConstantToken(this Token token)
        {
            return token is FunctionToken || token is FieldToken ? null : token as ValueToken;
        }
    }
}
