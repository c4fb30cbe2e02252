/*
 * Builds Oracle SQL for date add, date difference and date part tokens. Each generator takes its
 * children's generated SQL from the visitor's NodeData and normalises the date-part child through
 * the inherited GetFullDatePart. It then picks a template by that normalised code. Add uses
 * ADD_MONTHS for month and year steps and interval arithmetic otherwise. Difference subtracts DATE
 * values and scales the day count. Part routes to character formatting, the system date or
 * extraction.
 */
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators;
using MelsaLor.DataAdaptor.RDBMS.Constants;
using MelsaLor.DataAdaptor.RDBMS.Oracle.Constants;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Components.ExpressionEvaluations.Functions;
using MelsaLor.Framework.Constants;
using System;
using System.Linq;
using System.Text;

namespace MelsaLor.DataAdaptor.RDBMS.Oracle.CommandGenerators
{
    public class OracleDateAddTokenCommandGenerator : DateAddTokenCommandGenerator
    {
        public OracleDateAddTokenCommandGenerator(ExpressionCommandGeneratorVisitor visitor) : base(visitor) { }

        public override DatabaseFunction DatabaseFunction
        {
            get
            {
                return new OracleDatabaseFunction();
            }
        }

        public override DatabaseConstants DatabaseConstants
        {
            get
            {
                return new OracleDatabaseConstants();
            }
        }

        /// <summary>
        /// The date-part child is normalised first, because both the template and the interval unit
        /// are chosen from the normalised code.
        /// </summary>
        public override string GenerateSelfCommand(Token token)
        {
            var dateDiffToken = (DatabaseFunctionToken)token;
            var subTrees = dateDiffToken.SubTrees;

            var datePart = visitor.NodeData[((Token)subTrees[DatabaseConstants.DatePartKey]).TokenId];
            var tmp = GetFullDatePart(datePart);
            var interval = visitor.NodeData[((Token)subTrees[DatabaseConstants.IntervalKey]).TokenId];
            var date = visitor.NodeData[((Token)subTrees[DatabaseConstants.DateKey]).TokenId];

            return GenerateSelfCommand(tmp, interval, date);
        }

        public override string GenerateSelfCommand(string inputtedDatePart, string interval, string date)
        {
            // Format arguments are date, interval and unit. Part YYYY, interval 3 and date d give
            // ADD_MONTHS(d, (3) * 12), and the unit YEAR is ignored because that template has no
            // {2}. Part DD gives (d + INTERVAL '3' DAY).
            return string.Format(GetDateAddCommand(inputtedDatePart), date, interval, GetDivider(inputtedDatePart));

        }

        /// <summary>
        /// Equals here is case-sensitive, so only the upper-case codes reach the ADD_MONTHS
        /// templates; every other code falls to the interval template, and a null part throws at
        /// the first Equals.
        /// </summary>
        public string GetDateAddCommand(string datePart)
        {
            var dateAddCommand = string.Empty;
            if (datePart.Equals("YYYY"))
            {
                dateAddCommand = "ADD_MONTHS({0}, ({1}) * 12)";
            }
            else if (datePart.Equals("MM") || datePart.Equals("GETDATE"))
            {
                dateAddCommand = "ADD_MONTHS({0}, {1})";
            }
            else
            {
                // The interval sits inside quotes, so Oracle reads it as literal interval text
                // rather than as a computed expression.
                dateAddCommand = "({0} + INTERVAL '{1}' {2})";
            }

            return dateAddCommand;
        }

        /// <summary>
        /// The switch is case-sensitive, and an unknown code leaves the unit empty, giving INTERVAL
        /// 'n' with no unit.
        /// </summary>
        public string GetDivider(string datePart)
        {
            var value = string.Empty;
            switch (datePart)
            {
                case "SS": value = "SECOND"; break;
                case "MI": value = "MINUTE"; break;
                case "HH24": value = "HOUR"; break;
                case "DD": value = "DAY"; break;
                case "MM": value = string.Empty; break;
                case "YYYY": value = "YEAR"; break;
                case "GETDATE": value = string.Empty; break;
                case "HOUROFDAY": value = "HOUR"; break;
                case "MINUTEOFHOUR": value = "MINUTE"; break;
                case "SECONDOFMINUTE": value = "SECOND"; break;
            }
            return value;
        }
    }

    public class OracleDateDiffTokenCommandGenerator : DateDiffTokenCommandGenerator
    {
        public OracleDateDiffTokenCommandGenerator(ExpressionCommandGeneratorVisitor visitor) : base(visitor) { }

        public override DatabaseConstants DatabaseConstants
        {
            get
            {
                return new OracleDatabaseConstants();
            }
        }

