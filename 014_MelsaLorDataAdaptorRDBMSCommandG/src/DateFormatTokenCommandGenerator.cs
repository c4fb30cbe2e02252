/*
 * Rewrites a date-format token as a datepart expression, renders that new token through the shared
 * visitor, and returns the text the visitor stored for it.
 */
using MelsaLor.DataAdaptor.RDBMS.Constants;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Components.ExpressionEvaluations.Functions;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators
{
    public class DateFormatTokenCommandGenerator : DatabaseFunctionTokenCommandGenerator
    {
        public DateFormatTokenCommandGenerator(ExpressionCommandGeneratorVisitor visitor) : base(visitor)
        {
        }

        public override string GenerateSelfCommand(Token token)
        {
            var functionName = "datepart";
            var dateFormatFunction = (DateFormatToken)token;
            var parameters = string.Empty;
            // When the date sub-tree is itself a database function, the raw TokenString of its
            // date part and date tokens become extra parameters starting with a comma. Otherwise
            // the parameters stay empty.
            var datePartFunction = dateFormatFunction.SubTrees[DatabaseConstants.DateKey] as DatabaseFunctionToken;
            if (datePartFunction != null)
            {
                parameters = string.Format(",{0},{1}", GetParameter(datePartFunction, DatabaseConstants.DatePartKey), GetParameter(datePartFunction, DatabaseConstants.DateKey));
            }
            
            var datePartToken = dateFormatFunction.ToDatePartExpression(functionName, DatabaseFunction.DatePart, parameters);
            // The new token must be visited before the lookup, since only Accept stores its text
            // under its TokenId.
            datePartToken.Accept(visitor);
            return visitor.NodeData[datePartToken.TokenId];
        }

        private string GetParameter(DatabaseFunctionToken read, string key)
        {
            // Returns the source text rather than generated NodeData; a missing key yields null,
            // and reading TokenString then throws.
            return ((Token)read.SubTrees[key]).TokenString;
        }
    }
}
