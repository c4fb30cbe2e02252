/*
 * Oracle date-time filter generator that only supplies the "ORCL_" database prefix and otherwise
 * inherits the base generator's behavior.
 */
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators.FilterGenerators;

namespace MelsaLor.DataAdaptor.RDBMS.Oracle.CommandGenerators.FilterGenerators
{
    public class OracleDateTimeFilterGenerator : DateTimeFilterGenerator
    {
        protected override string DatabasePrefix => "ORCL_";
    }
}
