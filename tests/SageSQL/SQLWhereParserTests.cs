using System.Data.SqlClient;
using System.Reflection;
using Sage.ALLAREL.dbo;
using Sage.SQL;
using Xunit;

namespace Backend.Tests.SageSQL
{
    public class SQLWhereParserTests
    {
        // A month name on a date column: the generated WhereTerms hand the term to SQLWhereParser,
        // which compares the column's month with the month number, bound as a parameter.
        [Fact]
        public void MonthNameOnDateColumn_ComparesMonthPartWithBoundNumber()
        {
            var whereTerms = new PJD_DOCUMENT__CHANGE_REQUEST_Thin.WhereTerms();
            whereTerms.Add(PJD_DOCUMENT__CHANGE_REQUEST_Thin.IndexedSQLColumns.Date, ComparisonOperator.Equals, "March");

            string term = whereTerms[0].ToString();
            Assert.StartsWith("DATEPART(MM, [Date]) = @", term);

            var raw = new SqlCommand();
            var command = (Command)typeof(Command).GetConstructor(BindingFlags.NonPublic | BindingFlags.Instance, null,
                new[] { typeof(Connection), typeof(Transaction), typeof(SqlCommand) }, null)
                .Invoke(new object[] { null, null, raw });
            whereTerms.BindParameters(command);

            Assert.Single(raw.Parameters);
            Assert.EndsWith(raw.Parameters[0].ParameterName.TrimStart('@'), term);
            Assert.Equal(3, raw.Parameters[0].Value);
        }

        // A not-equals filter on a bit column keeps its negation, so it excludes the matching rows.
        [Fact]
        public void NotEqualsOnBitColumn_StaysNotEquals()
        {
            var whereTerms = new JCM_MASTER__COST_CODE_Thin.WhereTerms();
            whereTerms.Add(JCM_MASTER__COST_CODE_Thin.IndexedSQLColumns.Group_Cost_Code, ComparisonOperator.NotEquals, "true");

            Assert.StartsWith("[Group_Cost_Code] != @", whereTerms[0].ToString());
        }
    }
}
