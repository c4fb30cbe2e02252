/*
 * Maps many spellings of a date part to one canonical name, then uses that name as the key into
 * the dialect tables held by DatabaseConstants. GetFullDatePart does the normalisation. The three
 * lookup methods each pass its result to a different table: DateParts, DateFunctions or
 * ToCharFunctions. Subclasses that emit date-function SQL call these lookups, and can override
 * DatabaseConstants to supply another database's tables.
 */
using System;

using MelsaLor.DataAdaptor.RDBMS.Constants;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Components.ExpressionEvaluations.Functions;
using MelsaLor.Framework.Constants;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators
{
    public abstract class DateFunctionTokenCommandGenerator : DatabaseFunctionTokenCommandGenerator
    {
        public DateFunctionTokenCommandGenerator(ExpressionCommandGeneratorVisitor visitor) : base(visitor)
        {
        }

        /// <summary>
        /// A new DatabaseConstants is built on each read. An override here changes the tables seen
        /// by GetDatePart, GetDateFunction and GetToCharFunction together.
        /// </summary>
        public virtual DatabaseConstants DatabaseConstants => new DatabaseConstants();

        /// <summary>
        /// Matching ignores case because of ToLower, so "YYYY" gives "year". A null argument throws
        /// at ToLower. An unrecognised spelling such as "fortnight" falls through every case and
        /// returns an empty string, which callers then use as a table key.
        /// </summary>
        public string GetFullDatePart(string datePart)
        {
            string result = string.Empty;

            var datePartLower = datePart.ToLower();

            switch (datePartLower)
            {
                case "yy":
                case "yyyy":
                case "year":
                    result = "year";
                    break;

                // "m" and "mm" mean month here, so minutes must be written as "mi", "n", "i" or
                // "minute".
                case "mm":
                case "m":
                case "month":
                    result = "month";
                    break;

                case "dayofyear":
                    result = "dayofyear";
                    break;

                case "dd":
                case "d":
                case "day":
                    result = "day";
                    break;

                case "qq":
                case "q":
                case "quarter":
                    result = "quarter";
                    break;

                // Week abbreviations map to "week"; weekday abbreviations map to "dayofweek".
                case "wk":
                case "ww":
                case "week":
                    result = "week";
                    break;

                case "w":
                case "weekday":
                case "dw":
                case "dayofweek":
                    result = "dayofweek";
                    break;

                case "h":
                case "hh":
                case "hour":
                    result = "hour";
                    break;

                case "i":
                case "n":
                case "minute":
                case "mi":
                    result = "minute";
                    break;

                case "s":
                case "second":
                case "ss":
                    result = "second";
                    break;

                case "ms":
                case "millisecond":
                    result = "millisecond";
                    break;

                case "mcs":
                case "microsecond":
                    result = "microsecond";
                    break;

                case "ns":
                case "nanosecond":
                    result = "nanosecond";
                    break;
            }

            return result;
        }

        /// <summary>
        /// Example: "yy" normalises to "year", and the result is DateParts["year"].
        /// </summary>
        public virtual string GetDatePart(string datePart)
        {
            return DatabaseConstants.DateParts[GetFullDatePart(datePart)];
        }

        public virtual string GetDateFunction(string datePart)
        {
            return DatabaseConstants.DateFunctions[GetFullDatePart(datePart)];
        }

        public virtual string GetToCharFunction(string datePart)
        {
            return DatabaseConstants.ToCharFunctions[GetFullDatePart(datePart)];
        }
    }
}
