using MelsaLor.DataAdaptor.RDBMS.CommandGenerators;
using MelsaLor.DataAdaptor.RDBMS.Constants;
using MelsaLor.DataAdaptor.RDBMS.MySQL.Constants;

namespace MelsaLor.DataAdaptor.RDBMS.MySQL.CommandGenerators
{
    /// <summary>
    /// CAST to the MySQL type mapped from the reporting type.
    /// </summary>
    public class MySQLCastTokenCommandGenerator : CastTokenCommandGenerator
    {
        public MySQLCastTokenCommandGenerator(ExpressionCommandGeneratorVisitor visitor) : base(visitor)
        {
        }

        public override DatabaseSupportDataType DatabaseSupportDataType => new MySQLSupportDataType();
    }
}
