/*
 * Checks the Oracle SQL the report adaptor builds from an operator tree, with no database
 * involved. A subclass overrides the adaptor's last Query overload, so it keeps the normalized
 * text and parameters instead of sending them. FilteredGroupedSorted builds one shared tree: a
 * table operand under a grouping with a numeric filter, under a sort. Each test wraps that tree in
 * a paging or row-limit operator and matches the captured SQL against a regular expression built
 * by Inner.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.DataAdaptor.RDBMS.Oracle;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using FilterOperator = MelsaLor.Framework.Enums.FilterOperator.FilterOperator;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Utility;
using Xunit;

namespace Backend.Tests.DataAdaptorOracle
{
    /// <summary>
    /// The SQL the Oracle adaptor builds for a report query. No Oracle server runs here, so the
    /// adaptor's last step, sending the normalized text to the server, is where the test takes it.
    /// </summary>
    public class OracleReportQueryTests
    {
        /// <summary>
        /// Only the overload that takes a string and parameters is replaced, so the adaptor's own
        /// SQL building still runs before it. Sent and SentParameters hold the last call's values
        /// and stay null if the call is never reached.
        /// </summary>
        private class CapturingOracleDataSourceAdaptor : OracleDataSourceAdaptor
        {
            public string Sent;
            public object SentParameters;

            public override IEnumerable<T> Query<T>(string connectionString, string query, object param = null, int queryTimeout = 60)
            {
                // Normalizing here matches the text the adaptor would send. This is why Sent
                // quotes the table name differently from the copy the row-limit test reads from
                // TempData.
                Sent = NormalizeQuery(query);
                SentParameters = param;
                // An empty sequence lets the caller finish normally with no rows.
                return Enumerable.Empty<T>();
            }
        }

        private static QuerySourceField Field(string name, string dataType, string telteraType, int position) =>
            new QuerySourceField { Id = Guid.NewGuid(), Name = name, DataType = dataType, TelteraDataType = telteraType, Position = position };

        private const string ConnectionString = "Data Source=localhost/XE;User Id=rpt;Password=rpt;";

        /// <summary>
        /// Builds a three-field table source named orders in category rpt and registers each field
        /// in the context by Id. It returns the region field, the amount filter, the sort operator
        /// and the context, whose page index 2 and page size 10 feed the paging test.
        /// </summary>
        private static (ReportField region, ReportFilterField filter, SortingOperator sorting, FusionContextData context) FilteredGroupedSorted()
        {
            var region = Field("region", "VARCHAR2", "Text", 2);
            var amount = Field("amount", "NUMBER", "Numeric", 3);
            var fields = new List<QuerySourceField> { Field("id", "NUMBER", "Numeric", 1), region, amount };
            var source = new QuerySource { Id = Guid.NewGuid(), Name = "orders", QuerySourceCategoryName = "rpt", Type = "Table", QuerySourceFields = fields };
            var context = new FusionContextData { Paging = new MelsaLor.Framework.Models.Paging.PagingInfo { PageIndex = 2, PageSize = 10 } };
            // The adaptor and GenerateFieldAlias both receive this context, where the fields are
            // looked up by Id.
            fields.ForEach(f => context.Fields[f.Id] = f);
            // The same ReportField is used for grouping, selection and sorting, and its DESC gives
            // the ORDER BY ... DESC the pattern expects.
            var regionField = new ReportField { FieldId = region.Id, QuerySourceId = source.Id, Sort = "DESC" };
            // A single numeric filter, amount > 5, at position 1. The pattern expects its bound
            // parameter to be named ORCL_filter1.
            var filter = new ReportFilterField
            {
                QuerySourceFieldId = amount.Id, Position = 1, DataType = "numeric",
                OperatorId = FilterOperator.IsGreaterThan.GetUid(), Value = "5"
            };
            // The alias is empty, so the pattern matches whatever alias word the inner select gets
            // with \w+.
            var operand = new Operand { QuerySource = source, Alias = string.Empty };
            var grouping = new GroupingOperator { ChildOperand = operand, GroupingFields = { regionField }, Fields = { regionField }, FilterFields = { filter } };
            var sorting = new SortingOperator { ChildOperand = grouping, SortFields = new List<ReportField> { regionField } };
            return (regionField, filter, sorting, context);
        }

        // The inner select of the filtered, grouped, sorted query, as a pattern: Oracle's quoted
        // table name and the filter value bound as :ORCL_filter1.
        private static string Inner(string alias, string table) =>
            "SELECT \"" + alias + "\" FROM \\( SELECT .*region AS " + alias + ".* FROM rpt\\." + table + " \\) \\w+ " +
            "WHERE amount_\\w+ > (:|@)ORCL_filter1 GROUP BY \"" + alias + "\" ORDER BY " + alias + " DESC( ORDER BY 1)?";

        [Fact]
        public void GeneratesAFilteredGroupedSortedPagedReportQuery()
        {
            var (region, _, sorting, context) = FilteredGroupedSorted();
            var adaptor = new CapturingOracleDataSourceAdaptor();

            // Only the final Query overload is overridden, so this call goes through the adaptor's
            // full SQL generation for the paging wrapper.
            adaptor.Query(ConnectionString, new PagingOperator { ChildOperand = sorting }, context);

            // Page 2 of 10 rows: rows 11 to 20.
            var alias = region.GenerateFieldAlias(context, false);
            // The pattern is anchored at both ends, and the inner part accepts either : or @ as
            // the bind prefix. The next assertion therefore rules out @ separately.
            Assert.Matches("^SELECT \\* FROM \\(" + Inner(alias, "\"orders\"") + "\\) WHERE RN > 10 AND RN <= 20$", adaptor.Sent);
            Assert.DoesNotContain("@", adaptor.Sent);
            // Parameters arrive as a string-keyed dictionary whose key has no colon. The value is
            // converted to decimal, so the test does not depend on the stored numeric type.
            Assert.Equal(5m, Convert.ToDecimal(((IDictionary<string, object>)adaptor.SentParameters)["ORCL_filter1"]));
        }

        [Fact]
        public void LimitsTheRowsOfAReportQueryWithRownum()
        {
            var (region, _, sorting, context) = FilteredGroupedSorted();
            var adaptor = new CapturingOracleDataSourceAdaptor();

            // A result-limit operator with Limit 3 gives the ROWNUM form, not the RN range used
            // for paging.
            adaptor.Query(ConnectionString, new ResultLimitOperator { ChildOperand = sorting, Limit = 3 }, context);

            // The limited query, before normalizing, is kept in TempData["RowNum"].
            var alias = region.GenerateFieldAlias(context, false);
            var limited = "^SELECT \\* FROM \\(SELECT \\* FROM \\({0}\\)\\) WHERE ROWNUM <= 3$";
            Assert.Matches(string.Format(limited, Inner(alias, "\"orders\"")), adaptor.Sent);
            // Both texts match the same pattern apart from the table name: square brackets before
            // normalizing, Oracle's double quotes after.
            Assert.Matches(string.Format(limited, Inner(alias, "\\[orders\\]")), (string)context.TempData["RowNum"]);
        }
    }
}
