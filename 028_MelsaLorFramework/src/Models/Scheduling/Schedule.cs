using System;

namespace MelsaLor.Framework.Models.Scheduling
{
    /// <summary>
    /// A user's schedule of a report or report part (the Schedule table); its options are
    /// ScheduleOptionItem rows.
    /// </summary>
    public class Schedule
    {
        public Guid Id { get; set; }

        public Guid? UserId { get; set; }

        public Guid? Report_ID { get; set; }

        public Guid? ReportPart_ID { get; set; }
    }
}
