/*
 * Builds a fixed, process-wide table of SQL-style comparison operators and the predicates that
 * evaluate them. The static constructor fills two dictionaries once. The first maps keys (plain
 * names, bare symbols, and symbols with a data-type suffix) to a ComparisonOperator holding its
 * symbol, category, evaluator delegate and the key of a partner entry. The second maps each
 * directional key to its mirrored form. Callers look entries up through JoinComparisonOperators,
 * run an entry's Evaluator on an operand array, and call GetReverse when the two operands trade
 * places. Every evaluator compares through dynamic binding and turns any exception into false.
 */
using System;
using System.Collections.Generic;
using MelsaLor.Framework.Constants;

namespace MelsaLor.Framework.Models
{
    /// <summary>
    /// ComparisonOperatorManager Class
    /// </summary>
    public class ComparisonOperatorManager
    {
        /// <summary>
        /// Shared by every caller for the life of the process and filled only by the static
        /// constructor, so its keys stay fixed unless a caller edits the dictionary that
        /// JoinComparisonOperators hands out.
        /// </summary>
        private static Dictionary<string, ComparisonOperator> comparisonOperators;        
        /// <summary>
        /// Holds the directional operators, named, symbol and typed; every other key is symmetric
        /// and is returned unchanged by GetReverse.
        /// </summary>
        private static Dictionary<string, string> ReverseOperators;
        /// <summary>
        /// Static constructor.
        /// </summary>
        static ComparisonOperatorManager()
        {
            // Dictionary.Add throws on a repeated key, so a duplicate anywhere in this list would
            // make the static constructor fail and leave the type unusable for the rest of the
            // process.
            comparisonOperators = new Dictionary<string, ComparisonOperator>();
            // The empty-string key maps to an = comparison in the COUNT category and, unlike every
            // other entry here, sets no NegativeKey.
            comparisonOperators.Add(string.Empty, new ComparisonOperator() { Operator = "=", ComparisonType = ComparisonType.COUNT, Evaluator = Equal });
            // NegativeKey names another key in this same table; the null pair and the blank pair
            // point at each other, so a second lookup swaps either one for its opposite.
            comparisonOperators.Add("IS NOT NULL", new ComparisonOperator() { Operator = "IS NOT NULL", ComparisonType = ComparisonType.NOT_NULL_CONDITION, Evaluator = IsNotNull, NegativeKey = "IS NULL" });
            comparisonOperators.Add("IS NULL", new ComparisonOperator() { Operator = "IS NULL", ComparisonType = ComparisonType.NULL_CONDITION, Evaluator = IsNull, NegativeKey = "IS NOT NULL" });
            // Value and ValueOnMemory spell the same constant in lower case and capitalized form,
            // the capitalized one matching what Boolean.ToString prints.
            comparisonOperators.Add("=true", new ComparisonOperator() { Operator = "=", Value = "true", ValueOnMemory = "True", ComparisonType = ComparisonType.CATEGORY_BOOLEAN_TRUE, TelteraDataType = "boolean", Evaluator = Equal, NegativeKey = "<>true" });
            // Both boolean entries use Operator "=" and the Equal evaluator and differ only in the
            // constant they carry, so "<>true" is expressed as equality with false rather than
            // with the <> symbol.
            comparisonOperators.Add("<>true", new ComparisonOperator() { Operator = "=", Value = "false", ValueOnMemory = "False", ComparisonType = ComparisonType.CATEGORY_BOOLEAN_FALSE, TelteraDataType = "boolean", Evaluator = Equal, NegativeKey = "=true" });
            // Both blank entries carry an empty constant, and their evaluators alone decide the
            // match; IsBlank and IsNotBlank read only the first operand.
            comparisonOperators.Add("isblank", new ComparisonOperator() { Operator = "=", Value = string.Empty, ValueOnMemory = string.Empty, ComparisonType = ComparisonType.BLANK_CONDITION, Evaluator = IsBlank, NegativeKey = "isnotblank" });
            comparisonOperators.Add("isnotblank", new ComparisonOperator() { Operator = "=", Value = string.Empty, ValueOnMemory = string.Empty, ComparisonType = ComparisonType.NOT_BLANK_CONDITION, Evaluator = IsNotBlank, NegativeKey = "isblank" });
            //Relational operator
            comparisonOperators.Add("origin", new ComparisonOperator() { Operator = "=", ComparisonType = ComparisonType.CATEGORY_EQUAL, Evaluator = Equal, NegativeKey = "notequal" });
            comparisonOperators.Add("notequal", new ComparisonOperator() { Operator = "<>", ComparisonType = ComparisonType.CATEGORY_NOT_EQUAL, Evaluator = NotEqual, NegativeKey = "origin" });
            // For directional keys, NegativeKey is the same mirrored key that GetReverse returns:
            // greaterthan pairs with lessthan, not with lessthanorequalwith.
            comparisonOperators.Add("greaterthan", new ComparisonOperator() { Operator = ">", ComparisonType = ComparisonType.CATEGORY_GREATER_THAN, Evaluator = GreaterThan, NegativeKey = "lessthan" });
            comparisonOperators.Add("lessthan", new ComparisonOperator() { Operator = "<", ComparisonType = ComparisonType.CATEGORY_LESS_THAN, Evaluator = LessThan, NegativeKey = "greaterthan" });
            comparisonOperators.Add("greaterthanorequalwith", new ComparisonOperator() { Operator = ">=", ComparisonType = ComparisonType.CATEGORY_GREATER_THAN_EQUAL, Evaluator = GreaterThanOrEqual, NegativeKey = "lessthanorequalwith" });
            comparisonOperators.Add("lessthanorequalwith", new ComparisonOperator() { Operator = "<=", ComparisonType = ComparisonType.CATEGORY_LESS_THAN_EQUAL, Evaluator = LessThanOrEqual, NegativeKey = "greaterthanorequalwith" });
            // The bare symbols repeat the named relational set under the RELATIONAL_OPERATOR
            // categories, with the symbol serving as both key and Operator.
            comparisonOperators.Add("=", new ComparisonOperator() { Operator = "=", ComparisonType = ComparisonType.RELATIONAL_OPERATOR_EQUAL, Evaluator = Equal, NegativeKey = "<>" });
            comparisonOperators.Add("<>", new ComparisonOperator() { Operator = "<>", ComparisonType = ComparisonType.RELATIONAL_OPERATOR_NOT_EQUAL, Evaluator = NotEqual, NegativeKey = "=" });
            comparisonOperators.Add(">", new ComparisonOperator() { Operator = ">", ComparisonType = ComparisonType.RELATIONAL_OPERATOR_GREATER_THAN, Evaluator = GreaterThan, NegativeKey = "<" });
            comparisonOperators.Add("<", new ComparisonOperator() { Operator = "<", ComparisonType = ComparisonType.RELATIONAL_OPERATOR_LESS_THAN, Evaluator = LessThan, NegativeKey = ">" });
            comparisonOperators.Add(">=", new ComparisonOperator() { Operator = ">=", ComparisonType = ComparisonType.RELATIONAL_OPERATOR_GREATER_THAN_OR_EQUAL, Evaluator = GreaterThanOrEqual, NegativeKey = "<=" });
            comparisonOperators.Add("<=", new ComparisonOperator() { Operator = "<=", ComparisonType = ComparisonType.RELATIONAL_OPERATOR_LESS_THAN_OR_EQUAL, Evaluator = LessThanOrEqual, NegativeKey = ">=" });
            //datetime
            comparisonOperators.Add("=datetime", new ComparisonOperator() { Operator = "=", ComparisonType = ComparisonType.DATATIME_EQUAL, TelteraDataType = "datetime", Evaluator = Equal, NegativeKey = "<>datetime" });
            // The typed families keep the same six symbols but append a type suffix to the key and
            // set TelteraDataType; they share the same dynamic evaluators, so the runtime types of
            // the operands decide how each comparison binds.
            comparisonOperators.Add("<>datetime", new ComparisonOperator() { Operator = "<>", ComparisonType = ComparisonType.DATETIME_NOT_EQUAL, TelteraDataType = "datetime", Evaluator = NotEqual, NegativeKey = "=datetime" });
            comparisonOperators.Add(">datetime", new ComparisonOperator() { Operator = ">", ComparisonType = ComparisonType.DATETIME_GREATER_THAN, TelteraDataType = "datetime", Evaluator = GreaterThan, NegativeKey = "<datetime" });
            comparisonOperators.Add("<datetime", new ComparisonOperator() { Operator = "<", ComparisonType = ComparisonType.DATETIME_LESS_THAN, TelteraDataType = "datetime", Evaluator = LessThan, NegativeKey = ">datetime" });
            comparisonOperators.Add(">=datetime", new ComparisonOperator() { Operator = ">=", ComparisonType = ComparisonType.DATETIME_GREATER_THAN_OR_EQUAL, TelteraDataType = "datetime", Evaluator = GreaterThanOrEqual, NegativeKey = "<=datetime" });
            comparisonOperators.Add("<=datetime", new ComparisonOperator() { Operator = "<=", ComparisonType = ComparisonType.DATETIME_LESS_THAN_OR_EQUAL, TelteraDataType = "datetime", Evaluator = LessThanOrEqual, NegativeKey = ">=datetime" });
            //numeric
            comparisonOperators.Add("=numeric", new ComparisonOperator() { Operator = "=", ComparisonType = ComparisonType.NUMERIC_EQUAL, TelteraDataType = TelteraDataType.NUMERIC, Evaluator = Equal, NegativeKey = "<>numeric" });
            comparisonOperators.Add("<>numeric", new ComparisonOperator() { Operator = "<>", ComparisonType = ComparisonType.NUMERIC_NOT_EQUAL, TelteraDataType = TelteraDataType.NUMERIC, Evaluator = NotEqual, NegativeKey = "=numeric" });
            comparisonOperators.Add(">numeric", new ComparisonOperator() { Operator = ">", ComparisonType = ComparisonType.NUMERIC_GREATER_THAN, TelteraDataType = TelteraDataType.NUMERIC, Evaluator = GreaterThan, NegativeKey = "<numeric" });
            comparisonOperators.Add("<numeric", new ComparisonOperator() { Operator = "<", ComparisonType = ComparisonType.NUMERIC_LESS_THAN, TelteraDataType = TelteraDataType.NUMERIC, Evaluator = LessThan, NegativeKey = ">numeric" });
            comparisonOperators.Add(">=numeric", new ComparisonOperator() { Operator = ">=", ComparisonType = ComparisonType.NUMERIC_GREATER_THAN_OR_EQUAL, TelteraDataType = TelteraDataType.NUMERIC, Evaluator = GreaterThanOrEqual, NegativeKey = "<=numeric" });
            comparisonOperators.Add("<=numeric", new ComparisonOperator() { Operator = "<=", ComparisonType = ComparisonType.NUMERIC_LESS_THAN_OR_EQUAL, TelteraDataType = TelteraDataType.NUMERIC, Evaluator = LessThanOrEqual, NegativeKey = ">=numeric" });
            //byte
            comparisonOperators.Add("=byte", new ComparisonOperator() { Operator = "=", ComparisonType = ComparisonType.BINARY_EQUAL, TelteraDataType = TelteraDataType.BINARY, Evaluator = Equal, NegativeKey = "<>byte" });
            comparisonOperators.Add("<>byte", new ComparisonOperator() { Operator = "<>", ComparisonType = ComparisonType.BINARY_NOT_EQUAL, TelteraDataType = TelteraDataType.BINARY, Evaluator = NotEqual, NegativeKey = "=byte" });
            comparisonOperators.Add(">byte", new ComparisonOperator() { Operator = ">", ComparisonType = ComparisonType.BINARY_GREATER_THAN, TelteraDataType = TelteraDataType.BINARY, Evaluator = GreaterThan, NegativeKey = "<byte" });
            comparisonOperators.Add("<byte", new ComparisonOperator() { Operator = "<", ComparisonType = ComparisonType.BINARY_LESS_THAN, TelteraDataType = TelteraDataType.BINARY, Evaluator = LessThan, NegativeKey = ">byte" });
            comparisonOperators.Add(">=byte", new ComparisonOperator() { Operator = ">=", ComparisonType = ComparisonType.BINARY_GREATER_THAN_OR_EQUAL, TelteraDataType = TelteraDataType.BINARY, Evaluator = GreaterThanOrEqual, NegativeKey = "<=byte" });
            comparisonOperators.Add("<=byte", new ComparisonOperator() { Operator = "<=", ComparisonType = ComparisonType.BINARY_LESS_THAN_OR_EQUAL, TelteraDataType = TelteraDataType.BINARY, Evaluator = LessThanOrEqual, NegativeKey = ">=byte" });

            // ReverseOperators holds only directional keys: four named ones plus four symbol
            // shapes times four suffixes, 20 in all. Each key maps to its mirror, so applying
            // GetReverse twice gives back the original key.
            ReverseOperators = new Dictionary<string, string>();
            ReverseOperators.Add("greaterthan", "lessthan");
            ReverseOperators.Add("lessthan", "greaterthan");
            ReverseOperators.Add("greaterthanorequalwith", "lessthanorequalwith");
            ReverseOperators.Add("lessthanorequalwith", "greaterthanorequalwith");
            // The symbol and typed forms mirror the same way, for example ">datetime" and "<datetime".
            foreach (var type in new[] { string.Empty, "datetime", "numeric", "byte" })
            {
                // With the empty suffix this adds the bare symbols ">", "<", ">=" and "<="; the
                // named keys use different spellings, so none of these collide with them.
                ReverseOperators.Add(">" + type, "<" + type);
                ReverseOperators.Add("<" + type, ">" + type);
                ReverseOperators.Add(">=" + type, "<=" + type);
                ReverseOperators.Add("<=" + type, ">=" + type);
            }
        }

