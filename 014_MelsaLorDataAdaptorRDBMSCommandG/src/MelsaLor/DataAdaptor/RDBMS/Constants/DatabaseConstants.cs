using System;
using System.Collections.Generic;

namespace MelsaLor.DataAdaptor.RDBMS.Constants
{
    /// <summary>
    /// Database Constant
    /// </summary>
    public class DatabaseConstants
    {
        /// <summary>
        /// Gets Date parts
        /// </summary>
        public virtual Dictionary<string, string> DateParts => new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "Year", "yyyy" },
            { "Quarter", "qq" },
            { "Month", "mm" },
            { "DayOfYear", "dy" },
            { "Day", "dd" },
            { "Week", "ISOwk" },
            { "Weekday", "dw" },
            { "Hour", "hh" },
            { "Minute", "mi" },
            { "Second", "ss" },
            { "Millisecond", "ms" },
            { "Microsecond", "mcs" }
        };

        /// <summary>
        /// Gets Date function
        /// </summary>
        public virtual Dictionary<string, string> DateFunctions => new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "Day", "Day({0})" }
        };

        /// <summary>
        /// Gets ToChar function
        /// </summary>
        public virtual Dictionary<string, string> ToCharFunctions => new Dictionary<string, string>();
    }
}
