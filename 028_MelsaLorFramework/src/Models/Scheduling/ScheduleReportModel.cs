namespace MelsaLor.Framework.Models.Scheduling
{
    /// <summary>
    /// The schedules of a report (GetAllSchedulesByReportId).
    /// </summary>
    public class ScheduleReportModel
    {
    
        /// <summary>
        /// The report's schedules, one per schedule id.
        /// </summary>
        public System.Collections.Generic.List<ScheduleItem> Schedules { get; set; }
    }
}
