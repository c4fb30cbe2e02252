/*
 * Runs a single normalizer activity as a one-step SequenceWorkflow over a QueryNormalizerContext
 * and compares the rewritten Query with the expected text. The Oracle activity is expected to
 * double-quote bracketed names, reduce DateTrunc to TRUNC, turn @ parameters into : outside string
 * literals and drop the trailing semicolon. The SQL activity rewrites CONCAT, extract and
 * date_trunc.
 */
using MelsaLor.Framework.Components.SequenceWorkflows;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.QueryNormalizer.Oracle;
using MelsaLor.QueryNormalizer.SQL;
using System.Threading.Tasks;
using Xunit;

namespace Backend.Tests.QueryNormalizer
{
    public class QueryNormalizerTests
    {
        /// <summary>
        /// The workflow changes context.Query in place, so the helper returns that property after
        /// Execute.
        /// </summary>
        private static string Normalize<TActivity>(string query) where TActivity : IActivity<QueryNormalizerContext>
        {
            var context = new QueryNormalizerContext { Query = query };
            new SequenceWorkflow<TActivity, QueryNormalizerContext>().Execute(context);
            return context.Query;
        }

        [Fact]
        public void OracleNormalizerQuotesNamesTruncatesDatesMarksParametersOutsideQuotesAndTrimsTheSemicolon()
        {
            typeof(OracleQueryNormalizerActivity).ToString();
            var query = Normalize<OracleQueryNormalizerActivity>(
                "SELECT DateTrunc([d], 1) FROM [t] WHERE [a] = @p AND [b] = 'x@y';");
            // 'x@y' keeps its @ because it is inside quotes, and DateTrunc's second argument 1 is
            // dropped.
            Assert.Equal("SELECT TRUNC(\"d\") FROM \"t\" WHERE \"a\" = :p AND \"b\" = 'x@y'", query);
        }

        [Fact]
        public void SqlNormalizerJoinsConcatAndTurnsExtractIntoToChar()
        {
            typeof(SQLQueryNormalizerActivity).ToString();
            var query = Normalize<SQLQueryNormalizerActivity>(
                "SELECT CONCAT([a], [b]), extract(year from [d]) FROM [dbo].[TABLE]");
            // [dbo] becomes "dbo", while [TABLE] stays bracketed with its case changed to Table.
            Assert.Equal("SELECT [a]||[b], TO_CHAR('year') FROM \"dbo\".[Table]", query);
        }

        [Fact]
        public void SqlNormalizerQuotesEveryDateTruncArgumentOnceAndStops()
        {
            typeof(SQLQueryNormalizerActivity).ToString();
            // The call runs on a task so that a normalizer that never stops fails the test after
            // 10 s instead of hanging it.
            var normalize = Task.Run(() => Normalize<SQLQueryNormalizerActivity>("SELECT date_trunc(day), date_trunc(month) FROM t"));

            Assert.True(normalize.Wait(10000));
            Assert.Equal("SELECT date_trunc('day'), date_trunc('month') FROM t", normalize.Result);
        }
    }
}
