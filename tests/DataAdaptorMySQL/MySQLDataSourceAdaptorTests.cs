/*
 * Gives each test a database of its own, made in the constructor with a table, a view, a function
 * and a procedure. Dispose drops it, and xUnit calls Dispose after the test. The test checks that
 * the adaptor loads that schema and a table's fields.
 */
using System;
using System.Linq;
using MelsaLor.DataAdaptor.RDBMS.MySQL;
using MySql.Data.MySqlClient;
using Xunit;

namespace Backend.Tests.DataAdaptorMySQL
{
    /// <summary>
    /// The MySQL adaptor against the MariaDB on 127.0.0.1 (.ci/db-setup), in a database made for
    /// the test and dropped after it.
    /// </summary>
    public class MySQLDataSourceAdaptorTests : IDisposable
    {
        /// <summary>
        /// No database is named here, so the same string can create and drop the test database;
        /// with pooling off, each connection is really closed when disposed.
        /// </summary>
        private const string Server = "Server=127.0.0.1;User ID=backend;Password=backend;Pooling=false;";
        /// <summary>
        /// The first 12 hex digits of a new GUID keep concurrent runs from sharing a database.
        /// </summary>
        private readonly string database = "rpt_" + Guid.NewGuid().ToString("N").Substring(0, 12);
        private readonly string connectionString;

        public MySQLDataSourceAdaptorTests()
        {
            Execute(Server, $"CREATE DATABASE {database}");
            connectionString = Server + "Database=" + database;
            Execute(connectionString,
                "CREATE TABLE orders (id integer PRIMARY KEY, region varchar(20), amount decimal(10,2), placed datetime);" +
                "CREATE VIEW north_orders AS SELECT * FROM orders WHERE region = 'north';" +
                "CREATE FUNCTION order_count() RETURNS bigint READS SQL DATA RETURN (SELECT count(*) FROM orders);" +
                "CREATE PROCEDURE order_summary() SELECT count(*) AS n, sum(amount) AS total FROM orders;");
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

        [Fact]
        public void LoadsTablesViewsFunctionsAndProceduresIntoTheModel()
        {
            var adaptor = new MySQLDataSourceAdaptor();

            var source = adaptor.LoadDatabaseSchema(connectionString);

            // The loaded source holds one entry, the schema named after the database, with its
            // objects below it.
            var schema = Assert.Single(source.QuerySources);
            Assert.Equal(database, schema.Name);
            var types = schema.QuerySources.ToDictionary(q => q.Name, q => q.Type);
            Assert.Equal("Table", types["orders"]);
            Assert.Equal("View", types["north_orders"]);
            Assert.Equal("Function", types["order_count"]);
            Assert.Equal("Stored procedure", types["order_summary"]);

            var fields = adaptor.LoadFields(connectionString, types["orders"], database, "orders", false);
            // Ordered by position, the fields follow the table's column order.
            Assert.Equal(new[] { "id", "region", "amount", "placed" }, fields.OrderBy(f => f.Position).Select(f => f.Name));
            Assert.Contains("PrimaryKey", fields.Single(f => f.Name == "id").ExtendedProperties);
            // The datetime column maps to the adaptor's "Datetime" type.
            Assert.Equal("Datetime", fields.Single(f => f.Name == "placed").TelteraDataType);
        }
    }
}
