/*
 * Emits a PostgreSQL round call for a database-function token by reading the SQL already generated
 * for its Input and DecimalPlaces subtrees from the visitor's NodeData, so both child nodes must
 * be visited before this token.
 */
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Components.ExpressionEvaluations.Functions;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators
{
    public class PostgreSQLRoundTokenCommandGenerator : RoundTokenCommandGenerator
    {
        public PostgreSQLRoundTokenCommandGenerator(ExpressionCommandGeneratorVisitor visitor) : base(visitor)
        {
        }

        public override string GenerateSelfCommand(Token token)
        {
            var dbFunctionToken = token as DatabaseFunctionToken;
            var inputSubTree = dbFunctionToken.SubTrees;
            // Both subtrees must be tokens; if the cast to Token gives null, reading TokenId
            // throws instead of producing partial SQL.
            var inputCommand = this.visitor.NodeData[(inputSubTree["Input"] as Token).TokenId];
            var decimalPlacesCommand = this.visitor.NodeData[(inputSubTree["DecimalPlaces"] as Token).TokenId];

            // For example, an Input of price and DecimalPlaces of 2 give the Round function name
            // followed by (price, 2).
            return string.Format("{0}({1}, {2})",
                                 this.DatabaseFunction.Round,
                                 inputCommand,
                                 decimalPlacesCommand);
        }
    }
}
