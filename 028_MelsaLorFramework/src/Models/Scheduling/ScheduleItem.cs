using System;

namespace MelsaLor.Framework.Models.Scheduling
{
    /// <summary>
    /// A schedule as the schedule lists return it.
    /// </summary>
    public class ScheduleItem
    {
        public Guid? Id { get; set; }

        public Guid? UserId { get; set; }

        public Guid? Report_ID { get; set; }
    }
}
