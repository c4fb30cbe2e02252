/*
 * Builds row predicates for date and time filters: each public method takes a filter string and a
 * field name and returns a Func that reads that field from a row dictionary, unboxes it as a
 * DateTime, and tests it against values parsed from the string. Range methods split the string on
 * Constants.SEPARATOR and compare whole dates, full timestamps or time of day. Equality and
 * days-old methods compare against one value, and InTimePeriod hands predicate construction to a
 * generator class found by reflection. The class has no fields, so its predicates share nothing
 * beyond what each closure captures.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Utility;
using MelsaLor.Framework.Enums;

namespace MelsaLor.Core.QueryEngine.NodeExecutors.FilterGenerators
{
    public class DateTimeFilterGenerator
    {
        public DateTimeFilterGenerator() {}

        #region Date time
        public Func<IDictionary<string, object>, bool> BetweenDate(string value, string fieldName)
        {
            // StringSplitOptions.None keeps empty entries, so a string with nothing on one side of
            // the separator still gives two entries, one of them blank; that blank is what selects
            // a one-sided bound below.
            var values = value.Split(new[] { Constants.SEPARATOR }, StringSplitOptions.None);
            if (values.Count() == 2)
            {
                if (!string.IsNullOrWhiteSpace(values[0]) && !string.IsNullOrWhiteSpace(values[1]))
                {
                    // Both bounds are parsed once, with Convert.ToDateTime under the current
                    // culture, and cut to midnight; rows match when their date is on or between
                    // them, both ends inclusive.
                    var value1 = Convert.ToDateTime(values[0]).Date;
                    var value2 = Convert.ToDateTime(values[1]).Date;
                    return i => ((DateTime) i[fieldName]).Date >= value1 && ((DateTime) i[fieldName]).Date <= value2;
                }
            }

            // Reached with one value, or with two where at least one side is blank. A blank start,
            // or a single value, gives an upper bound from the last value. A blank
            // end gives a lower bound from values[0].
            if (values.Count() == 1 || string.IsNullOrWhiteSpace(values[0]))
            {
                // Here the bound is parsed inside the lambda, so Convert.ToDateTime runs once per
                // row, and a string it cannot parse only throws when the predicate is called.
                return i => ((DateTime) i[fieldName]).Date <= Convert.ToDateTime(values.Last()).Date;
            }

            // Every case reaching here has a non-blank values[0], including a split into more than
            // two entries, where the entries after the first are ignored.
            return i => ((DateTime) i[fieldName]).Date >= Convert.ToDateTime(values[0]).Date;
        }

        public Func<IDictionary<string, object>, bool> BetweenDateTime(string value, string fieldName)
        {
            var values = value.Split(new[] { Constants.SEPARATOR }, StringSplitOptions.None);
            if (values.Count() == 2)
            {
                if (!string.IsNullOrWhiteSpace(values[0]) && !string.IsNullOrWhiteSpace(values[1]))
                {
                    // Same shape as BetweenDate but on full timestamps, so the time of day counts
                    // and both ends are inclusive down to the tick.
                    var value1 = Convert.ToDateTime(values[0]);
                    var value2 = Convert.ToDateTime(values[1]);
                    return i => ((DateTime)i[fieldName]) >= value1 && ((DateTime)i[fieldName]) <= value2;
                }
            }

            // The fallback follows BetweenDate: an upper bound from the last entry when there is
            // one entry or the first is blank, otherwise a lower bound from the first.
            if (values.Count() == 1 || string.IsNullOrWhiteSpace(values[0]))
            {
                return i => ((DateTime)i[fieldName]) <= Convert.ToDateTime(values.Last());
            }
            return i => ((DateTime)i[fieldName]) >= Convert.ToDateTime(values[0]);
        }

        public Func<IDictionary<string, object>, bool> BetweenTime(string value, string fieldName)
        {
            var values = value.Split(new[] { Constants.SEPARATOR }, StringSplitOptions.None);
            if (values.Count() == 2)
            {
                if (!string.IsNullOrWhiteSpace(values[0]) && !string.IsNullOrWhiteSpace(values[1]))
                {

                    // Only TimeOfDay is kept, so dates in the filter and in each row are ignored;
                    // a start later than the end, as in a range across midnight, matches no row,
                    // since no time is both at or after the start and at or before the end.
                    var value1 = Convert.ToDateTime(values[0]).TimeOfDay;
                    var value2 = Convert.ToDateTime(values[1]).TimeOfDay;
                    return i => ((DateTime)i[fieldName]).TimeOfDay >= value1 && ((DateTime)i[fieldName]).TimeOfDay <= value2;
                }
            }

            if (values.Count() == 1 || string.IsNullOrWhiteSpace(values[0]))
            {
                return i => ((DateTime)i[fieldName]).TimeOfDay <= Convert.ToDateTime(values.Last()).TimeOfDay;
            }
            return i => ((DateTime)i[fieldName]).TimeOfDay >= Convert.ToDateTime(values[0]).TimeOfDay;
        }

        public Func<IDictionary<string, object>, bool> NotBetweenDate(string value, string fieldName)
        {
            var values = value.Split(new[] { Constants.SEPARATOR }, StringSplitOptions.None);
            DateTime value1, value2;
            if (values.Count() == 2)
            {
                if (!string.IsNullOrWhiteSpace(values[0]) && !string.IsNullOrWhiteSpace(values[1]))
                {
                    value1 = Convert.ToDateTime(values[0]).Date;
                    value2 = Convert.ToDateTime(values[1]).Date;
                    // Rows match when strictly before the first bound or strictly after the
                    // second, the complement of BetweenDate's inclusive range.
                    return i => (((DateTime)i[fieldName]).Date < value1 || ((DateTime)i[fieldName]).Date > value2);
                }
            }

            // With one usable bound, both ends are set to it, so unlike BetweenDate's one-sided
            // fallback this excludes a single day: a filter naming one day matches every row dated
            // on any other day.
            if (values.Count() == 1 || string.IsNullOrWhiteSpace(values[0]))
            {
                value1 = value2 = Convert.ToDateTime(values.Last()).Date;
            }
            else
            {
                value1 = value2 = Convert.ToDateTime(values[0]).Date;
            }

            return i => (((DateTime)i[fieldName]).Date < value1 || ((DateTime)i[fieldName]).Date > value2);
        }

        public Func<IDictionary<string, object>, bool> NotBetweenDateTime(string value, string fieldName)
        {
            var values = value.Split(new[] { Constants.SEPARATOR }, StringSplitOptions.None);
            DateTime value1, value2;
            if (values.Count() == 2)
            {
                if (!string.IsNullOrWhiteSpace(values[0]) && !string.IsNullOrWhiteSpace(values[1]))
                {
                    value1 = Convert.ToDateTime(values[0]);
                    value2 = Convert.ToDateTime(values[1]);
                    return i => ((DateTime)i[fieldName]) < value1 || ((DateTime)i[fieldName]) > value2;
                }
            }

            if (values.Count() == 1 || string.IsNullOrWhiteSpace(values[0]))
            {
                // Equal bounds here exclude only rows whose timestamp is exactly that instant.
                value1 = value2 = Convert.ToDateTime(values.Last());
            }
            else
            {
                value1 = value2 = Convert.ToDateTime(values[0]);
            }

            return i => ((DateTime)i[fieldName]) < value1 || ((DateTime)i[fieldName]) > value2;
        }

        public Func<IDictionary<string, object>, bool> NotBetweenTime(string value, string fieldName)
        {
            var values = value.Split(new[] { Constants.SEPARATOR }, StringSplitOptions.None);
            TimeSpan value1, value2;
            if (values.Count() == 2)
            {
                if (!string.IsNullOrWhiteSpace(values[0]) && !string.IsNullOrWhiteSpace(values[1]))
                {
                    value1 = Convert.ToDateTime(values[0]).TimeOfDay;
                    value2 = Convert.ToDateTime(values[1]).TimeOfDay;
                    return i => ((DateTime)i[fieldName]).TimeOfDay < value1 || ((DateTime)i[fieldName]).TimeOfDay > value2;
                }
            }

            if (values.Count() == 1 || string.IsNullOrWhiteSpace(values[0]))
            {
                // Equal bounds exclude only rows whose time of day equals that value, on any date.
                value1 = value2 = Convert.ToDateTime(values.Last()).TimeOfDay;
            }
            else
            {
                value1 = value2 = Convert.ToDateTime(values[0]).TimeOfDay;
            }

            return i => ((DateTime)i[fieldName]).TimeOfDay < value1 || ((DateTime)i[fieldName]).TimeOfDay > value2;
        }
        #endregion

        #region Equality
        public Func<IDictionary<string, object>, bool> EqualsDate(string value, string fieldName)
        {
            // The filter string is parsed again for every row, and only the calendar day is
            // compared.
            return i => ((DateTime)i[fieldName]).Date == Convert.ToDateTime(value).Date;
        }

        public Func<IDictionary<string, object>, bool> EqualsDateTime(string value, string fieldName)
        {
            // DateTime equality compares ticks only, so the match is exact to the tick and the
            // Kind of either value is ignored.
            return i => ((DateTime)i[fieldName]) == Convert.ToDateTime(value);
        }

        public Func<IDictionary<string, object>, bool> EqualsTime(string value, string fieldName)
        {
            // Rows match on time of day alone, whatever their date.
            return i => ((DateTime)i[fieldName]).TimeOfDay == Convert.ToDateTime(value).TimeOfDay;
        }

        public Func<IDictionary<string, object>, bool> NotEqualDate(string value, string fieldName)
        {
            return i => ((DateTime)i[fieldName]).Date != Convert.ToDateTime(value).Date;
        }

        public Func<IDictionary<string, object>, bool> NotEqualDateTime(string value, string fieldName)
        {
            return i => ((DateTime)i[fieldName]) != Convert.ToDateTime(value);
        }

        public Func<IDictionary<string, object>, bool> NotEqualTime(string value, string fieldName)
        {
            return i => ((DateTime)i[fieldName]).TimeOfDay != Convert.ToDateTime(value).TimeOfDay;
        }
        #endregion

        #region In Time Period
        /// <summary>
        /// Resolves a relative-period filter by reflection: the GUID picks a
        /// FilterOperator.DateTimeType whose display name has the form "TypeName|MethodName",
        /// naming a class in MelsaLor.Framework.Utility and a public method on it that builds
        /// the predicate.
        /// </summary>
        public Func<IDictionary<string, object>, bool> InTimePeriod(string value, string fieldName, string fiscalYear)
        {
            // The value must be a GUID string; Guid.Parse throws FormatException on anything else.
            var enumName = EnumExtensions.GetDisplayName(EnumExtensions.GetEnumFromUid<Framework.Enums.FilterOperator.DateTimeType>(Guid.Parse(value)));
            var typeName = string.Empty;
            var methodName = string.Empty;

            if (!string.IsNullOrEmpty(enumName))
            {
                // The display name needs at least one '|' for strs[1] to exist.
                var strs = enumName.Split(new[] { '|' });
                typeName = strs[0];
                methodName = strs[1];
            }

            // A name that is not assembly-qualified is looked up only in the calling assembly and
            // the core library; if no type is found there, callers get null instead of a
            // predicate.
            var type = Type.GetType("MelsaLor.Framework.Utility." + typeName);
            if (type == null)
                return null;

            // Activator.CreateInstance needs a public parameterless constructor on the generator
            // type.
            var instance = Activator.CreateInstance(type);
            // GetMethod matches public methods by name alone, so the target must be the only
            // public method with that name.
            var method = type.GetMethod(methodName);

            // BasicRelativeGenerator and FiscalYearGenerator get the field name and fiscal year;
            // any other generator gets only the field name.
            var parameters = typeName.Equals("BasicRelativeGenerator")
                ? new object[] { fieldName, fiscalYear }
                : typeName.Equals("FiscalYearGenerator") ? new object[] { fieldName, fiscalYear }: new object[] {fieldName};

            // The invoked method must return this exact delegate type, or the cast throws
            // InvalidCastException.
            return (Func<IDictionary<string, object>, bool>) method.Invoke(instance, parameters);
        }
        #endregion

        #region Days Old
        public Func<IDictionary<string, object>, bool> LessThanDaysOld(string value, string fieldName)
        {
            // The current time is captured once when the predicate is built, so every row is
            // measured against the same instant, however long the predicate is kept.
            var value1 = DateTime.Now;
            var value2 = value;
            // TimeSpan.Days truncates to whole days: a row 3 days 20 hours old has Days 3, so "3"
            // matches and "2" does not; rows at or after the captured time never match.
            return i => value1 > ((DateTime)i[fieldName]) && (value1 - ((DateTime)i[fieldName])).Days <= Convert.ToDouble(value2);
        }

        public Func<IDictionary<string, object>, bool> GreaterThanDaysOld(string value, string fieldName)
        {
            var value1 = DateTime.Now;
            var value2 = value;
            // The bound is inclusive: with "4", a row 4 days 1 hour old matches, and one 3 days 23
            // hours old does not.
            return i => value1 > ((DateTime)i[fieldName]) && (value1 - ((DateTime)i[fieldName])).Days >= Convert.ToDouble(value2);
        }

        public Func<IDictionary<string, object>, bool> EqualsDaysOld(string value, string fieldName)
        {
            var value1 = DateTime.Now;
            var value2 = value;
            // Whole days are compared with the parsed double, so a fractional value such as "3.5"
            // never equals any row's Days.
            return i => value1 > ((DateTime)i[fieldName]) && (value1 - ((DateTime)i[fieldName])).Days == Convert.ToDouble(value2);
        }

        #endregion
    }
}
