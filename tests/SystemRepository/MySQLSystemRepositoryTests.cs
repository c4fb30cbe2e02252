using System;
using System.Data;
using MelsaLor.SystemRepository.RDBMS;
using MelsaLor.SystemRepository.RDBMS.MySQL;
using MySql.Data.MySqlClient;

namespace Backend.Tests.SystemRepository
{
    /// <summary>
    /// The MySQL system repository's jobs against the MariaDB on 127.0.0.1. The program finds
    /// its system database through SystemConfiguration, whose file name and cipher are hidden
    /// resources; the test's repository hands out the test database for that one lookup and is
    /// otherwise the program's.
    /// </summary>
    public class MySQLSystemRepositoryTests : SystemRepositoryJobs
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

        protected override RDBMSSystemRepository Repository => repository;
        protected override string ConnectionString => connectionString;

        public override void Dispose()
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
    }
}
