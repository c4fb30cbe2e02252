using System;
using System.Collections.Generic;
using MelsaLor.Framework.Constants;

namespace MelsaLor.DataAdaptor.RDBMS.Constants
{
    /// <summary>
    /// Database Constant
    /// </summary>
    public class DatabaseConstants
    {
        // Sub-tree keys of the function tokens. The tokens key their parameters by position
        // (ExpressionKeyWord); CAST and CONVERT keep their first part under Function and their
        // second under ValueKey, a style under StyleKey.
        public const string ExpressionKey = ExpressionKeyWord.Function;
        public const string DataTypeKey = ExpressionKeyWord.ValueKey;
        public const string DataFormatKey = ExpressionKeyWord.StyleKey;
        public const string DatePartKey = "0";
        public const string IntervalKey = "1";
        public const string DateKey = "2";
        public const string Date1Key = "1";
        public const string Date2Key = "2";
        public const string FieldKey = "0";
        public const string FromValueKey = "1";
        public const string ToValueKey = "2";
        // CASE tokens key their parts by the keyword before each part (FlowToken).
        public const string MainExpressionKey = FunctionExpressionKeyWord.Case;
        public const string WhenConditionKey = Database.DatabaseKeyWords.When;
        public const string WhenResultKey = Database.DatabaseKeyWords.Then;
        public const string ElseKey = Database.DatabaseKeyWords.Else;

        /// <summary>
        /// Gets Date parts
        /// </summary>
        public virtual Dictionary<string, string> DateParts => new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "Year", "yyyy" },
            { "Quarter", "qq" },
            { "Month", "mm" },
            { "DayOfYear", "dy" },
            { "Day", "dd" },
            { "Week", "ISOwk" },
            { "Weekday", "dw" },
            { "Hour", "hh" },
            { "Minute", "mi" },
            { "Second", "ss" },
            { "Millisecond", "ms" },
            { "Microsecond", "mcs" }
        };

        /// <summary>
        /// Gets Date function
        /// </summary>
        public virtual Dictionary<string, string> DateFunctions => new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "Day", "Day({0})" }
        };

        /// <summary>
        /// Gets ToChar function
        /// </summary>
        public virtual Dictionary<string, string> ToCharFunctions => new Dictionary<string, string>();
    }
}
