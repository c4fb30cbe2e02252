// Stand-in for Oracle.ManagedDataAccess.Client.OracleCommand (Oracle managed provider, not served for net48): running it needs an Oracle server, which this stand-in has not.
using System.Data;
using System.Data.Common;

namespace Oracle.ManagedDataAccess.Client
{
    public sealed class OracleCommand : DbCommand
    {
        private readonly OracleParameterCollection parameters = new OracleParameterCollection();

        public OracleCommand()
        {
        }

        public OracleCommand(string commandText, OracleConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public new OracleParameterCollection Parameters => parameters;
        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        protected override DbConnection DbConnection { get; set; }
        protected override DbParameterCollection DbParameterCollection => parameters;
        protected override DbTransaction DbTransaction { get; set; }

        public override void Cancel()
        {
        }

        /// <summary>
        /// Executing always throws the ORA-12541 OracleException here, whatever the connection's
        /// state, where the real provider runs the statement on an open connection.
        /// </summary>
        public override int ExecuteNonQuery() => throw OracleConnection.NoServer();
        public override object ExecuteScalar() => throw OracleConnection.NoServer();
        public override void Prepare()
        {
        }

        protected override DbParameter CreateDbParameter() => new OracleParameter(null, null);
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => throw OracleConnection.NoServer();
    }
}
