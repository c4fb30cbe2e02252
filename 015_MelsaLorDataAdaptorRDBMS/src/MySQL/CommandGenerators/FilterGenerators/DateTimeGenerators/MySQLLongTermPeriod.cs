/*
 * Reuses the shared LongTermPeriod filter unchanged, adding nothing, under a MySQL-specific type.
 */
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators.FilterGenerators.DateTimeGenerators;

namespace MelsaLor.DataAdaptor.RDBMS.MySQL.CommandGenerators.FilterGenerators.DateTimeGenerators
{
    public class MySQLLongTermPeriod : LongTermPeriod
    {
    }
}
