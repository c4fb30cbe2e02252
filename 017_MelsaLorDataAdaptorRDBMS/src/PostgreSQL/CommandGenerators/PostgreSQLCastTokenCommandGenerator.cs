using MelsaLor.DataAdaptor.RDBMS.CommandGenerators;
using MelsaLor.DataAdaptor.RDBMS.Constants;
using MelsaLor.DataAdaptor.RDBMS.PostgreSQL.Constants;

namespace MelsaLor.DataAdaptor.RDBMS.PostgreSQL.CommandGenerators
{
    /// <summary>
    /// CAST to the PostgreSQL type mapped from the reporting type (timestamp, not DATETIME).
    /// </summary>
    public class PostgreSQLCastTokenCommandGenerator : CastTokenCommandGenerator
    {
        public PostgreSQLCastTokenCommandGenerator(ExpressionCommandGeneratorVisitor visitor) : base(visitor)
        {
        }

        public override DatabaseSupportDataType DatabaseSupportDataType => new PostgreSQLSupportDataType();
    }
}
