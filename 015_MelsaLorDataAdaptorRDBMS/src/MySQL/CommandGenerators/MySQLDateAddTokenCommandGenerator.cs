using MelsaLor.DataAdaptor.RDBMS.CommandGenerators;

namespace MelsaLor.DataAdaptor.RDBMS.MySQL.CommandGenerators
{
    /// <summary>
    /// Adds a number of date parts to a date with MySQL's DATE_ADD, in place of DATEADD.
    /// </summary>
    public class MySQLDateAddTokenCommandGenerator : DateAddTokenCommandGenerator
    {
        public MySQLDateAddTokenCommandGenerator(ExpressionCommandGeneratorVisitor visitor) : base(visitor)
        {
        }

        public override string GenerateSelfCommand(string inputtedDatePart, string interval, string date)
        {
            var datePart = GetFullDatePart(inputtedDatePart);
            // MySQL has no day-of-week or day-of-year interval; both add days.
            datePart = datePart == "dayofweek" || datePart == "dayofyear" ? "day" : datePart;
            return string.Format("DATE_ADD({0}, INTERVAL ({1}) {2})", date, interval, datePart.ToUpperInvariant());
        }
    }
}