        /// <summary>
        /// Gets the dictionary of all valid operators
        /// </summary>
        public static Dictionary<string, ComparisonOperator> JoinComparisonOperators
        {
            // Returns the same dictionary instance every time, not a copy, so any change made
            // through it is seen by every later lookup.
            get { return comparisonOperators; }
        }
        
        /// <summary>
        /// Gets the reverse operator.
        /// </summary>
        /// <param name="comparisonOperator">The comparison operator.</param>
        /// <returns></returns>
        public static string GetReverse(string comparisonOperator)
        {
            // Unknown names and the symmetric forms such as "=" or "<>datetime" fall through and
            // come back unchanged.
            if (ReverseOperators.ContainsKey(comparisonOperator))
            {
                // Mirroring serves swapped operands, since a >= b holds exactly when b <= a; for
                // example ">=numeric" comes back as "<=numeric". A null argument makes ContainsKey
                // throw ArgumentNullException before this point is reached.
                return ReverseOperators[comparisonOperator];
            }
            else
            {
                return comparisonOperator;
            }
        }

        /// <summary>
        /// Greaters than.
        /// </summary>
        /// <param name="args">The args.</param>
        /// <returns></returns>
        private static bool GreaterThan(params object[] args)
        {
            // Unlike the >= and <= evaluators there is no null check here; any binder error lands
            // in the catch and gives false. For example 3 > 2.5 binds to a double comparison and
            // is true, while "a" > "b" has no > operator for strings and yields false.
            try
            {
                return (dynamic)args[0] > args[1];
            }
            catch 
            {
                // Also reached when args has fewer than two elements, because the indexing throws.
                return false;
            }
        }

