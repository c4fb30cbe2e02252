using MelsaLor.SystemRepository.RDBMS;

namespace Backend.Tests.SystemRepository
{
    /// <summary>
    /// The PostgreSQL system repository's jobs against the PostgreSQL on 127.0.0.1, in a database
    /// made for each test (PostgreSQLSystemDatabase).
    /// </summary>
    public class PostgreSQLSystemRepositoryTests : SystemRepositoryJobs
    {
        private readonly PostgreSQLSystemDatabase database = new PostgreSQLSystemDatabase();

        protected override RDBMSSystemRepository Repository => database.Repository;
        protected override string ConnectionString => database.ConnectionString;

        public override void Dispose()
        {
            database.Dispose();
        }
    }
}