        public override string GenerateSelfCommand(Token token)
        {
            var dateDiffToken = (DatabaseFunctionToken)token;
            var subTrees = dateDiffToken.SubTrees;

            var datePart = visitor.NodeData[((Token)subTrees[DatabaseConstants.DatePartKey]).TokenId];
            var tmp = GetFullDatePart(datePart);
            var startDate = visitor.NodeData[((Token)subTrees[DatabaseConstants.Date1Key]).TokenId];
            var endDate = visitor.NodeData[((Token)subTrees[DatabaseConstants.Date2Key]).TokenId];
            // Fills in start, end and scale. A part of gethour with start s and end e gives
            // (CAST(e AS DATE) - CAST(s AS DATE)) * 24, which is end minus start and is negative
            // when end is earlier.
            var result = string.Format(GetDateDiffExp(tmp), startDate, endDate, GetDateDiffValueEnd(tmp));

            // CEIL rounds toward positive infinity, so a 1.5 hour gap becomes 2 and a -1.5 gap
            // becomes -1.
            return string.Format("CEIL({0})", result);
        }

        private string GetDateDiffExp(string datePart)
        {
            // Every part takes the difference in days; GetDateDiffValueEnd scales it to the part.
            return "(CAST({1} AS DATE) - CAST({0} AS DATE)){2}";
        }

        private string GetDateDiffValueEnd(string datePart)
        {
            var value = string.Empty;
            // Lower-casing makes the match ignore case. A part not listed leaves the suffix empty,
            // so the difference stays in days.
            datePart = datePart.ToLower();
            switch (datePart)
            {
                case "getsecond": value = "  * 24 * 60 * 60"; break;
                case "getminute": value = " * 24 * 60"; break;
                case "gethour": value = " * 24"; break;
                case "getday": value = ""; break;
                case "getweek": value = " / 7"; break;
                case "getmonth": value = "/ 30"; break;
                // Month and year divide by fixed lengths of 30 and 365.25 days before CEIL is
                // applied.
                case "getyear": value = " / 365.25"; break;
                case "hourofday": value = " * 24"; break;
                case "minuteofhour": value = " * 24 * 60"; break;
                case "secondofminute": value = "  * 24 * 60 * 60"; break;
            }

            return value;
        }
    }

    public class OracleDatePartTokenCommandGenerator : DatePartTokenCommandGenerator
    {
        public OracleDatePartTokenCommandGenerator(ExpressionCommandGeneratorVisitor visitor) : base(visitor) { }

        public override DatabaseFunction DatabaseFunction
        {
            get
            {
                return new OracleDatabaseFunction();
            }
        }

        public override DatabaseConstants DatabaseConstants
        {
            get
            {
                return new OracleDatabaseConstants();
            }
        }

        public override string GenerateSelfCommand(Token token)
        {
            var dateDiffToken = (DatabaseFunctionToken)token;
            var subTrees = dateDiffToken.SubTrees;

            var datePart = visitor.NodeData[((Token)subTrees[DatabaseConstants.DatePartKey]).TokenId];
            var tmp = GetFullDatePart(datePart);
            var date = visitor.NodeData[((Token)subTrees[DatabaseConstants.Date1Key]).TokenId];

            // Month, year-month, day-of-week, day-of-year and week-of-year codes use the inherited
            // GetToCharFunction template, with the date as argument 0.
            if (tmp.Equals("MM") || tmp.Equals("YEARMONTH") || tmp.Equals("DAYOFWEEK") || tmp.Equals("DAYOFYEAR") || tmp.Equals("WEEKOFYEAR"))
            {
                return string.Format(this.GetToCharFunction(tmp), date);
            }
            else if (tmp.Equals("GETDATE"))
            {
                // The GETDATE entry has no placeholder, so the date argument is dropped and the
                // text is SYSDATE.
                return string.Format(DatabaseConstants.DateFunctions[tmp], date);
            }
            else if (tmp.Equals("HOUR") || tmp.Equals("MINUTE") || tmp.Equals("SECOND") || tmp.Equals("YEAR"))
            {
                // HOUR, MINUTE, SECOND and YEAR use the Oracle DatePart function name with the
                // unit from the inherited GetDatePart.
                return string.Format("{0}({1} from {2})", DatabaseFunction.DatePart, GetDatePart(tmp), date);
            }
            else
            {
                // The fallback writes EXTRACT literally, and format argument 0 goes unused.
                return string.Format("EXTRACT({1} from {2})", DatabaseFunction.DatePart, GetDatePart(tmp), date);
            }
        }
    }
}
