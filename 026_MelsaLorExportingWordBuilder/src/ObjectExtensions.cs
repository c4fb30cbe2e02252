using System;
using System.Collections.Generic;
using System.Linq;

namespace MelsaLor.Exporting.Word.Builder
{
    /// <summary>
    /// Small comparisons the Word helpers call on style names and values.
    /// </summary>
    public static class ObjectExtensions
    {
        /// <summary>
        /// Whether one of the values holds the text (case-insensitively), so a tag is found in a
        /// position that names more than one tag.
        /// </summary>
        public static bool In(this string text, params string[] values)
        {
            return text != null && values.Any(v => v != null && v.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0);
        }

        public static bool NotIn(this string text, params string[] values)
        {
            return !text.In(values);
        }

        /// <summary>
        /// Whether a value is its type's default, as FirstOrDefault gives a missing struct.
        /// </summary>
        public static bool IsDefault<T>(this T value) where T : struct
        {
            return EqualityComparer<T>.Default.Equals(value, default(T));
        }

        /// <summary>
        /// The value's text, or an empty text for null.
        /// </summary>
        public static string ToStringEmpty(this object value)
        {
            return value?.ToString() ?? string.Empty;
        }
    }
}
