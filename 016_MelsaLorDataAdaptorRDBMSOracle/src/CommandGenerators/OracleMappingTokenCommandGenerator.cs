/*
 * Reuses the base mapping token generator and only reports ORACLE as its server type identifier.
 */
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Utility;

namespace MelsaLor.DataAdaptor.RDBMS.Oracle.CommandGenerators
{
    public class OracleMappingTokenCommandGenerator : MappingTokenCommandGenerator
    {
        public OracleMappingTokenCommandGenerator(ExpressionCommandGeneratorVisitor visitor) : base(visitor) { }

        public override string ServerTypeId
        {
            get { return "ORACLE"; }
        }
    }
}
