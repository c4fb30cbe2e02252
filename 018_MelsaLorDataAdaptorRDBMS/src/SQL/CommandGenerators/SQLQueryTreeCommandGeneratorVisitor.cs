using MelsaLor.DataAdaptor.RDBMS.CommandGenerators;

namespace MelsaLor.DataAdaptor.RDBMS.SQL.CommandGenerators
{
    /// <summary>
    /// The shared generators write T-SQL; SQL Server has its own sorting and null-to-empty
    /// generators.
    /// </summary>
    public class SQLQueryTreeCommandGeneratorVisitor : QueryTreeCommandGeneratorVisitor
    {
        public override SortingOperatorCommandGenerator SortingOperatorCommandGenerator => new SQLSortingOperatorCommandGenerator(this);

        public override ConvertNullToEmptyOperatorCommandGenerator ConvertNullToEmptyOperatorCommandGenerator => new SQLConvertNullToEmptyOperatorCommandGenerator(this);
    }
}
