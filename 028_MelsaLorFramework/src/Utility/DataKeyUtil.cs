using System;
using System.Globalization;

namespace MelsaLor.Framework.Utility
{
    /// <summary>
    /// Reads the part id and the key value from a filter key made by FilterControlUtil.
    /// </summary>
    public static class DataKeyUtil
    {
        public static bool TryGetKeyValue(string key, out decimal keyValue)
        {
            keyValue = 0;
            var pieces = (key ?? string.Empty).Split(FilterControlUtil.KeyValueSeparator);
            return pieces.Length == 2
                && decimal.TryParse(pieces[1], NumberStyles.Number, CultureInfo.InvariantCulture, out keyValue);
        }

        public static Guid GetPartId(string key)
        {
            return FilterControlUtil.GetPartId(key);
        }
    }
}
