/*
 * Oracle calendar-year date filter generator; it adds no members and inherits the base behavior.
 */
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators.FilterGenerators.DateTimeGenerators;

namespace MelsaLor.DataAdaptor.RDBMS.Oracle.CommandGenerators.FilterGenerators.DateTimeGenerators
{
    public class OracleCalendarYear : CalendarYear
    {
    }
}
