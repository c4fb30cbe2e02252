using System;

namespace MelsaLor.Framework.Utility
{
    /// <summary>
    /// Reads style values (JSON tokens, strings, flags) of a dashboard part's title and description.
    /// </summary>
    public static class StyleValueHelper
    {
        // A missing or unreadable flag gives null.
        public static bool? ToBool(object value)
        {
            var text = StringConverter.ToText(value);
            bool result;
            return bool.TryParse(text, out result) ? result : null;
        }

        public static string ToText(object value)
        {
            return StringConverter.ToText(value);
        }
    }
}
