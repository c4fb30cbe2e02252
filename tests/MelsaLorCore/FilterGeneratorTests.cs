/*
 * Checks the predicates the filter generators return: each takes a value and a field name and
 * gives a function over a row dictionary.
 */
using System;
using System.Collections.Generic;
using MelsaLor.Core.QueryEngine.NodeExecutors.FilterGenerators;
using Xunit;

namespace Backend.Tests.MelsaLorCore
{
    /// <summary>
    /// The in-memory filters the query engine applies to fused rows.
    /// </summary>
    public class FilterGeneratorTests
    {
        /// <summary>
        /// A one-field row keyed F, matching the field name passed to every generator.
        /// </summary>
        private static IDictionary<string, object> Row(object value) => new Dictionary<string, object> { { "F", value } };

        [Fact]
        public void ComparisonOnATextFieldComparesTheText()
        {
            // Text compares as strings: "c" > "b" holds and "a" > "b" does not.
            var greater = new ComparisonFilterGenerator().IsGreaterThan("b", "F");

            Assert.True(greater(Row("c")));
            Assert.False(greater(Row("a")));
        }

        [Fact]
        public void FutureDayFiltersCoverTheComingDays()
        {
            var day = new Day();
            var tomorrow = day.Tomorrow("F");
            var next7Days = day.Next7Days("F");

            Assert.True(tomorrow(Row(DateTime.Today.AddDays(1).AddHours(12))));
            // One tick before tomorrow begins is the last instant of today, so Tomorrow excludes
            // it.
            Assert.False(tomorrow(Row(DateTime.Today.AddDays(1).AddTicks(-1))));
            // Three days ahead falls within the next seven days.
            Assert.True(next7Days(Row(DateTime.Today.AddDays(3).AddHours(12))));
        }

        [Fact]
        public void DateRangeWithOneValueUsesThatValue()
        {
            var generator = new DateTimeFilterGenerator();
            // With a single value, BetweenDate accepts dates on or before that day.
            var onOrBefore = generator.BetweenDate("2024-01-31", "F");
            // NotBetweenDate with a single value rejects any time on that day itself and accepts
            // the day before.
            var notOn = generator.NotBetweenDate("2024-01-31", "F");

            Assert.True(onOrBefore(Row(new DateTime(2024, 1, 15))));
            Assert.False(onOrBefore(Row(new DateTime(2024, 2, 1))));
            Assert.False(notOn(Row(new DateTime(2024, 1, 31, 10, 0, 0))));
            Assert.True(notOn(Row(new DateTime(2024, 1, 30))));
        }
    }
}
