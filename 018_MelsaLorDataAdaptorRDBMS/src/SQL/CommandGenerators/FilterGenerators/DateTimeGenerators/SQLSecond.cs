/*
 * Binds the shared second date filter to the SQL adaptor, changing none of its behaviour.
 */
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators.FilterGenerators.DateTimeGenerators;

namespace MelsaLor.DataAdaptor.RDBMS.SQL.CommandGenerators.FilterGenerators.DateTimeGenerators
{
    public class SQLSecond: Second
    {
        public SQLSecond() { }
    }
}
