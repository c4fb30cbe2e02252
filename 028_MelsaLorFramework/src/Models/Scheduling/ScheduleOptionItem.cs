using System;

namespace MelsaLor.Framework.Models.Scheduling
{
    /// <summary>
    /// One option of a schedule (the ScheduleOptionItem table); children are saved as rows of
    /// the same schedule.
    /// </summary>
    public class ScheduleOptionItem
    {
        public Guid Id { get; set; }

        public Guid Schedule_ID { get; set; }

        public ScheduleOptionType Type { get; set; }

        public string Value { get; set; }

        public ScheduleOptionItem[] Children { get; set; }
    }
}
