using System;

namespace MelsaLor.Framework.Models.Common
{
    /// <summary>
    /// A span of time from FromDate to ToDate.
    /// </summary>
    public class DateTimePeriod
    {
        public DateTime FromDate { get; set; }

        public DateTime ToDate { get; set; }
    }
}
