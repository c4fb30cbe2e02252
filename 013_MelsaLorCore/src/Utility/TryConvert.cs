using System;

namespace MelsaLor.Core
{
    /// <summary>
    /// Conversions of row values that give null instead of throwing.
    /// </summary>
    internal static class TryConvert
    {
        /// <summary>The value as a date, or null when it is empty or not a date.</summary>
        public static DateTime? ToDateTimeNullable(object value)
        {
            if (value == null || value == DBNull.Value)
                return null;
            if (value is DateTime date)
                return date;
            DateTime parsed;
            return DateTime.TryParse(Convert.ToString(value), out parsed) ? parsed : null;
        }
    }
}
