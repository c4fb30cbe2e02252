/*
 * Each test gets its own throwaway PostgreSQL database. The constructor creates it from the
 * maintenance database and fills one schema with a table, a view and two SQL functions. Dispose
 * drops it, and xUnit makes a new class instance per test, so runs never share data. The tests
 * check how the adaptor's schema loader classes those objects, and which fields LoadFields reports
 * for a table and for the functions read as procedures.
 */
using System;
using System.Linq;
using MelsaLor.DataAdaptor.RDBMS.Constants;
using MelsaLor.DataAdaptor.RDBMS.PostgreSQL;
using Npgsql;
using Xunit;

namespace Backend.Tests.DataAdaptorPostgreSQL
{
    /// <summary>
    /// The PostgreSQL adaptor against the PostgreSQL on 127.0.0.1 (.ci/db-setup), in a database
    /// made for the test and dropped after it.
    /// </summary>
    public class PostgreSQLDataSourceAdaptorTests : IDisposable
    {
        /// <summary>
        /// Pooling is off so that disposing a connection really ends its session; PostgreSQL
        /// refuses DROP DATABASE while any session is still connected to that database.
        /// </summary>
        private const string Server = "Host=127.0.0.1;Username=backend;Password=backend;Pooling=false;";
        /// <summary>
        /// The first 12 hex digits of a new GUID's "N" form give a lowercase name that is new for
        /// each test; it is put unquoted into CREATE and DROP DATABASE, so it must stay a plain
        /// identifier.
        /// </summary>
        private readonly string database = "rpt_" + Guid.NewGuid().ToString("N").Substring(0, 12);
        private readonly string connectionString;

        public PostgreSQLDataSourceAdaptorTests()
        {
            // A database cannot be created from inside itself, so this runs on the postgres
            // database, as a command of its own.
            Execute(Server + "Database=postgres", $"CREATE DATABASE {database}");
            connectionString = Server + "Database=" + database;
            // order_count returns a plain scalar, while order_summary's OUT parameters make it
            // return a record; the tests expect these two shapes to be classed differently.
            Execute(connectionString,
                "CREATE SCHEMA rpt;" +
                "CREATE TABLE rpt.orders (id integer PRIMARY KEY, region varchar(20), amount numeric(10,2), placed timestamp);" +
                "INSERT INTO rpt.orders VALUES (1,'north',10,'2024-01-01'),(2,'north',15,'2024-01-02'),(3,'south',7,'2024-01-03'),(4,'east',3,'2024-01-04');" +
                "CREATE VIEW rpt.north_orders AS SELECT * FROM rpt.orders WHERE region = 'north';" +
                "CREATE FUNCTION rpt.order_count() RETURNS bigint AS 'SELECT count(*) FROM rpt.orders' LANGUAGE sql;" +
                "CREATE FUNCTION rpt.order_summary(OUT n bigint, OUT total numeric) RETURNS record AS 'SELECT count(*), sum(amount) FROM rpt.orders' LANGUAGE sql;");
        }

        public void Dispose()
        {
            // IF EXISTS keeps the drop from failing when the database is already gone.
            Execute(Server + "Database=postgres", $"DROP DATABASE IF EXISTS {database}");
        }

        /// <summary>
        /// Opens a new connection for each call and discards any results; with pooling off, the
        /// session ends when the using block disposes the connection.
        /// </summary>
        private static void Execute(string cs, string sql)
        {
            using (var conn = new NpgsqlConnection(cs))
            {
                conn.Open();
                using (var cmd = new NpgsqlCommand(sql, conn)) cmd.ExecuteNonQuery();
            }
        }

        [Fact]
        public void LoadsTablesViewsFunctionsAndProceduresIntoTheModel()
        {
            var adaptor = new PostgreSQLDataSourceAdaptor();

            var source = adaptor.LoadDatabaseSchema(connectionString);

            // Only the rpt schema is expected at the top level, with its objects nested under it.
            var schema = Assert.Single(source.QuerySources);
            Assert.Equal("rpt", schema.Name);
            // ToDictionary throws on a repeated name, so each object name must be loaded once.
            var types = schema.QuerySources.ToDictionary(q => q.Name, q => q.Type);
            Assert.Equal(DataSourceConstant.TableDescription, types["orders"]);
            Assert.Equal(DataSourceConstant.ViewDescription, types["north_orders"]);
            // The plain scalar function counts as a function, but order_summary, which returns an
            // OUT-parameter record, counts as a stored procedure.
            Assert.Equal(DataSourceConstant.FunctionDescription, types["order_count"]);
            Assert.Equal(DataSourceConstant.StoredProcedureDescription, types["order_summary"]);

            var fields = adaptor.LoadFields(connectionString, types["orders"], "rpt", "orders", false);
            // Sorting by Position must give back the columns' declared order.
            Assert.Equal(new[] { "id", "region", "amount", "placed" }, fields.OrderBy(f => f.Position).Select(f => f.Name));
            Assert.Contains("PrimaryKey", fields.Single(f => f.Name == "id").ExtendedProperties);
            // The timestamp column is expected to map to the Datetime report type.
            Assert.Equal("Datetime", fields.Single(f => f.Name == "placed").TelteraDataType);
        }

        [Fact]
        public void LoadsTheResultColumnsOfFunctionsCalledAsProcedures()
        {
            // The catalog's OUT parameters and return value are what the call gives back, not arguments to it.
            var adaptor = new PostgreSQLDataSourceAdaptor();

            // Both functions are read as procedures here, whatever type the loader gave them.
            var summary = adaptor.LoadFields(connectionString, DataSourceConstant.StoredProcedureDescription, "rpt", "order_summary", false);
            var count = adaptor.LoadFields(connectionString, DataSourceConstant.StoredProcedureDescription, "rpt", "order_count", false);

            // The OUT parameters n and total come back as the result fields.
            Assert.Equal(new[] { "n", "total" }, summary.OrderBy(f => f.Position).Select(f => f.Name));
            // With no OUT parameters, the single field takes the function's own name and stands
            // for its return value.
            Assert.Equal("order_count", Assert.Single(count).Name);
        }
    }
}
