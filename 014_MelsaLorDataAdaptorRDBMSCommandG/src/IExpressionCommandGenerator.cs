/*
 * Contract for turning a single expression token into command text.
 */
using MelsaLor.Framework.Components.ExpressionEvaluations;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators
{
    public interface IExpressionCommandGenerator
    {
        string GenerateCommand(Token token);
    }
}
