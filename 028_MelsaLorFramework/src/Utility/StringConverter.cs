using System;
using System.Globalization;

namespace MelsaLor.Framework.Utility
{
    /// <summary>
    /// Text of a value; null and DBNull give null.
    /// </summary>
    public static class StringConverter
    {
        public static string ToText(object value)
        {
            return value == null || value is DBNull ? null : Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}
