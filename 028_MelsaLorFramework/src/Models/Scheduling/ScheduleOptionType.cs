namespace MelsaLor.Framework.Models.Scheduling
{
    /// <summary>
    /// What a schedule option item holds; stored as its integer value.
    /// </summary>
    public enum ScheduleOptionType
    {
        /// <summary>
        /// A report column the schedule sends; Value is the column's name.
        /// </summary>
        Column = 0
    }
}
