using System;
using System.Data;
using MelsaLor.Framework.Models;
using MelsaLor.SystemRepository.RDBMS.MySQL;
using MySql.Data.MySqlClient;
using Xunit;

namespace Backend.Tests.SystemRepository
{
    /// <summary>
    /// The MySQL system repository against the MariaDB on 127.0.0.1 (.ci/db-setup), in a
    /// database made for the test and dropped after it. The program finds its system database
    /// through SystemConfiguration, whose file name and cipher are hidden resources; the test's
    /// repository hands out the test database for that one lookup and is otherwise the program's.
    /// </summary>
    public class MySQLSystemRepositoryTests : IDisposable
    {
        private const string Server = "Server=127.0.0.1;User Id=backend;Password=backend;Pooling=false;";
        private readonly string database = "sysrepo_" + Guid.NewGuid().ToString("N").Substring(0, 12);
        private readonly string connectionString;
        private readonly TestRepository repository;

        private class TestRepository : MySQLSystemRepository
        {
            public string SystemConnectionString;

            public override IDbConnection OpenConnection(string connectionString = "")
            {
                return base.OpenConnection(string.IsNullOrEmpty(connectionString) ? SystemConnectionString : connectionString);
            }
        }

        public MySQLSystemRepositoryTests()
        {
            Execute(Server + "Database=mysql", "CREATE DATABASE " + database);
            connectionString = Server + "Database=" + database;
            repository = new TestRepository { SystemConnectionString = connectionString };
        }

        public void Dispose()
        {
            Execute(Server + "Database=mysql", "DROP DATABASE IF EXISTS " + database);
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
        public void ProvisionsTheEmbeddedSchemaThenSavesAndReadsBackAConnection()
        {
            Assert.True(repository.Provision(connectionString));

            var saved = new Connection
            {
                Id = Guid.NewGuid(),
                Name = "Sales",
                ConnectionString = "Host=db;Database=sales",
                ServerTypeId = Guid.Parse("F2638ED5-70E5-47DA-A052-4DA0C1888FCF"),
                Visible = true
            };
            Assert.True(repository.AddConnection(saved));

            var read = repository.GetConnection(saved.Id);
            Assert.Equal("Sales", read.Name);
            Assert.Equal("Host=db;Database=sales", read.ConnectionString);
            Assert.Equal(saved.ServerTypeId, read.ServerTypeId);
            Assert.Empty(read.QuerySourceCategories);
        }
    }
}
