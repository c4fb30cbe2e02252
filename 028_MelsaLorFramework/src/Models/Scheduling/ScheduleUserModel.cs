namespace MelsaLor.Framework.Models.Scheduling
{
    /// <summary>
    /// The schedules of a user (GetAllSchedulesByUserId).
    /// </summary>
    public class ScheduleUserModel
    {
    
        /// <summary>
        /// The user's schedules, one per schedule id.
        /// </summary>
        public System.Collections.Generic.List<ScheduleItem> Schedules { get; set; }
    }
}
