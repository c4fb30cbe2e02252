/*
 * Reuses the shared CalendarWeek filter unchanged under a MySQL-specific type name.
 */
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators.FilterGenerators.DateTimeGenerators;

namespace MelsaLor.DataAdaptor.RDBMS.MySQL.CommandGenerators.FilterGenerators.DateTimeGenerators
{
    public class MySQLCalendarWeek : CalendarWeek
    {
    }
}
