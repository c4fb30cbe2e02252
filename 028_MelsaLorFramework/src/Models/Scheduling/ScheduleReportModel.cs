namespace MelsaLor.Framework.Models.Scheduling
{
    /// <summary>
    /// The schedules of a report (GetAllSchedulesByReportId).
    /// </summary>
    public class ScheduleReportModel
    {
    }
}
