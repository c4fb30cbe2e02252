namespace MelsaLor.Framework.Models.Scheduling
{
    /// <summary>
    /// The schedules of a user (GetAllSchedulesByUserId).
    /// </summary>
    public class ScheduleUserModel
    {
    }
}
