/*
 * Binds the shared calendar-month date filter to the SQL adaptor, changing none of its behaviour.
 */
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators.FilterGenerators.DateTimeGenerators;

namespace MelsaLor.DataAdaptor.RDBMS.SQL.CommandGenerators.FilterGenerators.DateTimeGenerators
{
    public class SQLCalendarMonth: CalendarMonth
    {
        public SQLCalendarMonth() { }
    }
}
