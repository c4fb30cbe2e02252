/*
 * Builds row predicates that match a named field holding boxed true or false; the value argument
 * is ignored.
 */
using System;
using System.Collections.Generic;

namespace MelsaLor.Core.QueryEngine.NodeExecutors.FilterGenerators
{
    public class BooleanFilterGenerator
    {
        public BooleanFilterGenerator()
        {
        }

        public Func<IDictionary<string, object>, bool> GenerateTrueFilter(string value, string fieldName)
        {
            // A DBNull field short-circuits to false before the bool unboxing cast, so a database
            // null matches neither this filter nor the false one.
            return (o) => (o[fieldName] != DBNull.Value && (bool)o[fieldName] == true);
        }

        public Func<IDictionary<string, object>, bool> GenerateFalseFilter(string value, string fieldName)
        {
            return (o) => (o[fieldName] != DBNull.Value && (bool)o[fieldName] == false);
        }
    }
}