        /// <summary>
        /// Greaters than or equal.
        /// </summary>
        /// <param name="args">The args.</param>
        /// <returns></returns>
        private static bool GreaterThanOrEqual(params object[] args)
        {
            // HasNullArgument receives the args array itself, so every operand is checked for null
            // or DBNull, not just the first two.
            try
            {
                if (!HasNullArgument(args))
                {
                    return (dynamic)args[0] >= args[1];
                }

                // With a null or DBNull operand the ordering test is replaced by dynamic ==, so
                // the result is true only when both sides compare equal, never because one side is
                // larger.
                return (dynamic)args[0] == args[1];
            }
            catch 
            {
                return false;
            }
        }

        /// <summary>
        /// Less than.
        /// </summary>
        /// <param name="args">The args.</param>
        /// <returns></returns>
        private static bool LessThan(params object[] args)
        {
            try
            {
                // Mirrors GreaterThan: no null check, and false on any binder or indexing
                // exception.
                return (dynamic)args[0] < args[1];
            }
            catch 
            {
                return false;
            }
        }

        /// <summary>
        /// Less than or equal.
        /// </summary>
        /// <param name="args">The args.</param>
        /// <returns></returns>
        private static bool LessThanOrEqual(params object[] args)
        {
            try
            {
                // Same null handling as GreaterThanOrEqual: an ordering test for two non-null
                // operands, equality otherwise.
                if (!HasNullArgument(args))
                {
                    return (dynamic)args[0] <= args[1];
                }

                return (dynamic)args[0] == args[1];
            }
            catch 
            {
                return false;
            }
        }

