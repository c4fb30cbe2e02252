using System;
using System.Data;
using MelsaLor.SystemRepository.RDBMS.PostgreSQL;
using Npgsql;

namespace Backend.Tests.SystemRepository
{
    /// <summary>
    /// A database made for one test on the PostgreSQL on 127.0.0.1 (.ci/db-setup), provisioned from
    /// the embedded schema through the repository's own Provision and dropped on Dispose, and the
    /// program's PostgreSQL system repository pointed at it. The program finds its system database
    /// through SystemConfiguration, whose file name and cipher are hidden resources; the repository
    /// hands out the test database for that one lookup and is otherwise the program's.
    /// </summary>
    public sealed class PostgreSQLSystemDatabase : IDisposable
    {
        private const string Server = "Host=127.0.0.1;Username=backend;Password=backend;Pooling=false;";
        private readonly string database = "sysrepo_" + Guid.NewGuid().ToString("N").Substring(0, 12);

        private class TestRepository : PostgreSQLSystemRepository
        {
            public string SystemConnectionString;

            public override IDbConnection OpenConnection(string connectionString = "")
            {
                return base.OpenConnection(string.IsNullOrEmpty(connectionString) ? SystemConnectionString : connectionString);
            }
        }

        public PostgreSQLSystemDatabase()
        {
            Execute(Server + "Database=postgres", "CREATE DATABASE " + database);
            ConnectionString = Server + "Database=" + database;
            Repository = new TestRepository { SystemConnectionString = ConnectionString };
        }

        public string ConnectionString { get; }

        public PostgreSQLSystemRepository Repository { get; }

        public void Dispose()
        {
            Execute(Server + "Database=postgres", "DROP DATABASE IF EXISTS " + database);
        }

        private static void Execute(string cs, string sql)
        {
            using (var conn = new NpgsqlConnection(cs))
            {
                conn.Open();
                using (var cmd = new NpgsqlCommand(sql, conn)) cmd.ExecuteNonQuery();
            }
        }
    }
}
