namespace MelsaLor.Framework.Models.Scheduling
{
    /// <summary>
    /// The filter of a schedule list (GetSchedulesByIdsAndUserIdAsync).
    /// </summary>
    public class SchedulingFilteringParams
    {
    }
}
