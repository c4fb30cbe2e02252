/*
 * Builds PostgreSQL filter fragments for date-time and time comparisons by casting the column with
 * CAST AS TIMESTAMP or CAST AS TIME and filling FunctionFormat templates. The range methods split
 * the value on TokenFilterGenerator.Comma. Two non-blank parts give BETWEEN or NOT BETWEEN.
 * Otherwise the code falls back to a one-sided comparison, or, for the NOT variants, to a second
 * split on PipeComma. Values go into the templates as given, so any quoting comes from the caller
 * or the template.
 */
using System;
using System.Linq;
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators.FilterGenerators;

namespace MelsaLor.DataAdaptor.RDBMS.PostgreSQL.CommandGenerators.FilterGenerators
{
    public class PostgreSQLDateTimeFilterGenerator : DateTimeFilterGenerator
    {
        /// <summary>
        /// Placeholder {0} receives a column name, a value, or another cast expression when the two
        /// casts are nested.
        /// </summary>
        private const string PostgreSQLTimestampConvert = "CAST({0} AS TIMESTAMP)";
        private const string PostgreSQLTimeConvert = "CAST({0} AS TIME)";

        public PostgreSQLDateTimeFilterGenerator()
        {
        }

        protected override string DatabasePrefix { get { return PostgreSQLConstants.DatabasePrefix; } }

        public override string BetweenDateTime(string value, string fieldName)
        {
            // StringSplitOptions.None keeps empty parts, so "a," gives ["a", ""]; which bound is
            // missing is told by position, not by count.
            var dateStrings = value.Split(new[] { TokenFilterGenerator.Comma }, StringSplitOptions.None);
            var targetColumn = string.Format(PostgreSQLTimestampConvert, fieldName);
            if (dateStrings.Count() == 2)
            {
                if (!string.IsNullOrWhiteSpace(dateStrings[0]) && !string.IsNullOrWhiteSpace(dateStrings[1]))
                {
                    var lower = dateStrings[0];
                    var upper = dateStrings[1];
                    // Both bounds are non-blank, so the full range becomes one BETWEEN on the
                    // timestamp-cast column.
                    return string.Format(FunctionFormat.BetweenFormat(false), targetColumn, lower, upper);
                }
            }

            // The upper bound is the third value, or the last one when there are fewer.
            var upperBound = dateStrings[Math.Min(2, dateStrings.Count() - 1)];
            // Traced cases: "a," has a blank upper bound and gives >= a; ",b" gives <= b; a single
            // "a" gives <= a; any three parts "a,b,c" give >= a.
            if (dateStrings.Count() == 3 || string.IsNullOrWhiteSpace(upperBound))
            {
                return string.Format(FunctionFormat.GreaterThanEqualToFormat(), string.Format(PostgreSQLTimestampConvert, fieldName), dateStrings[0]);
            }

            return string.Format(FunctionFormat.LessThanEqualToFormat(), string.Format(PostgreSQLTimestampConvert, fieldName), upperBound);
        }

        public override string NotBetweenDateTime(string value, string fieldName)
        {
            var dateStrings = value.Split(new[] { TokenFilterGenerator.Comma }, StringSplitOptions.None);
            var targetColumn = string.Format(PostgreSQLTimestampConvert, fieldName);
            if (dateStrings.Count() == 2)
            {
                if (!string.IsNullOrWhiteSpace(dateStrings[0]) && !string.IsNullOrWhiteSpace(dateStrings[1]))
                {
                    var lower = dateStrings[0];
                    var upper = dateStrings[1];
                    return string.Format(FunctionFormat.NotBetweenFormat(false), targetColumn, lower, upper);
                }
            }

            // The value must contain PipeComma here, because index 1 of this split does not exist
            // otherwise and an IndexOutOfRangeException is thrown.
            dateStrings = value.Split(new[] { TokenFilterGenerator.PipeComma }, StringSplitOptions.None);
            return string.Format(FunctionFormat.NotEqualToFormat(), string.Format(PostgreSQLTimestampConvert, fieldName), dateStrings[1]);
        }

