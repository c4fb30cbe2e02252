/*
 * Builds predicates over records for comparison filters. Each public method captures the
 * comparison value, the field name and an operator lambda in a closure, and the returned function
 * calls Compare for every record it is applied to. The range methods split the value on the
 * two-character separator ";,". They then combine two Compare calls, or fall back to a one-sided
 * check when only one bound is usable. Compare reads the field from the record, compares strings
 * ordinally ignoring case, and converts the value to the field's runtime type otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelsaLor.Core.QueryEngine.NodeExecutors.FilterGenerators
{
    public class ComparisonFilterGenerator
    {
        public Func<object, bool> IsLessThan(string value, string fieldName)
        {
            // Nothing is compared or converted here; that happens only when the returned predicate
            // runs, so an unconvertible value shows up per record, not when the filter is built.
            Func<dynamic, dynamic, bool> isLessThan = (x, y) => { return x < y; };
            // The record arrives as dynamic, so the call to Compare is bound at runtime and the
            // object must be an IDictionary<string, object> by then.
            Func<dynamic, bool> isLessThanFunction = (t) => Compare(t, fieldName, value, isLessThan);

            return isLessThanFunction;
        }

        public Func<object, bool> IsGreaterThan(string value, string fieldName)
        {
            Func<dynamic, dynamic, bool> isGreaterThan = (x, y) => { return x > y; };
            Func<dynamic, bool> isGreaterThanFunction = (t) => Compare(t, fieldName, value, isGreaterThan);

            return isGreaterThanFunction;
        }

        public Func<object, bool> Between(string value, string fieldName)
        {
            // The separator is the literal pair ";,", so "10;,20" gives ["10","20"]; empty pieces
            // are dropped, so "10;," gives just ["10"].
            string[] values = value.Split(new string[] { ";," }, StringSplitOptions.RemoveEmptyEntries);
            
            if (values.Count() == 2)
            {
                if (!string.IsNullOrWhiteSpace(values[0]) && !string.IsNullOrWhiteSpace(values[1]))
                {
                    string value1 = values[0];
                    string value2 = values[1];

                    Func<dynamic, dynamic, bool> isNotBelow = (x, y) => x >= y;
                    Func<dynamic, dynamic, bool> isNotAbove = (x, y) => x <= y;
                    // Both ends are inclusive: with "10;,20" a field of 10 or 20 matches, while 21
                    // does not.
                    Func<dynamic, bool> betweenFunction = (t) => ((Compare(t, fieldName, value1, isNotBelow)) &&
                                                                  (Compare(t, fieldName, value2, isNotAbove)));

                    return betweenFunction;
                }
            }

            // Reached when a bound is whitespace: "10;, " keeps "10" as a lower bound, while "
            // ;,20" fails this test and falls through to an upper bound of "20".
            if (values.Count() == 1 || string.IsNullOrWhiteSpace(values[1]))
            {
                Func<dynamic, dynamic, bool> isAtLeast = (x, y) => x >= y;
                Func<dynamic, bool> lowerBoundFunction = (t) => Compare(t, fieldName, values[0], isAtLeast);

                return lowerBoundFunction;
            }

            Func<dynamic, dynamic, bool> isAtMost = (x, y) => x <= y;
            Func<dynamic, bool> upperBoundFunction = (t) => Compare(t, fieldName, values[1], isAtMost);

            return upperBoundFunction;
        }

        public Func<object, bool> NotLessThan(string value, string fieldName)
        {
            Func<dynamic, dynamic, bool> notLessThan = (x, y) => { return x >= y; };
            Func<dynamic, bool> notLessThanFunction = (t) => Compare(t, fieldName, value, notLessThan);

            return notLessThanFunction;
        }

        public Func<object, bool> NotGreaterThan(string value, string fieldName)
        {
            Func<dynamic, dynamic, bool> notGreaterThan = (x, y) => { return x <= y; };
            Func<dynamic, bool> notGreaterThanFunction = (t) => Compare(t, fieldName, value, notGreaterThan);

            return notGreaterThanFunction;
        }

        public Func<object, bool> NotBetween(string value, string fieldName)
        {
            string[] values = value.Split(new string[] { ";," }, StringSplitOptions.RemoveEmptyEntries);

            string value1 = "";
            string value2 = "";
            if (values.Count() == 2)
            {
                if (!string.IsNullOrWhiteSpace(values[0]) && !string.IsNullOrWhiteSpace(values[1]))
                {
                    value1 = values[0];
                    value2 = values[1];

                    Func<dynamic, dynamic, bool> isLessThan = (x, y) => x < y;
                    Func<dynamic, dynamic, bool> isGreaterThan = (x, y) => x > y;
                    // Strict comparisons exclude the bounds themselves: "10;,20" matches 9 and 21
                    // but not 10.
                    Func<dynamic, bool> notBetweenFunction = (t) => ((Compare(t, fieldName, value1, isLessThan)) ||
                                                                     (Compare(t, fieldName, value2, isGreaterThan)));

                    return notBetweenFunction;
                }
            }

            if (values.Count() == 1 || string.IsNullOrWhiteSpace(values[1]))
            {
                // With both bounds equal, the predicate becomes field < v or field > v, which
                // matches every value except v itself; "5" excludes only 5.
                value1 = value2 = values[0];
            }
            else
            {
                value1 = value2 = values[1];
            }

            Func<dynamic, dynamic, bool> isBelow = (x, y) => x < y;
            Func<dynamic, dynamic, bool> isAbove = (x, y) => x > y;
            Func<dynamic, bool> notBetweenSingleFunction = (t) => ((Compare(t, fieldName, value1, isBelow)) ||
                                                                   (Compare(t, fieldName, value2, isAbove)));

            return notBetweenSingleFunction;
        }

        private bool Compare(IDictionary<string, object> record, string fieldName, string compareValue, Func<object, object, bool> evaluateFunction)
        {
            dynamic fieldValue = record[fieldName];

            // A null field ignores the operator and matches only a null or empty comparison value.
            if (fieldValue == null)
            {
                return string.IsNullOrEmpty(compareValue);
            }

            var fieldType = fieldValue.GetType();

            // For strings, the operator is applied to the sign of the ordinal ignore-case result
            // against 0; field "apple" with value "Banana" gives a negative result, so IsLessThan
            // holds.
            if (fieldType.Name.Equals("String", StringComparison.OrdinalIgnoreCase))
            {
                var compareResult = string.Compare(fieldValue.ToString(), compareValue, StringComparison.OrdinalIgnoreCase);
                return evaluateFunction(compareResult, 0);
            }

            // An int field of 42 and the value "40" convert to 40, so IsGreaterThan evaluates 42 >
            // 40; a value that cannot convert makes ChangeType throw.
            var convertedValue = Convert.ChangeType(compareValue, fieldType);
            return evaluateFunction(fieldValue, convertedValue);
        }
    }
}
