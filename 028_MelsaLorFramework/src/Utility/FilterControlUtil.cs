using System;
using System.Globalization;

namespace MelsaLor.Framework.Utility
{
    /// <summary>
    /// Keys that bind a dashboard part to a filter control of a report part: the part id alone, or
    /// the part id and the filter's key value; several keys are joined by Seperator.
    /// </summary>
    public static class FilterControlUtil
    {
        public const string Seperator = ";";
        internal const char KeyValueSeparator = '_';

        public static string GetFilterKey(Guid partId)
        {
            return partId.ToString();
        }

        public static string GetFilterKeyInReportPart(Guid partId, decimal keyValue)
        {
            return GetFilterKey(partId) + KeyValueSeparator + keyValue.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The part id at the head of a key; Guid.Empty when the key holds none.
        /// </summary>
        public static Guid GetPartId(string key)
        {
            Guid partId;
            return Guid.TryParse((key ?? string.Empty).Split(KeyValueSeparator)[0], out partId) ? partId : Guid.Empty;
        }
    }
}
