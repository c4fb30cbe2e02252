/*
 * Recurrence units; Default is an alias of Day, with value 0.
 */
namespace MelsaLor.Framework.Constants
{
    public enum RecurrenceOption
    {
        Default = Day,

        Day = 0,
        Week = 1,
        Month = 2,
        Year = 3
    }
}
