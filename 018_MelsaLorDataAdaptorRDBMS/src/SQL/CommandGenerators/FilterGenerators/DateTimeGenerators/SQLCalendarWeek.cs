/*
 * Binds the shared calendar-week date filter to the SQL adaptor, changing none of its behaviour.
 */
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators.FilterGenerators.DateTimeGenerators;

namespace MelsaLor.DataAdaptor.RDBMS.SQL.CommandGenerators.FilterGenerators.DateTimeGenerators
{
    public class SQLCalendarWeek: CalendarWeek
    {
        public SQLCalendarWeek() { }
    }
}
