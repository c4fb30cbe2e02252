using MelsaLor.DataAdaptor.RDBMS.CommandGenerators;

namespace MelsaLor.DataAdaptor.RDBMS.MySQL.CommandGenerators
{
    /// <summary>
    /// The grouping generator the MySQL visitor names; the shared form, normalized for MySQL when the
    /// adaptor runs it.
    /// </summary>
    public class MySQLGroupingOperatorCommandGenerator : GroupingOperatorCommandGenerator
    {
        public MySQLGroupingOperatorCommandGenerator(QueryTreeCommandGeneratorVisitor visitor) : base(visitor)
        {
        }
    }
}
