/*
 * PostgreSQL variant of the calendar-month filter generator; it adds nothing and inherits
 * everything from CalendarMonth.
 */
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators.FilterGenerators.DateTimeGenerators;

namespace MelsaLor.DataAdaptor.RDBMS.PostgreSQL.CommandGenerators.FilterGenerators.DateTimeGenerators
{
    public class PostgreSQLCalendarMonth : CalendarMonth
    {
        public PostgreSQLCalendarMonth()
        {
        }
    }
}
