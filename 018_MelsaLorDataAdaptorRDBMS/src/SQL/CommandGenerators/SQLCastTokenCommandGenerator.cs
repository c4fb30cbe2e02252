using MelsaLor.DataAdaptor.RDBMS.CommandGenerators;
using MelsaLor.DataAdaptor.RDBMS.Constants;
using MelsaLor.DataAdaptor.RDBMS.SQL.Constants;

namespace MelsaLor.DataAdaptor.RDBMS.SQL.CommandGenerators
{
    /// <summary>
    /// CAST to the SQL Server type mapped from the reporting type.
    /// </summary>
    public class SQLCastTokenCommandGenerator : CastTokenCommandGenerator
    {
        public SQLCastTokenCommandGenerator(ExpressionCommandGeneratorVisitor visitor) : base(visitor)
        {
        }

        public override DatabaseSupportDataType DatabaseSupportDataType => new SQLSupportDataType();
    }
}
