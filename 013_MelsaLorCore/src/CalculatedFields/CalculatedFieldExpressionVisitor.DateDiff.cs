/*
 * Evaluates a date-difference token in a calculated-field expression. Each of its three subtrees
 * is evaluated as a single value against the data source: the third gives a date-part name, and
 * the first and second give the start and end dates. The name, matched against a set of aliases,
 * picks a DateInterval for DateAndTime.DateDiff. The resulting count is written to Context under
 * the token's id.
 */
using System;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Components.ExpressionEvaluations.Functions;
using MelsaLor.Framework.Components.ExpressionEvaluations.Operators;
using MelsaLor.Utility.Date;

namespace MelsaLor.Core.CalculatedFields
{
    public partial class CalculatedFieldExpressionVisitor : ExpressionVisitor
    {
        public override void Visit(DateDiffToken dateDiffToken)
        {
            // The date part is the third argument but is evaluated first; this cast throws if the
            // subtree yields a non-string value.
            var datePart = (string)ExecuteSubTreOnDataSourceForSingleResult(dateDiffToken.SubTrees[2].SequenceToken());
            var startDateToken = dateDiffToken.SubTrees[0].SequenceToken();
            // Unboxing to DateTime throws if the subtree yields null or a value of another type.
            var startdate =  (DateTime) ExecuteSubTreOnDataSourceForSingleResult(startDateToken);
            var endDateToken = dateDiffToken.SubTrees[1].SequenceToken();
            var endDate = (DateTime)ExecuteSubTreOnDataSourceForSingleResult(endDateToken);
            // Stays 0 when the date part matches none of the aliases below, so an unknown name
            // gives 0 instead of an error.
            long diff =0;

            // Lowercasing makes the matching case-insensitive, so "YYYY" and "Year" both take the
            // year branch; a null date part throws here.
            var datePartLower = datePart.ToLower(); 
            if (datePartLower.Equals("year") || datePartLower.Equals("years") || datePartLower.Equals("yy") || datePartLower.Equals("yyyy"))
            {
                diff = DateAndTime.DateDiff(DateInterval.Year, startdate, endDate);
            }
            else if (datePartLower.Equals("quarter") || datePartLower.Equals("qq") || datePartLower.Equals("q"))
            {
                diff = DateAndTime.DateDiff(DateInterval.Quarter, startdate, endDate);
            }
            else if (datePartLower.Equals("month") || datePartLower.Equals("months") || datePartLower.Equals("mm") || datePartLower.Equals("m"))
            {
                diff = DateAndTime.DateDiff(DateInterval.Month, startdate, endDate);
            }
            else if (datePartLower.Equals("dayofyear") || datePartLower.Equals("dy") || datePartLower.Equals("y"))
            {
                // "y" selects day-of-year here rather than year, just as "w" selects weekday and
                // "m" selects month.
                diff = DateAndTime.DateDiff(DateInterval.DayOfYear, startdate, endDate);
            }
            else if (datePartLower.Equals("day") || datePartLower.Equals("dd") || datePartLower.Equals("d"))
            {
                diff = DateAndTime.DateDiff(DateInterval.Day, startdate, endDate);
            }
            else if (datePartLower.Equals("week") || datePartLower.Equals("wk") || datePartLower.Equals("ww"))
            {
                diff = DateAndTime.DateDiff(DateInterval.WeekOfYear, startdate, endDate);
            }
            else if (datePartLower.Equals("weekday") || datePartLower.Equals("dw") || datePartLower.Equals("w"))
            {
                diff = DateAndTime.DateDiff(DateInterval.Weekday, startdate, endDate);
            }
            else if (datePartLower.Equals("hour") || datePartLower.Equals("hour(s)") || datePartLower.Equals("hh"))
            {
                diff = DateAndTime.DateDiff(DateInterval.Hour, startdate, endDate);
            }
            else if (datePartLower.Equals("minute") || datePartLower.Equals("n") || datePartLower.Equals("min") || datePartLower.Equals("mi"))
            {
                diff = DateAndTime.DateDiff(DateInterval.Minute, startdate, endDate);
            }
            else if (datePartLower.Equals("second") || datePartLower.Equals("sec") || datePartLower.Equals("s"))
            {
                diff = DateAndTime.DateDiff(DateInterval.Second, startdate, endDate);
            }
            else if (datePartLower.Equals("millisecond") || datePartLower.Equals("ms"))
            {
                // Milliseconds bypass DateAndTime.DateDiff. The span is subtracted directly and
                // the cast truncates toward zero, so 1500.7 ms gives 1500; an end date before the
                // start date gives a negative value.
                diff = (long)(endDate - startdate).TotalMilliseconds;
            }
            // Stored as a boxed long.
            Context[dateDiffToken.TokenId] =  diff;
        }
    }
}
