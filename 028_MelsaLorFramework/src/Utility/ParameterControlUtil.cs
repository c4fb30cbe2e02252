using System;

namespace MelsaLor.Framework.Utility
{
    /// <summary>
    /// Keys that bind a dashboard part to a parameter control of a report part: the part id and
    /// the parameter's own key value.
    /// </summary>
    public static class ParameterControlUtil
    {
        private const string KeyValueSeparator = ":";

        public static string GetParameterKey(Guid partId, string filterKeyValue)
        {
            return partId + KeyValueSeparator + filterKeyValue;
        }

        /// <summary>
        /// The part id before the separator; Guid.Empty when the key holds none.
        /// </summary>
        public static Guid GetPartId(string key)
        {
            Guid partId;
            var index = (key ?? string.Empty).IndexOf(KeyValueSeparator, StringComparison.Ordinal);
            return Guid.TryParse(index < 0 ? key : key.Substring(0, index), out partId) ? partId : Guid.Empty;
        }

        public static string GetFilterKeyValue(string key)
        {
            var index = (key ?? string.Empty).IndexOf(KeyValueSeparator, StringComparison.Ordinal);
            return index < 0 ? string.Empty : key.Substring(index + KeyValueSeparator.Length);
        }
    }
}