        /// <summary>
        /// Equals.
        /// </summary>
        /// <param name="args">The args.</param>
        /// <returns></returns>
        private static bool Equal(params object[] args)
        {
            try
            {
                if (!HasNullArgument(args))
                {
                    // Equality follows the runtime types: 2 == 2.0 binds to numeric equality and
                    // is true, and two strings compare by value rather than by reference.
                    return (dynamic)args[0] == args[1];
                }

                return (dynamic)args[0] == args[1];
            }
            catch
            {
                // Operand types with no == between them, or fewer than two args, end here as
                // false.
                return false;
            }
        }

        /// <summary>
        /// Nots the equal.
        /// </summary>
        /// <param name="args">The args.</param>
        /// <returns></returns>
        private static bool NotEqual(params object[] args)
        {
            // This is not the complement of Equal when something fails: if binding or indexing
            // throws, both Equal and NotEqual return false.
            try
            {
                if (!HasNullArgument(args))
                {
                    return (dynamic)args[0] != args[1];
                }

                return (dynamic)args[0] != args[1];
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Determines whether is null.
        /// </summary>
        /// <param name="args">The args.</param>
        /// <returns></returns>
        private static bool IsNull(params object[] args)
        {
            try
            {
                // Only the first operand is read, and both a null reference and DBNull.Value count
                // as null.
                dynamic arg = args[0];
                return arg == null || DBNull.Value.Equals(arg);
            }
            catch 
            {
                // An empty args array throws on indexing and lands here, so IsNull and IsNotNull
                // both report false for it.
                return false;
            }
        }

        /// <summary>
        /// Determines whether [is blank] [the specified args].
        /// </summary>
        /// <param name="args">The args.</param>
        /// <returns></returns>
        public static bool IsBlank(params object[] args)
        {
            try
            {
                // Blank means null or the empty string. DBNull, whitespace such as " " and
                // non-string values such as 0 are not blank.
                dynamic firstArg = args[0];

                if (null == firstArg)
                {
                    return true;
                }

                var type = firstArg.GetType();

                // The type test runs first and && short-circuits, so the comparison with
                // string.Empty is attempted only on strings.
                if (type == typeof(string) && firstArg == string.Empty)
                {
                    return true;
                }

                return false;
            }
            catch
            {
                return false;
            }            
        }

        /// <summary>
        /// Determines whether [is not blank] [the specified args].
        /// </summary>
        /// <param name="args">The args.</param>
        /// <returns></returns>
        public static bool IsNotBlank(params object[] args)
        {
            try
            {
                // Gives the opposite of IsBlank for every first operand that can be read; only an
                // empty args array makes both return false.
                dynamic firstArg = args[0];

                if (null == firstArg)
                {
                    return false;
                }

                var type = firstArg.GetType();

                if (type == typeof(string) && firstArg == string.Empty)
                {
                    return false;
                }

                return true;
            }
            catch 
            {
                return false;
            }            
        }

        /// <summary>
        /// Determines whether is not null.
        /// </summary>
        /// <param name="args">The args.</param>
        /// <returns></returns>
        private static bool IsNotNull(params object[] args)
        {
            try
            {
                // Tests for null first and DBNull second, giving the negation of IsNull whenever
                // the first operand can be read.
                dynamic firstArg = args[0];
                bool bReturn = firstArg != null;

                if (bReturn)
                {
                    bReturn = !DBNull.Value.Equals(firstArg);
                }

                return bReturn;
            }
            catch 
            {
                return false;
            }            
        }

        /// <summary>
        /// Determines whether [has null argument] [the specified args].
        /// </summary>
        /// <param name="args">The args.</param>
        /// <returns></returns>
        public static bool HasNullArgument(params object[] args)
        {
            // Stops at the first null or DBNull and returns false for an empty array. There is no
            // try/catch, so a null array makes foreach throw to the caller.
            foreach (var arg in args)
            {
                // Checking arg == null first keeps GetType from running on a null reference, and
                // matching the DBNull type catches DBNull.Value, the only DBNull instance.
                if (arg == null || typeof(DBNull) == arg.GetType())
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Determines whether [is null value] [the specified arg].
        /// </summary>
        /// <param name="arg">The arg.</param>
        /// <returns></returns>
        public static bool IsNullValue(dynamic arg)
        {
            // Single-value form of the IsNull test: it takes the value directly instead of an args
            // array, and it has no try/catch.
            return arg == null || DBNull.Value.Equals(arg);
        }
    }
}
