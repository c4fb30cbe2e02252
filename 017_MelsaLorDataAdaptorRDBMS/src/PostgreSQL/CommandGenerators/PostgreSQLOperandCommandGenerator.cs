using MelsaLor.DataAdaptor.RDBMS.CommandGenerators;

namespace MelsaLor.DataAdaptor.RDBMS.PostgreSQL.CommandGenerators
{
    /// <summary>
    /// Selects an operand's fields with PostgreSQL casts and interval arithmetic for the data
    /// time-zone offset.
    /// </summary>
    public class PostgreSQLOperandCommandGenerator : OperandCommandGenerator
    {
        public PostgreSQLOperandCommandGenerator(QueryTreeCommandGeneratorVisitor visitor) : base(visitor)
        {
        }

        public override DateAddTokenCommandGenerator DateAddTokenCommandGenerator => new PostgreSQLDateAddTokenCommandGenerator(ExpressionCommandGeneratorVisitor.Instance);

        public override CastTokenCommandGenerator CastTokenCommandGenerator => new PostgreSQLCastTokenCommandGenerator(ExpressionCommandGeneratorVisitor.Instance);
    }
}
