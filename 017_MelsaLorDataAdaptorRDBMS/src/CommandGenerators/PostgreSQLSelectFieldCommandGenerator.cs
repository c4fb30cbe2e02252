/*
 * Supplies the PostgreSQL namespace for convert-null-to-empty by filling
 * ConvertNullToEmptyNamespace with two empty strings and this assembly's simple name.
 */
namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators
{
    public class PostgreSQLSelectFieldCommandGenerator : SelectFieldCommandGenerator
    {
        public PostgreSQLSelectFieldCommandGenerator(QueryTreeCommandGeneratorVisitor visitor) : base(visitor)
        {
        }

        protected override string SpecificNamespaceForConvertNullToEmpty => string.Format(ConvertNullToEmptyNamespace, "", "", this.GetType().Assembly.GetName().Name);
    }
}
