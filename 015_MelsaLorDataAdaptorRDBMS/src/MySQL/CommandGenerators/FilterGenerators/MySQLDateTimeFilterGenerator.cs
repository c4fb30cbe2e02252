/*
 * Inherits all date-time filter generation, overriding only DatabasePrefix so the shared base sees
 * "MySQL".
 */
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators.FilterGenerators;

namespace MelsaLor.DataAdaptor.RDBMS.MySQL.CommandGenerators.FilterGenerators
{
    public class MySQLDateTimeFilterGenerator : DateTimeFilterGenerator
    {
        protected override string DatabasePrefix
        {
            get { return "MySQL"; }
        }
    }
}
