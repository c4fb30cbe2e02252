/*
 * Evaluates a date-add node of a calculated-field expression. Each of its three argument subtrees
 * (interval, number and date) is run against the data source for a single value. The interval text
 * is then lowercased and matched to a DateInterval unit, and the date shifted by that many units
 * is stored in Context under the node's token id.
 */
using System;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Components.ExpressionEvaluations.Functions;
using MelsaLor.Utility.Date;

namespace MelsaLor.Core.CalculatedFields
{
    public partial class CalculatedFieldExpressionVisitor : ExpressionVisitor
    {
        public override void Visit(DateAddToken dateAddToken)
        {
            // Subtrees are picked by position, using the DateAddArgumentType value cast to int as
            // the index.
            var intervalToken = dateAddToken.SubTrees[(int)DateAddArgumentType.Interval].GetToken();
            // A non-string result throws InvalidCastException here. A null result passes the cast
            // but makes ToLower throw.
            var interval = (string)ExecuteSubTreOnDataSourceForSingleResult(intervalToken);
            var numberToken = dateAddToken.SubTrees[(int)DateAddArgumentType.Number].GetToken();
            // Unboxing needs exactly a boxed double, so a boxed int or decimal throws even when
            // its value is numeric.
            var number = (double)ExecuteSubTreOnDataSourceForSingleResult(numberToken);
            var dateToken = dateAddToken.SubTrees[(int)DateAddArgumentType.Date].GetToken();
            var date = (DateTime)ExecuteSubTreOnDataSourceForSingleResult(dateToken);

            // This value is kept when the interval matches no case, so an unknown interval gives
            // DateTime.MinValue instead of an error.
            DateTime result = DateTime.MinValue;

            // Cases compare against the lowercased text, so "Month" and "MONTH" both match a
            // constant written in lowercase.
            var normalString = interval.ToLower();
            switch (normalString)
            {
                case IntervalTypeConstants.DateAddDay:
                    result = DateUtility.DateAdd(DateInterval.Day, number, date);
                    break;
                case IntervalTypeConstants.DateAddDayOfYear:
                    result = DateUtility.DateAdd(DateInterval.DayOfYear, number, date);
                    break;
                case IntervalTypeConstants.DateAddHour:
                    result = DateUtility.DateAdd(DateInterval.Hour, number, date);
                    break;
                case IntervalTypeConstants.DateAddMillisecond:
                    result = DateUtility.DateAdd(DateInterval.Millisecond, number, date);
                    break;
                case IntervalTypeConstants.DateAddMinute:
                    result = DateUtility.DateAdd(DateInterval.Minute, number, date);
                    break;
                case IntervalTypeConstants.DateAddMonth:
                    result = DateUtility.DateAdd(DateInterval.Month, number, date);
                    break;
                case IntervalTypeConstants.DateAddQuarter:
                    result = DateUtility.DateAdd(DateInterval.Quarter, number, date);
                    break;
                case IntervalTypeConstants.DateAddSecond:
                    result = DateUtility.DateAdd(DateInterval.Second, number, date);
                    break;
                case IntervalTypeConstants.DateAddWeekday:
                    result = DateUtility.DateAdd(DateInterval.Weekday, number, date);
                    break;
                case IntervalTypeConstants.DateAddWeekofyear:
                    result = DateUtility.DateAdd(DateInterval.WeekOfYear, number, date);
                    break;
                case IntervalTypeConstants.DateAddYear:
                    result = DateUtility.DateAdd(DateInterval.Year, number, date);
                    break;
            }

            // The result is recorded under this node's TokenId, overwriting any earlier value
            // stored for that id.
            Context[dateAddToken.TokenId] = result;
        }
    }
}
