/*
 * Binds the shared equivalence filter generator to the SQL adaptor, changing none of its
 * behaviour.
 */
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators.FilterGenerators;

namespace MelsaLor.DataAdaptor.RDBMS.SQL.CommandGenerators.FilterGenerators
{
    public class SQLEquivalenceFilterGenerator : EquivalenceFilterGenerator
    {
        public SQLEquivalenceFilterGenerator() { }
    }
}
