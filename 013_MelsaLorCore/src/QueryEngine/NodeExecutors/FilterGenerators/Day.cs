using System;
using System.Collections.Generic;
using System.Linq;

namespace MelsaLor.Core.QueryEngine.NodeExecutors.FilterGenerators
{
    public class Day
    {
        /// <summary>
        /// Each wrapper only picks the day offset passed to CreateFilterGenerators. The moment the
        /// filter is built is the upper bound for a past or zero offset; a future offset starts at
        /// tomorrow's midnight.
        /// </summary>
        public Func<IDictionary<string, object>, bool> Today(string fieldName) => CreateFilterGenerators(0, fieldName);
        public Func<IDictionary<string, object>, bool> Yesterday(string fieldName) => CreateFilterGenerators(-1, fieldName);
        public Func<IDictionary<string, object>, bool> Tomorrow(string fieldName) => CreateFilterGenerators(1, fieldName);

        public Func<IDictionary<string, object>, bool> Last7Days(string fieldName) => CreateFilterGenerators(-7, fieldName);
        public Func<IDictionary<string, object>, bool> Last30Days(string fieldName) => CreateFilterGenerators(-30, fieldName);
        public Func<IDictionary<string, object>, bool> Last60Days(string fieldName) => CreateFilterGenerators(-60, fieldName);
        public Func<IDictionary<string, object>, bool> Last90Days(string fieldName) => CreateFilterGenerators(-90, fieldName);
        public Func<IDictionary<string, object>, bool> Last120Days(string fieldName) => CreateFilterGenerators(-120, fieldName);

        public Func<IDictionary<string, object>, bool> Next7Days(string fieldName) => CreateFilterGenerators(7, fieldName);
        public Func<IDictionary<string, object>, bool> Next30Days(string fieldName) => CreateFilterGenerators(30, fieldName);
        public Func<IDictionary<string, object>, bool> Next60Days(string fieldName) => CreateFilterGenerators(60, fieldName);
        public Func<IDictionary<string, object>, bool> Next90Days(string fieldName) => CreateFilterGenerators(90, fieldName);
        public Func<IDictionary<string, object>, bool> Next120Days(string fieldName) => CreateFilterGenerators(120, fieldName);
        /// <summary>
        /// Combines the two ranges with OR, so a row passes if it lies in either window. The
        /// result takes object and casts it back through dynamic.
        /// </summary>
        public Func<object, bool> NextAndLast30Days(string fieldName)
        {
            var previous29days = CreateFilterGenerators(-29, fieldName);
            var next30days = CreateFilterGenerators(30, fieldName);
            return t => previous29days((dynamic)t) || next30days((dynamic)t);
        }

        /// <summary>
        /// Builds a filter over the inclusive range from midnight of today plus add days up to the
        /// current moment, or for a positive add from tomorrow's midnight to the end of that day.
        /// Both bounds are fixed when the filter is built, so a filter kept past
        /// midnight keeps the old window. Example: add = -7 at 10:00 on the 15th gives the 8th
        /// 00:00 to the 15th 10:00.
        /// </summary>
        private Func<IDictionary<string,object>,bool> CreateFilterGenerators(int add, string fieldName)
        {
            Func<IDictionary<string, object>, bool> result;

            var dt = DateTime.Now.AddDays(add);

            var from = add > 0 ? DateTime.Today.AddDays(1) : dt.Date;
            var to = add > 0 ? dt.Date.AddDays(1).AddTicks(-1) : DateTime.Now;

            result = d =>
            {
                // The field value is compared through dynamic, so a row value that does not
                // compare with DateTime throws at run time. A missing key throws as well.
                return (((dynamic)d[fieldName] >= from) && ((dynamic)d[fieldName] <= to));
            };

            return result;
        }
    }
}
