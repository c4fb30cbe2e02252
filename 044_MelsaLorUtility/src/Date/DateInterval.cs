namespace MelsaLor.Utility.Date
{
    /// <summary>
    /// The part of a date that DateAndTime adds, subtracts or reads.
    /// </summary>
    public enum DateInterval
    {
        Year,
        Quarter,
        Month,
        DayOfYear,
        Day,
        WeekOfYear,
        Weekday,
        Hour,
        Minute,
        Second,
        Millisecond
    }
}
