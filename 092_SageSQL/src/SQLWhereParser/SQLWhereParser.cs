/*
 * Builds WHERE-clause fragments and their named parameters for one term against one column, as
 * extension methods on WhereTerm. ParseExactNumeric sends bit columns to ParseBool. ParseTemporal
 * routes date-like columns to a typed helper; when that helper gives null, it falls back to a
 * DATEPART year/month/day match. Each path fills a ParsedWhereResults with the bracket-escaped
 * column name, an expression and parameters whose names come from MakeUnique on the column name. A
 * null result means no fragment was produced.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sage.ExtensionMethods;

namespace Sage.SQL.SQLWhereParser
{
    public static class SQLWhereParser
    {
        /// <summary>
        /// Only Bit columns are handled; every other datatype reaching this method yields null.
        /// </summary>
        public static ParsedWhereResults ParseExactNumeric(this WhereTerm term, Column column, params object[] values)
        {
            if (column.Datatype == Datatype.Bit)
            {
                return term.ParseBool(column, values);
            }

            return null;
        }

        /// <summary>
        /// Returns a SQL "command" that is to be inserted at the end of a WHERE clause (i.e. does not start with "WHERE").
        /// The term also contains the parameters which should be passed to the SQL command if there are parameterized values
        /// </summary>
        /// <returns>ParsedWhereResults</returns>
        private static ParsedWhereResults ParseBool(this WhereTerm term, Column column, params object[] values)
        {
            // True for a non-textual column whose category shares no bit with the operator's
            // compatible categories. It only feeds IsStringColumn below, so an incompatible
            // operator does not stop the parse.
            var ignoreType = column.Datatype.Type != Datatype.Category.Textual
                && (term.Operator.CompatibleDatatypes & column.Datatype.Type) == 0;

            var parsedResults = new ParsedWhereResults();
            // EscapeBrackets plus the surrounding brackets keep names containing spaces or
            // brackets usable as an identifier.
            parsedResults.ColumnName = "[{0}]".FormatWith(column.Name.EscapeBrackets());
            var valuesParsedSuccessfully = false;
            // This changes the caller's term object, not a copy.
            term.CaseSensitive = false;

            // With null or empty values nothing is parsed, valuesParsedSuccessfully stays false
            // and the method returns null.
            if (values != null && values.Length != 0)
            {
                // All these operators are collapsed to a plain equality on the parsed boolean, or to
                // an inequality for the negated ones.
                if (term.Operator == ComparisonOperator.Equals ||
                    term.Operator == ComparisonOperator.NotEquals ||
                    term.Operator == ComparisonOperator.GreaterThan ||
                    term.Operator == ComparisonOperator.LessThan ||
                    term.Operator == ComparisonOperator.GreaterThanOrEqualTo ||
                    term.Operator == ComparisonOperator.LessThanOrEqualTo ||
                    term.Operator == ComparisonOperator.In ||
                    term.Operator == ComparisonOperator.NotIn ||
                    term.Operator == ComparisonOperator.Contains ||
                    term.Operator == ComparisonOperator.DoesNotContain)
                {
                    // Each value that parses as bool adds its own uniquely named parameter. Values
                    // that fail are skipped silently, so one good value among several is enough
                    // for success.
                    foreach (var requestedValue in values)
                    {
                        var result = false;
                        if (requestedValue.ToString().TryParse(out result))
                        {
                            parsedResults.ParametersWithValues.Add(new Tuple<string, object>("@" + column.Name.MakeUnique(), result));
                            valuesParsedSuccessfully = true;
                            // Reassigned for every parsed value, but it depends only on
                            // term.Operator, so the result is stable. For example, NotIn or
                            // DoesNotContain becomes NotEquals and Greater/Less variants become
                            // Equals.
                            parsedResults.Operator = (term.Operator == ComparisonOperator.NotEquals ||
                                term.Operator == ComparisonOperator.NotIn ||
                                term.Operator == ComparisonOperator.DoesNotContain)
                                ? ComparisonOperator.NotEquals
                                : ComparisonOperator.Equals;
                        }
                    }

                    if (parsedResults.ParametersWithValues.Any())
                    {
                        // The expression names only the first parameter. With values "true" and
                        // "false", both parameters are stored but only the first is compared.
                        parsedResults.Expression = "{0} {1} {2}".FormatWith(parsedResults.ColumnName, parsedResults.Operator, parsedResults.ParametersWithValues[0].Item1);
                    }
                }
                else if (term.Operator == ComparisonOperator.Between || term.Operator == ComparisonOperator.NotBetween)
                {
                    // Needs at least two values and both must parse; values past the second are
                    // ignored.
                    var firstValue = false;
                    var secondValue = false;
                    if (values.Length > 1 && values[0].ToString().TryParse(out firstValue) && values[1].ToString().TryParse(out secondValue))
                    {
                        // Stored as the bool's string form, whereas the equality branch stores the
                        // bool itself; no Expression is set on this path.
                        parsedResults.ParametersWithValues.Add(new Tuple<string, object>("@" + column.Name.MakeUnique(), firstValue.ToString()));
                        parsedResults.ParametersWithValues.Add(new Tuple<string, object>("@" + column.Name.MakeUnique(), secondValue.ToString()));
                        valuesParsedSuccessfully = true;
                    }
                }

                // Set whenever values were non-empty, whether or not any of them parsed.
                parsedResults.IsStringColumn = column.Datatype.Type == Datatype.Category.Textual || ignoreType;
            }

            if (valuesParsedSuccessfully)
            {
                return parsedResults;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the first non-null result from the typed helper chosen by column datatype,
        /// otherwise the DATEPART fallback, otherwise null.
        /// </summary>
        public static ParsedWhereResults ParseTemporal(this WhereTerm term, Column column, params object[] values)
        {
            ParsedWhereResults parsedResults = null;
            var valuesParsedSuccessfully = false;

            // These four datatypes share one helper; DateTimeOffset and Time each have their own.
            if (column.Datatype == Datatype.Date
                || column.Datatype == Datatype.DateTime
                || column.Datatype == Datatype.DateTime2
                || column.Datatype == Datatype.SmallDateTime)
            {
                parsedResults = term.ParseDateTime(column, values);
            }
            else if (column.Datatype == Datatype.DateTimeOffset)
            {
                parsedResults = term.ParseDateTimeOffset(column, values);
            }
            else if (column.Datatype == Datatype.Time)
            {
                parsedResults = term.ParseTime(column, values);
            }

            // The fallback below runs only when the chosen helper returned null or no helper
            // matched.
            if (parsedResults != null)
            {
                return parsedResults;
            }

            // The fallback runs only when bit 4 of the operator's CompatibleDatatypes is clear and
            // bit 8 is set.
            if (((int)term.Operator.CompatibleDatatypes & 4) <= 0
                && ((int)term.Operator.CompatibleDatatypes & 8) > 0)
            {
                parsedResults = new ParsedWhereResults();

                var parsedDateTimes = new List<DateTime>();

                // DateTime instances are taken as they are, and other values go through TryParse.
                // The first failure ends the loop.
                foreach (var requestedValue in values)
                {
                    if (requestedValue is DateTime)
                    {
                        parsedDateTimes.Add((DateTime)requestedValue);
                        continue;
                    }

                    DateTime result;
                    if (requestedValue.ToString().TryParse(out result))
                    {
                        parsedDateTimes.Add(result);
                    }
                    else
                    {
                        break;
                    }
                }

                // Every value must have converted: three values whose second fails give a count of
                // 1, not 3, so null is returned. Empty values give a count of 0 and also return
                // null.
                if (parsedDateTimes.Count == values.Length && parsedDateTimes.Count > 0)
                {
                    parsedResults.ColumnName = "[{0}]".FormatWith(column.Name.EscapeBrackets());
                    // Like is rewritten to Equals; any other operator leaves
                    // parsedResults.Operator unset.
                    if (term.Operator == ComparisonOperator.Like)
                        parsedResults.Operator = ComparisonOperator.Equals;

                    foreach (var by in parsedDateTimes)
                    {
                        // Only these three SQL type names build an expression. Other SQL types
                        // leave valuesParsedSuccessfully false and end in null even when every
                        // value parsed.
                        if (column.Datatype.SQLDatatype.Equals("datetime", StringComparison.OrdinalIgnoreCase)
                                || column.Datatype.SQLDatatype.Equals("datetime2", StringComparison.OrdinalIgnoreCase)
                                || column.Datatype.SQLDatatype.Equals("date", StringComparison.OrdinalIgnoreCase))
                        {
                            // Expression is reset on each pass, so with several dates only the
                            // last date's conditions survive, while parameters accumulate for all
                            // of them.
                            parsedResults.Expression = string.Empty;

                            // For 1700-05-03 the year test is omitted and the expression starts
                            // with the month test.
                            if (by.Year > 1753)  // DATEPART can only parse values after 1/1/1753
                            {
                                parsedResults.Expression += "DATEPART(yy, {0}) = {1}".FormatWith(parsedResults.ColumnName, by.Year);
                                parsedResults.ParametersWithValues.Add(new Tuple<string, object>("@" + column.Name.MakeUnique(), "DATEPART(yy, [{0}])".FormatWith(by.Year)));
                            }

                            var mToAdd = "DATEPART(mm, {0}) = {1}".FormatWith(parsedResults.ColumnName, by.Month);
                            // The month test is prefixed with AND only when a year test was
                            // written before it.
                            if (string.IsNullOrEmpty(parsedResults.Expression))
                            {
                                parsedResults.Expression += mToAdd;
                            }
                            else
                            {
                                parsedResults.Expression += " AND " + mToAdd;
                            }

                            // For 2020-03-15 on column [D] the expression becomes "DATEPART(yy,
                            // [D]) = 2020 AND DATEPART(mm, [D]) = 3 AND DATEPART(dd, [D]) = 15".
                            parsedResults.Expression += " AND " + "DATEPART(dd, {0}) = {1}".FormatWith(parsedResults.ColumnName, by.Day);

                            // Parameter values are text made by placing the number in the
                            // template, so month 3 gives "DATEPART(mm, [3])".
                            parsedResults.ParametersWithValues.Add(new Tuple<string, object>("@" + column.Name.MakeUnique(), "DATEPART(mm, [{0}])".FormatWith(by.Month)));
                            parsedResults.ParametersWithValues.Add(new Tuple<string, object>("@" + column.Name.MakeUnique(), "DATEPART(dd, [{0}])".FormatWith(by.Day)));
                            valuesParsedSuccessfully = true;
                        }
                    }
                }
            }

            if (valuesParsedSuccessfully)
            {
                return parsedResults;
            }

            return null;
        }

        /// <summary>
        /// Handles the four date-like column types, trying month names, then the today and
        /// this-week operators, then comparison and between operators.
        /// </summary>
        private static ParsedWhereResults ParseDateTime(this WhereTerm term, Column column, params object[] values)
        {

            // Condition #1
            var ignoreType = column.Datatype.Type != Datatype.Category.Textual
                && ((term.Operator).CompatibleDatatypes & column.Datatype.Type) == 0;

            // Condition #2
            if ((values == null || values.Length == 0) || ignoreType)
            {
                return null;
            }

            var parsedResults = new ParsedWhereResults();
            parsedResults.ColumnName = "[{0}]".FormatWith(column.Name.EscapeBrackets());

            // Condition #3
            // the user is just asking for a month (of any year) when every value is a month name
            var monthNumbers = new List<int>();
            // Month detection stops at the first value that Month.IsMonth rejects.
            foreach (var requestedValue in values)
            {

                if (Month.IsMonth(requestedValue.ToString()))
                {
                    monthNumbers.Add(((Month)requestedValue.ToString()).Number);
                }
                else
                {
                    break;
                }
            }

            // When every value is a month name, the column becomes DATEPART(MM, ...) with one
            // parameter per month number. The result returns without an Expression and without
            // checking the operator.
            if (monthNumbers.Count == values.Length && values.Length != 0)
            {
                parsedResults.ColumnName = "DATEPART(MM, [{0}])".FormatWith(column.Name.EscapeBrackets());

                foreach (var month in monthNumbers)
                {
                    parsedResults.ParametersWithValues.Add(new Tuple<string, object>("@" + column.Name.MakeUnique(), month));
                }
                return parsedResults;
            }

            // Condition #4
            if (term.Operator == ComparisonOperator.IsToday)
            {
                // Matches from @NowDate cast to DATETIME2 up to one nanosecond before 24 hours
                // later. @NowDate is not added to ParametersWithValues by this method.
                parsedResults.Expression = "({0} >= CAST(@NowDate AS DATETIME2)) AND ({0} <= DATEADD(NS,-1,DATEADD(HOUR, 24, CAST(@NowDate AS DATETIME2))))".FormatWith(parsedResults.ColumnName);
                return parsedResults;
            }

            // Condition #5
            if (term.Operator == ComparisonOperator.IsThisWeek)
            {
                // Starts at the day whose DATEPART(DW) is 1 and stops before the day seven days
                // after it, so the result follows SQL Server's DATEFIRST setting. If @NowDate has
                // DW 3, the range runs from two days before to five days after.
                parsedResults.Expression = "{0} >= CAST(DATEADD(DAY, -DATEPART(DW,@NowDate)+1, @NowDate) AS DATETIME2) AND {0} < CAST(DATEADD(DAY, 8-DATEPART(DW,@NowDate), @NowDate) AS DATETIME2)".FormatWith(parsedResults.ColumnName);
                return parsedResults;
            }

                // since this is date and time we can't treat greater than as just a number
                if (term.Operator == ComparisonOperator.Equals ||
                    term.Operator == ComparisonOperator.NotEquals ||
                    term.Operator == ComparisonOperator.GreaterThan ||
                    term.Operator == ComparisonOperator.LessThan ||
                    term.Operator == ComparisonOperator.GreaterThanOrEqualTo ||
                    term.Operator == ComparisonOperator.LessThanOrEqualTo ||
                    term.Operator == ComparisonOperator.In ||
                    term.Operator == ComparisonOperator.NotIn)
                {
                    // Unparseable values are skipped and no Expression is set, so the result can
                    // be non-null with no parameters.
                    foreach (var requestedValue in values)
                    {
                        DateTime result;

                        if (requestedValue.ToString().TryParse(out result))
                        {
                            parsedResults.ParametersWithValues.Add(new Tuple<string, object>("@" + column.Name.MakeUnique(), result));
                        }
                    }
                }
                else if (term.Operator == ComparisonOperator.Between || term.Operator == ComparisonOperator.NotBetween)
                {
                    DateTime firstValue;
                    DateTime secondValue;
                    // If fewer than two values are given or either fails to parse, the non-null
                    // result carries no parameters.
                    if (values.Length > 1 && values[0].ToString().TryParse(out firstValue) && values[1].ToString().TryParse(out secondValue))
                    {
                        parsedResults.ParametersWithValues.Add(new Tuple<string, object>("@" + column.Name.MakeUnique(), firstValue));
                        parsedResults.ParametersWithValues.Add(new Tuple<string, object>("@" + column.Name.MakeUnique(), secondValue));
                    }
                }
                else
                {
                    // Any other operator, such as Like or Contains, yields null here, which sends
                    // ParseTemporal to its DATEPART fallback.
                    parsedResults = null;
                }

            return parsedResults;

        }

        private static ParsedWhereResults ParseDateTimeOffset(this WhereTerm term, Column column, params object[] values)
        {
            ParsedWhereResults parsedResults = new ParsedWhereResults();
            return null;
        }

        private static ParsedWhereResults ParseTime(this WhereTerm term, Column column, params object[] values)
        {
            ParsedWhereResults parsedResults = new ParsedWhereResults();
            return null;
        }

    }
}
