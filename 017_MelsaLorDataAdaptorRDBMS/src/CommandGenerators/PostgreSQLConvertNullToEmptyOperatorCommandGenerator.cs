/*
 * Swaps in the PostgreSQL select-field generator for the convert-null-to-empty operator, building
 * a fresh instance bound to the same visitor on every property read.
 */
namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators
{
    public class PostgreSQLConvertNullToEmptyOperatorCommandGenerator : ConvertNullToEmptyOperatorCommandGenerator
    {
        public PostgreSQLConvertNullToEmptyOperatorCommandGenerator(QueryTreeCommandGeneratorVisitor visitor) : base(visitor)
        {
        }

        public override SelectFieldCommandGenerator SelectFieldCommandGenerator { get => new PostgreSQLSelectFieldCommandGenerator(this.visitor); }
    }
}
