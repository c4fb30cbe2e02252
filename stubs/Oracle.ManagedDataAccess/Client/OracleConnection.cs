// Stand-in for Oracle.ManagedDataAccess.Client.OracleConnection (Oracle managed provider, not served for net48): no Oracle server runs here, so Open fails as an unreachable server does.
using System.Data;
using System.Data.Common;

namespace Oracle.ManagedDataAccess.Client
{
    public sealed class OracleConnection : DbConnection
    {
        private ConnectionState state = ConnectionState.Closed;

        public OracleConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public override string ConnectionString { get; set; }
        public override string Database => string.Empty;
        public string DatabaseName => Database;
        public override string DataSource => new OracleConnectionStringBuilder(ConnectionString).DataSource;
        /// <summary>
        /// This throws the ORA-12541 exception here, where the real provider gives the server's
        /// version on an open connection.
        /// </summary>
        public override string ServerVersion => throw NoServer();
        public override ConnectionState State => state;

        public static void ClearPool(OracleConnection connection)
        {
        }

        public override void ChangeDatabase(string databaseName)
        {
        }

        public override void Close()
        {
            state = ConnectionState.Closed;
        }

        // ORA-12541: TNS no listener.
        public override void Open() => throw NoServer();

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => throw NoServer();

        protected override DbCommand CreateDbCommand() => new OracleCommand { Connection = this };

        internal static OracleException NoServer() => new OracleException(12541, "No Oracle server is reachable from this stand-in provider.");
    }
}
