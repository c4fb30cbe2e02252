/*
 * Base for operators written as a symbol between two operands. OperatorTokenCommandGenerator
 * supplies the operand texts, and this class joins them as "(left expression right)"; the
 * parentheses keep grouping intact when results are nested.
 */
using MelsaLor.Framework.Models;
using Token = MelsaLor.Framework.Components.ExpressionEvaluations.Token;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Components.ExpressionEvaluations.Operators;
using MelsaLor.DataAdaptor.RDBMS.Constants;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators
{
    public class SymbolOperatorTokenCommandGenerator : OperatorTokenCommandGenerator
    {
        public SymbolOperatorTokenCommandGenerator(ExpressionCommandGeneratorVisitor visitor) : base(visitor)
        {

        }

        /// <summary>
        /// Returns a fresh DatabaseFunction on every read; subclasses can override it.
        /// </summary>
        public virtual DatabaseFunction DatabaseFunction
        {
            get
            {
                return new DatabaseFunction();
            }
        }

        public override string GenerateCommand(Token token, string leftCommand, string rightCommand)
        {
            return string.Format("({0} {1} {2})", leftCommand, token.Expression, rightCommand);
        }
    }
}
