/*
 * Runs report queries through the MySQL adaptor against a database that holds five orders, made
 * for each test and dropped in Dispose. Each query is built as a tree of operators: paging over
 * sorting over grouping. The grouping selects and groups by region over the orders table, with one
 * filter. Each test changes a piece of the tree or of the filter, then checks either the regions
 * on the page or the error an unknown column gives.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.DataAdaptor.RDBMS.MySQL;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using FilterOperator = MelsaLor.Framework.Enums.FilterOperator.FilterOperator;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Utility;
using MySql.Data.MySqlClient;
using Xunit;

namespace Backend.Tests.DataAdaptorMySQL
{
    /// <summary>
    /// A report query (filter, grouping, sorting, paging) through the MySQL adaptor, on a
    /// database made for the test on the MariaDB at 127.0.0.1.
    /// </summary>
    public class MySQLReportQueryTests : IDisposable
    {
        private const string Server = "Server=127.0.0.1;User ID=backend;Password=backend;Pooling=false;";
        /// <summary>
        /// The rpq_ prefix and 12 GUID hex digits give each test instance its own database.
        /// </summary>
        private readonly string database = "rpq_" + Guid.NewGuid().ToString("N").Substring(0, 12);
        private readonly string connectionString;

        public MySQLReportQueryTests()
        {
            Execute(Server, $"CREATE DATABASE {database}");
            connectionString = Server + "Database=" + database;
            // The five orders are north 10 and 15, south 7, east 3 and west 9.
            Execute(connectionString,
                "CREATE TABLE orders (id integer PRIMARY KEY, region varchar(20), amount decimal(10,2), placed datetime);" +
                "INSERT INTO orders VALUES (1,'north',10,'2024-01-01'),(2,'north',15,'2024-01-02'),(3,'south',7,'2024-01-03'),(4,'east',3,'2024-01-04'),(5,'west',9,'2024-01-05');");
        }

        public void Dispose()
        {
            Execute(Server, $"DROP DATABASE IF EXISTS {database}");
        }

        private static void Execute(string cs, string sql)
        {
            using (var conn = new MySqlConnection(cs))
            {
                conn.Open();
                using (var cmd = new MySqlCommand(sql, conn)) cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Each field gets a new Guid, and the report fields, the filter and the context's field
        /// map all refer to it.
        /// </summary>
        private static QuerySourceField Field(string name, string dataType, string telteraType, int position) =>
            new QuerySourceField { Id = Guid.NewGuid(), Name = name, DataType = dataType, TelteraDataType = telteraType, Position = position };

        /// <summary>
        /// Regions of orders whose filter column is above 5 (or meets the given filter), grouped,
        /// sorted, first page of two.
        /// </summary>
        private (QueryTreeNode Tree, FusionContextData Context) ReportQuery(string filterColumn, FilterOperator filterOperator = FilterOperator.IsGreaterThan, string value = "5")
        {
            var region = Field("region", "varchar", "String", 2);
            var fields = new List<QuerySourceField> { Field("id", "int", "Numeric", 1), region, Field("amount", "decimal", "Numeric", 3), Field("placed", "datetime", "Datetime", 4) };
            var filtered = fields.FirstOrDefault(f => f.Name == filterColumn);
            // A filter column the table lacks is added as an extra decimal field at position 5, so
            // the query names a column the database does not have.
            if (filtered == null) fields.Add(filtered = Field(filterColumn, "decimal", "Numeric", 5));
            var source = new QuerySource { Id = Guid.NewGuid(), Name = "orders", QuerySourceCategoryName = database, Type = "Table", QuerySourceFields = fields };
            // Page index 1 with size 2: the tests below get the first two sorted regions, so index
            // 1 is the first page.
            var context = new FusionContextData { Paging = new MelsaLor.Framework.Models.Paging.PagingInfo { PageIndex = 1, PageSize = 2 } };
            fields.ForEach(f => context.Fields[f.Id] = f);

            // Region is the grouping key, the one selected column and the ascending sort key.
            var regionField = new ReportField { FieldId = region.Id, QuerySourceId = source.Id, Sort = "ASC" };
            // The filter compares the chosen field with the value by the operator's uid; a between
            // value is written as two bounds separated by a comma.
            var filter = new ReportFilterField
            {
                QuerySourceFieldId = filtered.Id, Position = 1, DataType = "decimal",
                OperatorId = filterOperator.GetUid(), Value = value
            };
            var operand = new Operand { QuerySource = source, Alias = string.Empty };
            var grouping = new GroupingOperator { ChildOperand = operand, GroupingFields = { regionField }, Fields = { regionField }, FilterFields = { filter } };
            var sorting = new SortingOperator { ChildOperand = grouping, SortFields = new List<ReportField> { regionField } };
            return (new PagingOperator { ChildOperand = sorting }, context);
        }

        [Fact]
        public void RunsAFilteredGroupedSortedPagedReportQuery()
        {
            var (tree, context) = ReportQuery("amount");

            var rows = new MySQLDataSourceAdaptor().Query(connectionString, tree, context);

            // Amounts above 5 leave north, south and west; once sorted, the first page of two is
            // north and south.
            Assert.Equal(new[] { "north", "south" }, rows.Select(r => (string)r.Values.Single()));
        }

        [Fact]
        public void RunsAReportQueryWhoseBetweenFilterHasNoBounds()
        {
            // Both bounds left empty: the filter drops out and all four regions remain.
            var (tree, context) = ReportQuery("amount", FilterOperator.Between, ",");

            var rows = new MySQLDataSourceAdaptor().Query(connectionString, tree, context);

            // With all four regions sorted, east and north fill the first page.
            Assert.Equal(new[] { "east", "north" }, rows.Select(r => (string)r.Values.Single()));
        }

        [Fact]
        public void LimitsTheRowsOfAReportQuery()
        {
            var (tree, context) = ReportQuery("amount");
            // The limit replaces the paging node and sits directly over the sorting, so no page
            // size applies.
            var limited = new ResultLimitOperator { ChildOperand = ((PagingOperator)tree).ChildOperand, Limit = 1 };

            var rows = new MySQLDataSourceAdaptor().Query(connectionString, limited, context);

            // A limit of 1 keeps only the first sorted region of north, south and west.
            Assert.Equal(new[] { "north" }, rows.Select(r => (string)r.Values.Single()));
        }

        [Fact]
        public void RejectsAFilterOnAColumnTheTableLacks()
        {
            var (tree, context) = ReportQuery("discount");

            // MySQL error 1054 (unknown column) is reported as a query in incorrect syntax.
            var error = Assert.Throws<TelteraException>(() => new MySQLDataSourceAdaptor().Query(connectionString, tree, context));
            // The message is compared with the resource string itself, not with a fixed text.
            Assert.Equal(MelsaLor.Resource.Messages.FusionQueryInCorrectSyntax, error.Message);
        }
    }
}
