/*
 * Checks the T-SQL that SQLDataSourceAdaptor builds from operator trees, with no server involved.
 * A nested subclass overrides the low-level Query overload that takes finished query text: it
 * keeps the normalized text and the parameter object, and returns no rows. The tree-level Query
 * runs its usual generation and ends in that override. Column aliases carry generated suffixes, so
 * the tests match the text with regular expressions and compute aliases where needed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.DataAdaptor.RDBMS.SQL;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using FilterOperator = MelsaLor.Framework.Enums.FilterOperator.FilterOperator;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Utility;
using Xunit;

namespace Backend.Tests.DataAdaptorSQLServer
{
    /// <summary>
    /// The T-SQL the SQL Server adaptor builds for a report query (filter, grouping, sorting,
    /// paging). No SQL Server runs here, so the adaptor's last step, sending the normalized text
    /// to the server, is where the test takes the text.
    /// </summary>
    public class SQLServerReportQueryTests
    {
        /// <summary>
        /// Sent and SentParameters hold the last query passed to the overridden Query.
        /// </summary>
        private class CapturingSQLDataSourceAdaptor : SQLDataSourceAdaptor
        {
            public string Sent;
            public object SentParameters;

            /// <summary>
            /// Returning an empty sequence lets the tree-level call finish with zero rows.
            /// </summary>
            public override IEnumerable<T> Query<T>(string connectionString, string query, object param = null, int queryTimeout = 60)
            {
                // NormalizeQuery comes from the base adaptor; the patterns below are written
                // against its output.
                Sent = NormalizeQuery(query);
                SentParameters = param;
                return Enumerable.Empty<T>();
            }
        }

        /// <summary>
        /// Builds a model field with a fresh id, its database type, its report type and its column
        /// slot.
        /// </summary>
        private static QuerySourceField Field(string name, string dataType, string telteraType, int position) =>
            new QuerySourceField { Id = Guid.NewGuid(), Name = name, DataType = dataType, TelteraDataType = telteraType, Position = position };

        [Fact]
        public void GeneratesAFilteredGroupedSortedPagedReportQuery()
        {
            var region = Field("region", "varchar", "String", 2);
            var amount = Field("amount", "decimal", "Numeric", 3);
            var fields = new List<QuerySourceField> { Field("id", "int", "Numeric", 1), region, amount };
            var source = new QuerySource { Id = Guid.NewGuid(), Name = "orders", QuerySourceCategoryName = "rpt", Type = "Table", QuerySourceFields = fields };
            var context = new FusionContextData { Paging = new MelsaLor.Framework.Models.Paging.PagingInfo { PageIndex = 1, PageSize = 2 } };
            fields.ForEach(f => context.Fields[f.Id] = f);
            // DESC should reach the final ORDER BY unchanged.
            var regionField = new ReportField { FieldId = region.Id, QuerySourceId = source.Id, Sort = "DESC" };
            var filter = new ReportFilterField
            {
                QuerySourceFieldId = amount.Id, Position = 1, DataType = "numeric",
                OperatorId = FilterOperator.IsGreaterThan.GetUid(), Value = "5"
            };
            var operand = new Operand { QuerySource = source, Alias = string.Empty };
            var grouping = new GroupingOperator { ChildOperand = operand, GroupingFields = { regionField }, Fields = { regionField }, FilterFields = { filter } };
            var sorting = new SortingOperator { ChildOperand = grouping, SortFields = new List<ReportField> { regionField } };
            var adaptor = new CapturingSQLDataSourceAdaptor();

            // The connection string is only passed on; the override never opens a connection.
            adaptor.Query("Server=(local);Database=rpt;Integrated Security=true;", new PagingOperator { ChildOperand = sorting }, context);

            // The region column's alias in the inner select; the engine pages the rows itself, so
            // the text has no paging clause.
            var alias = regionField.GenerateFieldAlias(context, false);
            // Inside out: the table select trims region under its alias, the filter compares the
            // amount alias with @filter1, the grouping quotes the alias, and the orderByTable
            // wrapper orders by the bracketed alias; ^ and $ require the whole text to match.
            Assert.Matches(
                "^SELECT \\* FROM \\(SELECT \"" + alias + "\" FROM \\( SELECT .*RTRIM\\( region \\) AS " + alias + ".* FROM rpt\\.\\[orders\\] \\) \\w+ " +
                "WHERE amount_\\w+ > @filter1 GROUP BY \"" + alias + "\"\\) AS orderByTable ORDER BY \\[" + alias + "\\] DESC$",
                adaptor.Sent);
            // The parameter object is read as a name-to-value dictionary; Convert.ToDecimal
            // accepts whatever numeric type the string "5" became.
            Assert.Equal(5m, Convert.ToDecimal(((IDictionary<string, object>)adaptor.SentParameters)["filter1"]));
        }

        [Fact]
        public void KeepsARowFilterInWhereAndAnAggregatedFilterInHaving()
        {
            // A plain filter goes to WHERE and a filter compared with an aggregate to HAVING, each
            // kept when it stands alone on its side; the aggregated filter's column joins the GROUP
            // BY list, quoted like the grouped columns.
            var region = Field("region", "varchar", "String", 2);
            var amount = Field("amount", "decimal", "Numeric", 3);
            var source = new QuerySource { Id = Guid.NewGuid(), Name = "orders", QuerySourceCategoryName = "rpt", Type = "Table", QuerySourceFields = new List<QuerySourceField> { region, amount } };
            var context = new FusionContextData();
            source.QuerySourceFields.ForEach(f => context.Fields[f.Id] = f);
            var regionField = new ReportField { FieldId = region.Id, QuerySourceId = source.Id };
            // With positions 1 and 2, the two filters are bound as @filter1 and @filter2 in the
            // expected text.
            var rowFilter = new ReportFilterField { QuerySourceFieldId = amount.Id, Position = 1, DataType = "numeric", OperatorId = FilterOperator.IsGreaterThan.GetUid(), Value = "1" };
            var aggregatedFilter = new ReportFilterField
            {
                QuerySourceFieldId = amount.Id, Position = 2, DataType = "numeric", OperatorId = FilterOperator.IsGreaterThan.GetUid(), Value = "5",
                CompareFieldCalculatedTree = new MelsaLor.Framework.Components.ExpressionEvaluations.ExpressionParser("SUM([amount])", false).BuildTree()
            };
            var operand = new Operand { QuerySource = source, Alias = string.Empty };
            var adaptor = new CapturingSQLDataSourceAdaptor();

            // There is no sorting or paging above the grouping, so the HAVING clause ends the
            // text.
            adaptor.Query("Server=(local);Database=rpt;Integrated Security=true;", new GroupingOperator { ChildOperand = operand, GroupingFields = { regionField }, Fields = { regionField }, FilterFields = { rowFilter, aggregatedFilter } }, context);

            // Only the end is anchored; the select part before WHERE is not checked here.
            Assert.Matches("WHERE amount_\\w+ > @filter1 GROUP BY \"region_\\w+\", \"amount_\\w+\" HAVING amount_\\w+ > @filter2$", adaptor.Sent);
        }
    }
}
