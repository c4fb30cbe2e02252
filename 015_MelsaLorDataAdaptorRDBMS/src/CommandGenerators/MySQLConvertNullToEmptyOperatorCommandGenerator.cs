/*
 * Swaps in the MySQL select-field generator for the convert-null-to-empty operator; each read
 * builds a new generator that shares this generator's visitor.
 */
using System.ComponentModel.Composition;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators
{
    public class MySQLConvertNullToEmptyOperatorCommandGenerator : ConvertNullToEmptyOperatorCommandGenerator
    {
        public MySQLConvertNullToEmptyOperatorCommandGenerator(QueryTreeCommandGeneratorVisitor visitor)
            : base(visitor)
        {
        }

        public override SelectFieldCommandGenerator SelectFieldCommandGenerator
        {
            get { return new MySQLSelectFieldCommandGenerator(visitor); }
        }
    }
}
