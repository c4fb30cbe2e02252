using System;

namespace MelsaLor.Framework.Models.Scheduling
{
    /// <summary>
    /// A column that a report no longer has: the schedules of the report (of UserId, or of all
    /// users) drop their column options that name it.
    /// </summary>
    public class ScheduleColumn
    {
        public Guid Report_ID { get; set; }

        public Guid? UserId { get; set; }

        public string ColumnName { get; set; }
    }
}
