/*
 * Binds the shared null filter generator to the SQL adaptor, changing none of its behaviour.
 */
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators.FilterGenerators;

namespace MelsaLor.DataAdaptor.RDBMS.SQL.CommandGenerators.FilterGenerators
{
    public class SQLNullFilterGenerator : NullFilterGenerator
    {
        public SQLNullFilterGenerator() { }
    }
}
