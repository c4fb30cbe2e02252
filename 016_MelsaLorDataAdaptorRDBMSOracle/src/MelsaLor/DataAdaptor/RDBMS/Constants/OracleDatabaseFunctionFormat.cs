/*
 * Supplies the Oracle SQL fragments used to build queries: format strings with {0} and {1}
 * placeholders for date differences, null checks and date or time casts. ConvertToDateTime wraps
 * the value through the base class and then converts it to a timestamp. The null and not-null
 * checks are the same in their plain and text forms, since Oracle stores an empty string as null.
 * The cast formats choose between a fixed ISO mask for table fields and Oracle's default
 * conversion for other values.
 */
using System;
using MelsaLor.Framework.Models;
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators;

namespace MelsaLor.DataAdaptor.RDBMS.Constants
{
    public class OracleDatabaseFunctionFormat : DatabaseFunctionFormat
    {
        // The ISO forms that table date and time text is stored in.
        const string DefaultDateFormatPattern = "YYYY-MM-DD";
        const string DefaultTimeFormatPattern = "HH24:MI:SS";

        public OracleDatabaseFunctionFormat()
        {

        }

        public override string DateDiffMonthFormat
        {
            get
            {
                // MONTHS_BETWEEN can return a fraction, and TRUNC keeps only the whole months.
                return @"TRUNC(MONTHS_BETWEEN(({0}), ({1})))";
            }
        }

        public override string DateDiffYearFormat
        {
            get
            {
                // see the detail: http://stackoverflow.com/questions/945373/oracle-number-of-years-between-two-dates
                return @"TRUNC((({0}) - ({1}))/365)";
            }
        }

        public override string DateDiffDayFormat
        {
            get
            {
                // Both operands are parenthesised so that compound expressions subtract as a
                // whole.
                return @"({0}) - ({1})";
            }
        }

        public override string CheckBlankFormatText
        {
            get
            {
                return "({0} is null)";
            }
        }

        public override string CheckNotBlankFormat
        {
            get
            {
                return "({0} is not null)";
            }
        }

        public override string CheckNotBlankFormatText
        {
            get
            {
                return "({0} is not null)";
            }
        }

        public override string CheckNullFormat
        {
            get
            {
                return "({0} is null)";
            }
        }

        public override string CheckNullFormatText
        {
            get
            {
                return "({0} is null)";
            }
        }

        public override string CheckNotNullFormat
        {
            get
            {
                return "({0} is not null)";
            }
        }

        public override string CheckNotNullFormatText
        {
            get
            {
                return "({0} is not null)";
            }
        }

        public override string ConvertToDateTime(string value, string wrapByPattern = "'{0}'")
        {
            var wrappedValue = base.ConvertToDateTime(value, wrapByPattern);
            // The mask expects a full date with time and fractional seconds, such as '2000-01-31
            // 13:45:00.5'.
            return String.Format(@"TO_TIMESTAMP({0},{1})", wrappedValue, @"'YYYY-MM-DD HH24:mi:ss.ff'");
        }

        public override string CastToDateFormat(bool isTableField = true)
        {
            if (isTableField)
                return "TO_DATE({0}, '" + DefaultDateFormatPattern + "')";
            else
                return @"TO_DATE({0})";
        }

        public override string CastToTimeFormat(bool isTableField = true)
        {
            if (isTableField)
                return "TO_TIMESTAMP({0}, '" + DefaultTimeFormatPattern + "')";
            else
                return @"TO_TIMESTAMP('1900-01-01 ' || {0})";
        }
    }
}
