using System;
using System.Data;
using MelsaLor.SystemRepository.RDBMS;
using MelsaLor.SystemRepository.RDBMS.PostgreSQL;
using Npgsql;

namespace Backend.Tests.SystemRepository
{
    /// <summary>
    /// The PostgreSQL system repository's jobs against the PostgreSQL on 127.0.0.1. The program finds
    /// its system database through SystemConfiguration, whose file name and cipher are hidden
    /// resources; the test's repository hands out the test database for that one lookup and is
    /// otherwise the program's.
    /// </summary>
    public class PostgreSQLSystemRepositoryTests : SystemRepositoryJobs
    {
        private const string Server = "Host=127.0.0.1;Username=backend;Password=backend;Pooling=false;";
        private readonly string database = "sysrepo_" + Guid.NewGuid().ToString("N").Substring(0, 12);
        private readonly string connectionString;
        private readonly TestRepository repository;

        private class TestRepository : PostgreSQLSystemRepository
        {
            public string SystemConnectionString;

            public override IDbConnection OpenConnection(string connectionString = "")
            {
                return base.OpenConnection(string.IsNullOrEmpty(connectionString) ? SystemConnectionString : connectionString);
            }
        }

        public PostgreSQLSystemRepositoryTests()
        {
            Execute(Server + "Database=postgres", "CREATE DATABASE " + database);
            connectionString = Server + "Database=" + database;
            repository = new TestRepository { SystemConnectionString = connectionString };
        }

        protected override RDBMSSystemRepository Repository => repository;
        protected override string ConnectionString => connectionString;

        public override void Dispose()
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
