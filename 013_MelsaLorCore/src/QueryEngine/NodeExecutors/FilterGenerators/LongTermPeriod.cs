/*
 * Builds open-ended time predicates around the moment each filter is built. That instant is an
 * inclusive lower bound for future and an inclusive upper bound for past, so a value exactly equal
 * to it passes both.
 */
using System;
using System.Collections.Generic;

namespace MelsaLor.Core.QueryEngine.NodeExecutors.FilterGenerators
{
    public class LongTermPeriod
    {
        public Func<IDictionary<string, object>, bool> InTheFuture(string fieldName)
        {
            Func<IDictionary<string, object>, bool> result;
            var fromDate = DateTime.Now;
            result = d => (dynamic)d[fieldName] >= fromDate;
            return result;
        }

        public Func<IDictionary<string, object>, bool> InThePast(string fieldName)
        {
            Func<IDictionary<string, object>, bool> result;
            var toDate = DateTime.Now;
            result = d => (dynamic)d[fieldName] <= toDate;
            return result;
        }
    }
}
