/*
 * Answers whether a value of one data category may be converted to another by looking up the
 * ordered pair in a fixed table. The table is built once, when the class is first used, by
 * formatting each pair of DataCategory values into one string key. IsCompatibleType builds its key
 * the same way from the two strings it receives. Each of the 100 entries in the table holds false,
 * and a pair missing from the table also yields false, so as written the method returns false for
 * any input. To change a result, change the stored flag for that pair.
 */
using System.Collections.Generic;

namespace MelsaLor.Framework.Utility
{
    /// <summary>
    /// Stateless apart from the read-only table, which is filled by the static initializer and
    /// never written afterwards.
    /// </summary>
    public static class ConvertTelteraDataTypeMapping
    {
        /// <summary>
        /// Key shape shared by the table and the lookup: the source category, an underscore, then
        /// the target category, so from "A" and to "B" give "A_B". Each pair may appear in the
        /// table only once. The initializer calls Add, so a repeated pair, or two DataCategory
        /// values that format alike, throws during type initialization and makes every later use of
        /// the class fail.
        /// </summary>
        private const string KeyFormat = "{0}_{1}";

        // Key: KeyFormat, Value: isConvert
        private static readonly Dictionary<string, bool> mapping = new Dictionary<string, bool>
        {
            {string.Format(KeyFormat, DataCategory.Text, DataCategory.Text), false },
            {string.Format(KeyFormat, DataCategory.Text, DataCategory.Numeric), false},
            {string.Format(KeyFormat, DataCategory.Text, DataCategory.Boolean), false},
            {string.Format(KeyFormat, DataCategory.Text, DataCategory.MonthOnly), false},
            {string.Format(KeyFormat, DataCategory.Text, DataCategory.WeekDayOnly), false},
            {string.Format(KeyFormat, DataCategory.Text, DataCategory.YearOnly), false},
            {string.Format(KeyFormat, DataCategory.Text, DataCategory.DayOnly), false},
            {string.Format(KeyFormat, DataCategory.Text, DataCategory.MonthDay), false},
            {string.Format(KeyFormat, DataCategory.Text, DataCategory.QuarterOnly), false},
            {string.Format(KeyFormat, DataCategory.Text, DataCategory.WeekOnly), false},
            {string.Format(KeyFormat, DataCategory.Numeric, DataCategory.Text), false},
            {string.Format(KeyFormat, DataCategory.Numeric, DataCategory.Numeric), false},
            {string.Format(KeyFormat, DataCategory.Numeric, DataCategory.Boolean), false},
            {string.Format(KeyFormat, DataCategory.Numeric, DataCategory.MonthOnly), false},
            {string.Format(KeyFormat, DataCategory.Numeric, DataCategory.WeekDayOnly), false},
            {string.Format(KeyFormat, DataCategory.Numeric, DataCategory.YearOnly), false},
            {string.Format(KeyFormat, DataCategory.Numeric, DataCategory.DayOnly), false},
            {string.Format(KeyFormat, DataCategory.Numeric, DataCategory.MonthDay), false},
            {string.Format(KeyFormat, DataCategory.Numeric, DataCategory.QuarterOnly), false},
            {string.Format(KeyFormat, DataCategory.Numeric, DataCategory.WeekOnly), false},
            {string.Format(KeyFormat, DataCategory.Boolean, DataCategory.Text), false},
            {string.Format(KeyFormat, DataCategory.Boolean, DataCategory.Numeric), false},
            {string.Format(KeyFormat, DataCategory.Boolean, DataCategory.Boolean), false},
            {string.Format(KeyFormat, DataCategory.Boolean, DataCategory.MonthOnly), false},
            {string.Format(KeyFormat, DataCategory.Boolean, DataCategory.WeekDayOnly), false},
            {string.Format(KeyFormat, DataCategory.Boolean, DataCategory.YearOnly), false},
            {string.Format(KeyFormat, DataCategory.Boolean, DataCategory.DayOnly), false},
            {string.Format(KeyFormat, DataCategory.Boolean, DataCategory.MonthDay), false},
            {string.Format(KeyFormat, DataCategory.Boolean, DataCategory.QuarterOnly), false},
            {string.Format(KeyFormat, DataCategory.Boolean, DataCategory.WeekOnly), false},
            {string.Format(KeyFormat, DataCategory.MonthOnly, DataCategory.Text), false},
            {string.Format(KeyFormat, DataCategory.MonthOnly, DataCategory.Numeric), false},
            {string.Format(KeyFormat, DataCategory.MonthOnly, DataCategory.Boolean), false},
            {string.Format(KeyFormat, DataCategory.MonthOnly, DataCategory.MonthOnly), false},
            {string.Format(KeyFormat, DataCategory.MonthOnly, DataCategory.WeekDayOnly), false},
            {string.Format(KeyFormat, DataCategory.MonthOnly, DataCategory.YearOnly), false},
            {string.Format(KeyFormat, DataCategory.MonthOnly, DataCategory.DayOnly), false},
            {string.Format(KeyFormat, DataCategory.MonthOnly, DataCategory.MonthDay), false},
            {string.Format(KeyFormat, DataCategory.MonthOnly, DataCategory.QuarterOnly), false},
            {string.Format(KeyFormat, DataCategory.MonthOnly, DataCategory.WeekOnly), false},
            {string.Format(KeyFormat, DataCategory.WeekOnly, DataCategory.Text), false},
            {string.Format(KeyFormat, DataCategory.WeekOnly, DataCategory.Numeric), false},
            {string.Format(KeyFormat, DataCategory.WeekOnly, DataCategory.Boolean), false},
            {string.Format(KeyFormat, DataCategory.WeekOnly, DataCategory.MonthOnly), false},
            {string.Format(KeyFormat, DataCategory.WeekOnly, DataCategory.WeekDayOnly), false},
            {string.Format(KeyFormat, DataCategory.WeekOnly, DataCategory.YearOnly), false},
            {string.Format(KeyFormat, DataCategory.WeekOnly, DataCategory.DayOnly), false},
            {string.Format(KeyFormat, DataCategory.WeekOnly, DataCategory.MonthDay), false},
            {string.Format(KeyFormat, DataCategory.WeekOnly, DataCategory.QuarterOnly), false},
            {string.Format(KeyFormat, DataCategory.WeekOnly, DataCategory.WeekOnly), false},
            {string.Format(KeyFormat, DataCategory.WeekDayOnly, DataCategory.Text), false},
            {string.Format(KeyFormat, DataCategory.WeekDayOnly, DataCategory.Numeric), false},
            {string.Format(KeyFormat, DataCategory.WeekDayOnly, DataCategory.Boolean), false},
            {string.Format(KeyFormat, DataCategory.WeekDayOnly, DataCategory.MonthOnly), false},
            {string.Format(KeyFormat, DataCategory.WeekDayOnly, DataCategory.WeekDayOnly), false},
            {string.Format(KeyFormat, DataCategory.WeekDayOnly, DataCategory.YearOnly), false},
            {string.Format(KeyFormat, DataCategory.WeekDayOnly, DataCategory.DayOnly), false},
            {string.Format(KeyFormat, DataCategory.WeekDayOnly, DataCategory.MonthDay), false},
            {string.Format(KeyFormat, DataCategory.WeekDayOnly, DataCategory.QuarterOnly), false},
            {string.Format(KeyFormat, DataCategory.WeekDayOnly, DataCategory.WeekOnly), false},
            {string.Format(KeyFormat, DataCategory.YearOnly, DataCategory.Text), false},
            {string.Format(KeyFormat, DataCategory.YearOnly, DataCategory.Numeric), false},
            {string.Format(KeyFormat, DataCategory.YearOnly, DataCategory.Boolean), false},
            {string.Format(KeyFormat, DataCategory.YearOnly, DataCategory.MonthOnly), false},
            {string.Format(KeyFormat, DataCategory.YearOnly, DataCategory.WeekDayOnly), false},
            {string.Format(KeyFormat, DataCategory.YearOnly, DataCategory.YearOnly), false},
            {string.Format(KeyFormat, DataCategory.YearOnly, DataCategory.DayOnly), false},
            {string.Format(KeyFormat, DataCategory.YearOnly, DataCategory.MonthDay), false},
            {string.Format(KeyFormat, DataCategory.YearOnly, DataCategory.QuarterOnly), false},
            {string.Format(KeyFormat, DataCategory.YearOnly, DataCategory.WeekOnly), false},
            {string.Format(KeyFormat, DataCategory.DayOnly, DataCategory.Text), false},
            {string.Format(KeyFormat, DataCategory.DayOnly, DataCategory.Numeric), false},
            {string.Format(KeyFormat, DataCategory.DayOnly, DataCategory.Boolean), false},
            {string.Format(KeyFormat, DataCategory.DayOnly, DataCategory.MonthOnly), false},
            {string.Format(KeyFormat, DataCategory.DayOnly, DataCategory.WeekDayOnly), false},
            {string.Format(KeyFormat, DataCategory.DayOnly, DataCategory.YearOnly), false},
            {string.Format(KeyFormat, DataCategory.DayOnly, DataCategory.DayOnly), false},
            {string.Format(KeyFormat, DataCategory.DayOnly, DataCategory.MonthDay), false},
            {string.Format(KeyFormat, DataCategory.DayOnly, DataCategory.QuarterOnly), false},
            {string.Format(KeyFormat, DataCategory.DayOnly, DataCategory.WeekOnly), false},
            {string.Format(KeyFormat, DataCategory.MonthDay, DataCategory.Text), false},
            {string.Format(KeyFormat, DataCategory.MonthDay, DataCategory.Numeric), false},
            {string.Format(KeyFormat, DataCategory.MonthDay, DataCategory.Boolean), false},
            {string.Format(KeyFormat, DataCategory.MonthDay, DataCategory.MonthOnly), false},
            {string.Format(KeyFormat, DataCategory.MonthDay, DataCategory.WeekDayOnly), false},
            {string.Format(KeyFormat, DataCategory.MonthDay, DataCategory.YearOnly), false},
            {string.Format(KeyFormat, DataCategory.MonthDay, DataCategory.DayOnly), false},
            {string.Format(KeyFormat, DataCategory.MonthDay, DataCategory.MonthDay), false},
            {string.Format(KeyFormat, DataCategory.MonthDay, DataCategory.QuarterOnly), false},
            {string.Format(KeyFormat, DataCategory.MonthDay, DataCategory.WeekOnly), false},
            {string.Format(KeyFormat, DataCategory.QuarterOnly, DataCategory.Text), false},
            {string.Format(KeyFormat, DataCategory.QuarterOnly, DataCategory.Numeric), false},
            {string.Format(KeyFormat, DataCategory.QuarterOnly, DataCategory.Boolean), false},
            {string.Format(KeyFormat, DataCategory.QuarterOnly, DataCategory.MonthOnly), false},
            {string.Format(KeyFormat, DataCategory.QuarterOnly, DataCategory.WeekDayOnly), false},
            {string.Format(KeyFormat, DataCategory.QuarterOnly, DataCategory.YearOnly), false},
            {string.Format(KeyFormat, DataCategory.QuarterOnly, DataCategory.DayOnly), false},
            {string.Format(KeyFormat, DataCategory.QuarterOnly, DataCategory.MonthDay), false},
            {string.Format(KeyFormat, DataCategory.QuarterOnly, DataCategory.QuarterOnly), false},
            {string.Format(KeyFormat, DataCategory.QuarterOnly, DataCategory.WeekOnly), false},
        };

        /// <summary>
        /// Returns the stored flag for the ordered pair. Order matters, so an entry from Text to
        /// Numeric says nothing about Numeric to Text. An unknown pair counts as not convertible
        /// instead of raising an error.
        /// </summary>
        public static bool IsCompatibleType(string fromTelteraType, string toTelteraType)
        {
            // A null argument formats as an empty string, so a null source with "Text" becomes
            // "_Text". The table does not hold that key, so the result is false.
            var key = string.Format(KeyFormat, fromTelteraType, toTelteraType);
            // The lookup uses the dictionary's default string comparer, which is ordinal and
            // case-sensitive, so a category spelled in different letter case finds no entry.
            // Checking first avoids the KeyNotFoundException the indexer would throw.
            if (!mapping.ContainsKey(key))
            {
                // A category not listed in the table, an empty or null argument, or any such
                // combination ends here.
                return false;
            }

            // Reached only for a listed pair; every stored flag is false.
            return mapping[key];
        }
    }
}
