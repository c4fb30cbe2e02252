/*
 * Binds the shared boolean filter generator to the SQL adaptor, changing none of its behaviour.
 */
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators.FilterGenerators;

namespace MelsaLor.DataAdaptor.RDBMS.SQL.CommandGenerators.FilterGenerators
{
    public class SQLBooleanFilterGenerator : BooleanFilterGenerator
    {
        public SQLBooleanFilterGenerator() { }
    }
}
