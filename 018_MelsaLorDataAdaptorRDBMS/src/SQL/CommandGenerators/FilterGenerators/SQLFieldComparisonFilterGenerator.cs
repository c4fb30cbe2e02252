/*
 * Binds the shared field-comparison filter generator to the SQL adaptor, changing none of its
 * behaviour.
 */
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators.FilterGenerators;

namespace MelsaLor.DataAdaptor.RDBMS.SQL.CommandGenerators.FilterGenerators
{
    public class SQLFieldComparisonFilterGenerator : FieldComparisonFilterGenerator
    {
        public SQLFieldComparisonFilterGenerator() { }
    }
}
