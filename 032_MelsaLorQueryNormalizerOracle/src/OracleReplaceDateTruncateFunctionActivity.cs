/*
 * Turns each DateTrunc(column, unit) call into Oracle TRUNC, keeping a quoted unit as the format
 * and dropping it otherwise, until no DateTrunc( text remains.
 */
using MelsaLor.Framework.Components.SequenceWorkflows;
using MelsaLor.Framework.Models.Contexts;

namespace MelsaLor.QueryNormalizer.Oracle
{
    public class OracleReplaceDateTruncateFunctionActivity : OracleQueryNormalizerActivity
    {
        public OracleReplaceDateTruncateFunctionActivity()
        {
        }

        public override int Order => 48;

        public override void Execute(QueryNormalizerContext context)
        {
            var sql = context.Query;

            var start = 0;
            const string pattern = "DateTrunc(";
            start = sql.IndexOf(pattern, System.StringComparison.Ordinal);

            while (start >= 0)
            {
                var firstBracketIndex = sql.IndexOf("(", start);
                var commaIndex = sql.IndexOf(",", start);
                // The column is everything between the opening bracket and the first comma after
                // the call start, left untrimmed.
                var columnName = sql.Substring(firstBracketIndex + 1, commaIndex - 1 - firstBracketIndex);
                var closingBracketIndex = sql.IndexOf(")", commaIndex);
                // The unit runs from that comma to the next closing bracket; e.g.
                // DateTrunc(OrderDate, 'MONTH') gives TRUNC(OrderDate, 'MONTH'), while 'day' or an
                // unquoted unit gives TRUNC(OrderDate).
                var unit = sql.Substring(commaIndex + 1, closingBracketIndex - commaIndex - 1).Trim();
                // Only a quoted unit is an Oracle format; any other unit truncates to the day.
                var newIntervalSyntax = unit.StartsWith("'") && !string.Equals(unit.Trim('\''), "day", System.StringComparison.OrdinalIgnoreCase)
                    ? string.Format("TRUNC({0}, {1})", columnName, unit)
                    : string.Format("TRUNC({0})", columnName);
                var oldSyntax = sql.Substring(start, closingBracketIndex - start + 1);
                // Every identical copy of the call is replaced together, then the search restarts
                // from the start.
                sql = sql.Replace(oldSyntax, newIntervalSyntax);
                start = sql.IndexOf(pattern, System.StringComparison.Ordinal);
            }

            context.Query = sql;
        }
    }
}