        public override string NotBetweenTime(string value, string fieldName)
        {
            var timeStrings = value.Split(new[] { TokenFilterGenerator.Comma }, StringSplitOptions.None);
            // Convert target TIME column.
            var targetColumn = string.Format(PostgreSQLTimeConvert, fieldName);
            // Unlike the date-time version, both bounds are also cast to TIME, so text values are
            // compared as times.
            if (timeStrings.Count() == 2)
            {
                if (!string.IsNullOrWhiteSpace(timeStrings[0]) && !string.IsNullOrWhiteSpace(timeStrings[1]))
                {
                    var lower = string.Format(PostgreSQLTimeConvert, timeStrings[0]);
                    var upper = string.Format(PostgreSQLTimeConvert, timeStrings[1]);
                    return string.Format(FunctionFormat.NotBetweenFormat(false), targetColumn, lower, upper);
                }
            }

            timeStrings = value.Split(new[] { TokenFilterGenerator.PipeComma }, StringSplitOptions.None);
            // The fallback casts the column to TIMESTAMP and then to TIME, and leaves the compared
            // value uncast; it needs PipeComma just as NotBetweenDateTime does.
            return string.Format(FunctionFormat.NotEqualToFormat(), string.Format(PostgreSQLTimeConvert, string.Format(PostgreSQLTimestampConvert, fieldName)), timeStrings[1]);
        }

        public override string BetweenTime(string value, string fieldName)
        {
            var timeStrings = value.Split(new[] { TokenFilterGenerator.Comma }, StringSplitOptions.None);
            // Convert target TIME column.
            var targetColumn = string.Format(PostgreSQLTimeConvert, fieldName);
            // Checking the first bound here and the second below gives the same result as the
            // combined check in BetweenDateTime.
            if (timeStrings.Count() == 2 && !string.IsNullOrWhiteSpace(timeStrings[0]))
            {
                if (!string.IsNullOrWhiteSpace(timeStrings[1]))
                {
                    var lower = string.Format(PostgreSQLTimeConvert, timeStrings[0]);
                    var upper = string.Format(PostgreSQLTimeConvert, timeStrings[1]);
                    return string.Format(FunctionFormat.BetweenFormat(false), targetColumn, lower, upper);
                }
            }

            // The upper bound is the third value, or the last one when there are fewer.
            var upperBound = timeStrings[Math.Min(2, timeStrings.Count() - 1)];
            // Same bound selection as in BetweenDateTime: three parts or a blank upper bound give
            // >= first part, and any other split gives <= upper bound.
            if (timeStrings.Count() == 3 || string.IsNullOrWhiteSpace(upperBound))
            {
                // One-sided time comparisons cast through TIMESTAMP and then to TIME, and the
                // bound itself is not cast.
                return string.Format(FunctionFormat.GreaterThanEqualToFormat(), string.Format(PostgreSQLTimeConvert, string.Format(PostgreSQLTimestampConvert, fieldName)), timeStrings[0]);
            }

            return string.Format(FunctionFormat.LessThanEqualToFormat(), string.Format(PostgreSQLTimeConvert, string.Format(PostgreSQLTimestampConvert, fieldName)), upperBound);
        }

        public override string EqualsDateTime(string value, string fieldName)
        {
            // The value is inserted verbatim and the column is compared as a timestamp.
            return string.Format(FunctionFormat.EqualToFormat(), string.Format(PostgreSQLTimestampConvert, fieldName), value);
        }

        public override string EqualsTime(string value, string fieldName)
        {
            // The column is cast to TIMESTAMP and then to TIME, so only the time of day is
            // compared with value.
            return string.Format(FunctionFormat.EqualToFormat(), string.Format(PostgreSQLTimeConvert, string.Format(PostgreSQLTimestampConvert, fieldName)), value);
        }

        public override string NotEqualDateTime(string value, string fieldName)
        {
            return string.Format(FunctionFormat.NotEqualToFormat(), string.Format(PostgreSQLTimestampConvert, fieldName), value);
        }

        public override string NotEqualTime(string value, string fieldName)
        {
            // Same nested cast as EqualsTime, with the not-equal template.
            return string.Format(FunctionFormat.NotEqualToFormat(), string.Format(PostgreSQLTimeConvert, string.Format(PostgreSQLTimestampConvert, fieldName)), value);
        }
    }
}
