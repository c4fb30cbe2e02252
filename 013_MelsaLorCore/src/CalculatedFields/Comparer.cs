/*
 * Answers the ordering tests by looking up the relational operator's entry in the shared join
 * comparison operator table and calling its Evaluator, so these tests follow whatever rules that
 * evaluator applies to mixed or null values.
 */
using MelsaLor.Framework.Models;

namespace MelsaLor.Core.CalculatedFields
{
    /// <summary>
    /// Ordering tests on two evaluated values, through the relational operators' evaluators.
    /// </summary>
    internal static class Comparer
    {
        /// <summary>
        /// Each test looks its operator up again on every call.
        /// </summary>
        public static bool IsGreaterThan(object x, object y)
        {
            return ComparisonOperatorManager.JoinComparisonOperators[">"].Evaluator(x, y);
        }

        public static bool IsGreaterThanOrEquals(object x, object y)
        {
            return ComparisonOperatorManager.JoinComparisonOperators[">="].Evaluator(x, y);
        }

        public static bool IsLessThan(object x, object y)
        {
            return ComparisonOperatorManager.JoinComparisonOperators["<"].Evaluator(x, y);
        }

        public static bool IsLessThanOrEquals(object x, object y)
        {
            return ComparisonOperatorManager.JoinComparisonOperators["<="].Evaluator(x, y);
        }
    }
}
