using MelsaLor.DataAdaptor.RDBMS.CommandGenerators;

namespace MelsaLor.DataAdaptor.RDBMS.MySQL.CommandGenerators
{
    /// <summary>
    /// The join generator the MySQL visitor names; the shared form, normalized for MySQL when the
    /// adaptor runs it.
    /// </summary>
    public class MySQLJoinOperatorCommandGenerator : JoinOperatorCommandGenerator
    {
        public MySQLJoinOperatorCommandGenerator(QueryTreeCommandGeneratorVisitor visitor) : base(visitor)
        {
        }
    }
}
