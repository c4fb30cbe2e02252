/*
 * Reads optional entries from a name-to-object map with fallbacks. A null map, a missing name or a
 * stored null all count as absent and give the caller's default, or null for the untyped overload.
 */
using System;
using System.Collections.Generic;

namespace Sage.MINOVIO.WebServices.Framework
{
    public class Utilities
    {
        public static object GetNamedValue(string valueToGet, Dictionary<string, object> changeValues)
        {
            object returnValue = null;

            if (changeValues != null && changeValues.ContainsKey(valueToGet))
            {
                returnValue = changeValues[valueToGet];
            }

            return returnValue;
        }

        public static string GetNamedValue(string valueToGet, Dictionary<string, object> changeValues, string defaultValue)
        {
            object value = GetNamedValue(valueToGet, changeValues);
            return (value == null) ? defaultValue : value.ToString();
        }
        public static DateTime GetNamedValue(string valueToGet, Dictionary<string, object> changeValues, DateTime defaultValue)
        {
            object value = GetNamedValue(valueToGet, changeValues);

            if (value == null)
            {
                return defaultValue;
            }
            // Parses with the current culture. DateTime.MinValue is treated as absent, and text
            // that is not a date throws FormatException instead of falling back.
            if (Convert.ToDateTime(value.ToString()) == DateTime.MinValue)
            {
                return defaultValue;
            }
            return Convert.ToDateTime(value.ToString());
        }
        public static bool GetNamedValue(string valueToGet, Dictionary<string, object> changeValues, bool defaultValue)
        {
            bool returnValue = false;
            object value = GetNamedValue(valueToGet, changeValues);
            if (value == null)
            {
                return defaultValue;
            }
            // Only "true" or "false" in any case parse, so "1" or "yes" return the default.
            if (!Boolean.TryParse(value.ToString(), out returnValue))
            {
                return defaultValue;
            }
            return returnValue;
        }
    }
}
