/*
 * Runs operator trees through the PostgreSQL adaptor's Query against a database created for each
 * test and dropped afterwards, holding five orders. ReportQuery builds the shared tree of paging
 * over sorting over grouping, with a filter, on a hand-built model of rpt.orders. The other tests
 * join orders to a customers table added in the test, compute subtotals, send a generated CASE
 * expression straight to the server, and check the error for a filter on a missing column. The
 * tree names fields only by their GUID ids, so the context's Fields map must hold every field the
 * tree uses, under that id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.DataAdaptor.RDBMS.PostgreSQL;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using FilterOperator = MelsaLor.Framework.Enums.FilterOperator.FilterOperator;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Utility;
using Npgsql;
using Xunit;

namespace Backend.Tests.DataAdaptorPostgreSQL
{
    /// <summary>
    /// A report query (filter, grouping, sorting, paging) through the PostgreSQL adaptor, on a
    /// database made for the test on the PostgreSQL at 127.0.0.1.
    /// </summary>
    public class PostgreSQLReportQueryTests : IDisposable
    {
        /// <summary>
        /// Pooling is off so that the drop in Dispose finds no session still open on the test
        /// database.
        /// </summary>
        private const string Server = "Host=127.0.0.1;Username=backend;Password=backend;Pooling=false;";
        /// <summary>
        /// Twelve hex digits of a new GUID keep each test's database separate; the name goes
        /// unquoted into SQL, so it must stay a plain lowercase identifier.
        /// </summary>
        private readonly string database = "rpq_" + Guid.NewGuid().ToString("N").Substring(0, 12);
        private readonly string connectionString;

        public PostgreSQLReportQueryTests()
        {
            // The test database is created from the postgres maintenance database.
            Execute(Server + "Database=postgres", $"CREATE DATABASE {database}");
            connectionString = Server + "Database=" + database;
            // Amounts 10, 15, 7, 3 and 9 across north, north, south, east and west; the tests'
            // expected regions are traced from these rows.
            Execute(connectionString,
                "CREATE SCHEMA rpt;" +
                "CREATE TABLE rpt.orders (id integer PRIMARY KEY, region varchar(20), amount numeric(10,2), placed timestamp);" +
                "INSERT INTO rpt.orders VALUES (1,'north',10,'2024-01-01'),(2,'north',15,'2024-01-02'),(3,'south',7,'2024-01-03'),(4,'east',3,'2024-01-04'),(5,'west',9,'2024-01-05');");
        }

        public void Dispose()
        {
            Execute(Server + "Database=postgres", $"DROP DATABASE IF EXISTS {database}");
        }

        /// <summary>
        /// Opens a new connection for each call and discards any results.
        /// </summary>
        private static void Execute(string cs, string sql)
        {
            using (var conn = new NpgsqlConnection(cs))
            {
                conn.Open();
                using (var cmd = new NpgsqlCommand(sql, conn)) cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Builds a model field with a fresh id; dataType is the database type, telteraType the
        /// report type, and position the column's slot.
        /// </summary>
        private static QuerySourceField Field(string name, string dataType, string telteraType, int position) =>
            new QuerySourceField { Id = Guid.NewGuid(), Name = name, DataType = dataType, TelteraDataType = telteraType, Position = position };

        /// <summary>
        /// Regions of orders whose filter column is above 5, grouped, sorted, first
        /// page of two.
        /// </summary>
        private static (QueryTreeNode Tree, FusionContextData Context) ReportQuery(string filterColumn)
        {
            var region = Field("region", "varchar", "String", 2);
            var fields = new List<QuerySourceField> { Field("id", "integer", "Numeric", 1), region, Field("amount", "numeric", "Numeric", 3), Field("placed", "timestamp", "Datetime", 4) };
            // A filter column missing from the four real columns is added to the model as numeric
            // at position 5, so the model accepts it even though the table lacks it.
            var filtered = fields.FirstOrDefault(f => f.Name == filterColumn);
            if (filtered == null) fields.Add(filtered = Field(filterColumn, "numeric", "Numeric", 5));
            var source = new QuerySource { Id = Guid.NewGuid(), Name = "orders", QuerySourceCategoryName = "rpt", Type = "Table", QuerySourceFields = fields };
            // Traced with the amount filter: amounts above 5 leave north (10, 15), south (7) and
            // west (9); sorted this gives north, south, west, and page 1 of size 2 gives north,
            // south.
            var context = new FusionContextData { Paging = new MelsaLor.Framework.Models.Paging.PagingInfo { PageIndex = 1, PageSize = 2 } };
            // Every field, the added filter column included, goes into the map the adaptor looks
            // fields up in.
            fields.ForEach(f => context.Fields[f.Id] = f);

            // One ReportField instance serves as grouping key, output column and sort key, so all
            // three refer to the same column.
            var regionField = new ReportField { FieldId = region.Id, QuerySourceId = source.Id, Sort = "ASC" };
            // The bound "5" is a string; the numeric DataType decides how it is compared.
            var filter = new ReportFilterField
            {
                QuerySourceFieldId = filtered.Id, Position = 1, DataType = "numeric",
                OperatorId = FilterOperator.IsGreaterThan.GetUid(), Value = "5"
            };
            var operand = new Operand { QuerySource = source, Alias = string.Empty };
            // The filter sits on the grouping operator; as a plain filter it applies to rows
            // before they are grouped.
            var grouping = new GroupingOperator { ChildOperand = operand, GroupingFields = { regionField }, Fields = { regionField }, FilterFields = { filter } };
            var sorting = new SortingOperator { ChildOperand = grouping, SortFields = new List<ReportField> { regionField } };
            // The tree nests paging over sorting over grouping over the table operand.
            return (new PagingOperator { ChildOperand = sorting }, context);
        }

        [Fact]
        public void RunsAFilteredGroupedSortedPagedReportQuery()
        {
            var (tree, context) = ReportQuery("amount");

            var rows = new PostgreSQLDataSourceAdaptor().Query(connectionString, tree, context);

            // Each row holds one value, the region, since that is the only output field.
            Assert.Equal(new[] { "north", "south" }, rows.Select(r => (string)r.Values.Single()));
        }

        [Fact]
        public void RunsAReportQueryOverAJoin()
        {
            // Orders joined to their customers on customer_id; the last order has no customer key.
            Execute(connectionString,
                "CREATE TABLE rpt.customers (id integer, name varchar(20)); INSERT INTO rpt.customers VALUES (1,'ann'),(3,'cy');" +
                "ALTER TABLE rpt.orders ADD customer_id integer; UPDATE rpt.orders SET customer_id = NULLIF(id, 5);");
            // After the update, orders 1 to 4 have customer ids 1 to 4 and order 5 (west) has
            // none; only customers 1 and 3 exist.
            var region = Field("region", "varchar", "String", 2);
            var customerId = Field("customer_id", "integer", "Numeric", 5);
            var id = Field("id", "integer", "Numeric", 1);
            // Each source's model lists only the columns the tree uses.
            var orders = new QuerySource { Id = Guid.NewGuid(), Name = "orders", QuerySourceCategoryName = "rpt", Type = "Table", QuerySourceFields = new List<QuerySourceField> { region, customerId } };
            var customers = new QuerySource { Id = Guid.NewGuid(), Name = "customers", QuerySourceCategoryName = "rpt", Type = "Table", QuerySourceFields = new List<QuerySourceField> { id } };
            // Builds a fresh context and join tree for each variant and returns the grouped
            // regions as one comma-joined string.
            string Regions(string joinType, bool allowJoinOnNull)
            {
                var context = new FusionContextData();
                foreach (var f in new[] { region, customerId, id }) context.Fields[f.Id] = f;
                var regionField = new ReportField { FieldId = region.Id, QuerySourceId = orders.Id, Sort = "ASC" };
                var join = new JoinOperator
                {
                    LeftOperation = new Operand { QuerySource = orders, Alias = string.Empty },
                    RightOperation = new Operand { QuerySource = customers, Alias = string.Empty },
                    JoinRelationship = new Relationship { JoinFieldId = customerId.Id, ForeignFieldId = id.Id, JoinType = joinType },
                    AllowJoinOnNull = allowJoinOnNull
                };
                // The grouping has no filter, and no paging operator follows, so every group comes
                // back.
                var grouping = new GroupingOperator { ChildOperand = join, GroupingFields = { regionField }, Fields = { regionField } };
                var sorting = new SortingOperator { ChildOperand = grouping, SortFields = new List<ReportField> { regionField } };
                return string.Join(",", new PostgreSQLDataSourceAdaptor().Query(connectionString, sorting, context).Select(r => (string)r.Values.Single()));
            }

            // An inner join keeps only orders 1 (north) and 3 (south), the two with a matching
            // customer.
            Assert.Equal("north,south", Regions("Inner", false));
            // A left join keeps every order, so all four regions remain.
            Assert.Equal("east,north,south,west", Regions("Left", false));
            // Allowing a null join key keeps the order without a customer key.
            Assert.Equal("west", Regions("Inner", true));
        }

        [Fact]
        public void RunsASubTotalQueryOverGroupingSets()
        {
            // Subtotals of orders by region and amount: one row per order, one per region, one in all.
            var region = Field("region", "varchar", "String", 2);
            var amount = Field("amount", "numeric", "Numeric", 3);
            var source = new QuerySource { Id = Guid.NewGuid(), Name = "orders", QuerySourceCategoryName = "rpt", Type = "Table", QuerySourceFields = new List<QuerySourceField> { region, amount } };
            // Each source field goes into the context below, as the tree finds fields there by id.
            var context = new FusionContextData { OriginalReportDefinition = new ReportDefinition { ReportPart = new List<ReportPartDefinition> { new ReportPartDefinition(), new ReportPartDefinition() } } };
            source.QuerySourceFields.ForEach(f => context.Fields[f.Id] = f);
            var regionField = new ReportField { FieldId = region.Id, QuerySourceId = source.Id };
            var amountField = new ReportField { FieldId = amount.Id, QuerySourceId = source.Id };
            // The aliases are generated now and kept on the fields so that result rows can be read
            // by the same names below.
            regionField.FieldNameAlias = regionField.GenerateFieldAlias(context, false);
            amountField.FieldNameAlias = amountField.GenerateFieldAlias(context, false);
            var grouping = new GroupingOperator { ChildOperand = new Operand { QuerySource = source, Alias = string.Empty }, GroupingFields = { regionField, amountField }, Fields = { regionField, amountField } };
            var subTotal = new SubTotalOperator { ChildOperand = grouping, SubTotalLevels = new MelsaLor.Framework.Components.QueryExpressionTree.Options.SubTotalOption() };

            // A null region marks the grand-total row, a null amount a region subtotal, and both
            // set an order row; this relies on no real region or amount being null in the data.
            var rows = new PostgreSQLDataSourceAdaptor().Query(connectionString, subTotal, context)
                .Select(r => r[regionField.FieldNameAlias] == null ? "all" : r[amountField.FieldNameAlias] == null ? (string)r[regionField.FieldNameAlias] : "order")
                .ToList();

            // Each of the five orders has its own region and amount pair, so each gives its own
            // detail row.
            Assert.Equal(5, rows.Count(r => r == "order"));
            // Four regions give four subtotals, plus one grand total.
            Assert.Equal(new[] { "all", "east", "north", "south", "west" }, rows.Where(r => r != "order").OrderBy(r => r));
        }

        [Fact]
        public void ComputesACaseWithTwoWhens()
        {
            // Only the second WHEN holds, so its THEN must come back: CASE's repeated WHEN/THEN parts
            // have to reach the SQL in order.
            var token = new MelsaLor.Framework.Components.ExpressionEvaluations.Functions.CaseWhenToken(
                "CASE WHEN 1 > 2 THEN 'one' WHEN 2 > 1 THEN 'two' ELSE 'none' END");
            // A Parameters dictionary must be supplied, because the generator adds the
            // expression's value parameters to it.
            var generator = new MelsaLor.DataAdaptor.RDBMS.CommandGenerators.ExpressionCommandGenerator { Parameters = new Dictionary<string, object>() };
            var sql = generator.GenerateCommand(token);

            using (var conn = new NpgsqlConnection(connectionString))
            {
                conn.Open();
                // PostgreSQL accepts SELECT without FROM, so the expression is evaluated alone.
                using (var cmd = new NpgsqlCommand("SELECT " + sql, conn))
                {
                    // The generator names its value parameters bare; they are bound here as @name.
                    foreach (var p in generator.Parameters)
                    {
                        // Each bare parameter name in the text becomes @name, to match the
                        // parameter added on the next line.
                        cmd.CommandText = cmd.CommandText.Replace(p.Key, "@" + p.Key);
                        cmd.Parameters.AddWithValue(p.Key, p.Value);
                    }
                    // ExecuteScalar returns an object, here the THEN text that the server chose.
                    Assert.Equal("two", cmd.ExecuteScalar());
                }
            }
        }

        [Fact]
        public void RejectsAFilterOnAColumnTheTableLacks()
        {
            // "discount" is not a column of rpt.orders, so ReportQuery adds it to the model only
            // and the generated SQL names a column the table lacks.
            var (tree, context) = ReportQuery("discount");

            // PostgreSQL answers 42703 (undefined column), which the adaptor reports as data it cannot query.
            var error = Assert.Throws<FusionException>(() => new PostgreSQLDataSourceAdaptor().Query(connectionString, tree, context));
            // The error is checked through its resource message, not the server's text.
            Assert.Equal(MelsaLor.Resource.Messages.FusionCanNotQueryData, error.Message);
        }
    }
}
