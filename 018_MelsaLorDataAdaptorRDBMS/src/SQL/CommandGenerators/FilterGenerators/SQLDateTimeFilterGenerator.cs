/*
 * Reuses the shared date-time filter generator for the SQL adaptor. Its only change from the base
 * class is the database prefix it reports.
 */
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators.FilterGenerators;

namespace MelsaLor.DataAdaptor.RDBMS.SQL.CommandGenerators.FilterGenerators
{
    public class SQLDateTimeFilterGenerator: DateTimeFilterGenerator
    {
        public SQLDateTimeFilterGenerator() { }

        protected override string DatabasePrefix
        {
            get
            {
                return "Sql";
            }
        }
    }
}
