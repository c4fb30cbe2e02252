using MelsaLor.DataAdaptor.RDBMS.CommandGenerators;

namespace MelsaLor.DataAdaptor.RDBMS.PostgreSQL.CommandGenerators
{
    /// <summary>
    /// Adds a number of date parts to a date with PostgreSQL interval arithmetic, in place of
    /// DATEADD.
    /// </summary>
    public class PostgreSQLDateAddTokenCommandGenerator : DateAddTokenCommandGenerator
    {
        public PostgreSQLDateAddTokenCommandGenerator(ExpressionCommandGeneratorVisitor visitor) : base(visitor)
        {
        }

        public override string GenerateSelfCommand(string inputtedDatePart, string interval, string date)
        {
            var datePart = GetFullDatePart(inputtedDatePart);
            // PostgreSQL intervals have no quarter; a week day or day of year adds days.
            datePart = datePart == "quarter" ? "3 month" : datePart == "dayofweek" || datePart == "dayofyear" ? "1 day" : "1 " + datePart;
            return string.Format("({0} + ({1}) * INTERVAL '{2}')", date, interval, datePart);
        }
    }
}
