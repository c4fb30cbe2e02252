/*
 * Abstract layer between FunctionToken and the database function tokens; it declares nothing
 * beyond pass-through constructors.
 */
using MelsaLor.Framework.Components.ExpressionEvaluations.Functions;

namespace MelsaLor.Framework.Components.ExpressionEvaluations.Functions
{
    public abstract class DatabaseFunctionToken : FunctionToken
    {
        public DatabaseFunctionToken() { }

        public DatabaseFunctionToken(string token) :
            base(token)
        { }
    }
}
