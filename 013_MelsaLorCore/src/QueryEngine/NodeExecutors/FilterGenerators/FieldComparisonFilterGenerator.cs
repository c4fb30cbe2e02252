/*
 * Builds predicates that compare two fields of the same row. The operators are resolved at runtime
 * through dynamic, so both values must have types the chosen operator supports for each row.
 */
using System;
using System.Collections.Generic;

namespace MelsaLor.Core.QueryEngine.NodeExecutors.FilterGenerators
{
    public class FieldComparisonFilterGenerator
    {
        public Func<IDictionary<string, object>, bool> IsLessThanField(string fieldName, string alias)
        {
            return d => (dynamic)d[fieldName] < (dynamic)d[alias];
        }
        public Func<IDictionary<string, object>, bool> IsGreaterThanField(string fieldName, string alias)
        {

            return d => (dynamic)d[fieldName] > (dynamic)d[alias];

        }
        public Func<IDictionary<string, object>, bool> EqualsField(string fieldName, string alias)
        {

            // With dynamic, == compares values for types that define it. Reference types without
            // an == operator are compared by reference.
            return d => (dynamic)d[fieldName] == (dynamic)d[alias];

        }
        public Func<IDictionary<string, object>, bool> NotEqualsField(string fieldName, string alias)
        {

            // Follows the same runtime rules as EqualsField, negated.
            return d => (dynamic)d[fieldName] != (dynamic)d[alias];

        }
    }
}
