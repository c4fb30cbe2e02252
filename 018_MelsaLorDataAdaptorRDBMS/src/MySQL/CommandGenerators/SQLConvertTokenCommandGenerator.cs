/*
 * Plugs the SQL data-type support into the shared convert-token generator, passing the visitor
 * through unchanged.
 */
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators;
using MelsaLor.DataAdaptor.RDBMS.Constants;
using MelsaLor.DataAdaptor.RDBMS.SQL.Constants;

namespace MelsaLor.DataAdaptor.RDBMS.MySQL.CommandGenerators
{
    public class SQLConvertTokenCommandGenerator : ConvertTokenCommandGenerator
    {
        public SQLConvertTokenCommandGenerator(ExpressionCommandGeneratorVisitor visitor) : base(visitor) { }

        /// <summary>
        /// Each read builds a new SQLSupportDataType instance.
        /// </summary>
        public override DatabaseSupportDataType DatabaseSupportDataType
        {
            get { return new SQLSupportDataType(); }
        }
    }
}
