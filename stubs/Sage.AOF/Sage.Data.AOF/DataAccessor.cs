// Stands in for the AOF framework's Sage.Data.AOF.DataAccessor: runs commands over the ADO.NET provider that a connection info's DBType names (an invariant provider name).
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using Sage.AOF;

namespace Sage.Data.AOF
{
    public class DataAccessor
    {
        private static readonly Hashtable _commands = Hashtable.Synchronized(new Hashtable());

        private readonly IDataAccessProvider _provider;

        public DataAccessor(IConnectionInfo connectionInfo)
        {
            _provider = new FactoryProvider(connectionInfo);
        }

        public IDataAccessProvider Provider { get { return _provider; } }

        /// <summary>Registers the command set that UpdateFromDataTable finds by name (what the AOF metadata holds).</summary>
        public static void RegisterCommands(string name, IDbCommands commands)
        {
            _commands[name] = commands;
        }

        public void TestConnection()
        {
            _provider.ReleaseConnection(_provider.GetConnection());
        }

        public int ExecuteNonQueryCommand(string commandText)
        {
            IDbConnection conn = _provider.GetConnection();
            try
            {
                using (IDbCommand command = conn.CreateCommand())
                {
                    command.CommandText = commandText;
                    return command.ExecuteNonQuery();
                }
            }
            finally
            {
                _provider.ReleaseConnection(conn);
            }
        }

        public DataTable GetDataTable(string storedProcedure, WorkingSet ws)
        {
            IDbConnection conn = _provider.GetConnection();
            try
            {
                using (IDbCommand command = conn.CreateCommand())
                {
                    command.CommandType = CommandType.StoredProcedure;
                    command.CommandText = storedProcedure;
                    DataTable table = new DataTable(storedProcedure);
                    using (IDataReader reader = command.ExecuteReader())
                        table.Load(reader);
                    return table;
                }
            }
            finally
            {
                _provider.ReleaseConnection(conn);
            }
        }

        // Runs the named command once for each added or changed row, its columns as "@Column" parameters.
        public void UpdateFromDataTable(string commandsName, string commandName, DataTable table)
        {
            IDbCommands commands = _commands[commandsName] as IDbCommands;
            if (commands == null)
                throw new ArgumentException("No commands registered as " + commandsName, "commandsName");
            IDbConnection conn = _provider.GetConnection();
            try
            {
                foreach (DataRow row in table.Rows)
                {
                    if (row.RowState != DataRowState.Added && row.RowState != DataRowState.Modified)
                        continue;
                    using (IDbCommand command = conn.CreateCommand())
                    {
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = commands.Command(commandName);
                        foreach (DataColumn column in table.Columns)
                        {
                            IDbDataParameter p = command.CreateParameter();
                            p.ParameterName = "@" + column.ColumnName;
                            p.Value = row[column];
                            command.Parameters.Add(p);
                        }
                        command.ExecuteNonQuery();
                    }
                }
                table.AcceptChanges();
            }
            finally
            {
                _provider.ReleaseConnection(conn);
            }
        }

        private class FactoryProvider : IDataAccessProvider
        {
            private readonly IConnectionInfo _info;

            public FactoryProvider(IConnectionInfo info)
            {
                _info = info;
            }

            public IDbConnection GetConnection()
            {
                DbConnection conn = DbProviderFactories.GetFactory(_info.DBType).CreateConnection();
                conn.ConnectionString = _info.ConnectionString;
                conn.Open();
                return conn;
            }

            public void ReleaseConnection(IDbConnection connection)
            {
                if (connection != null)
                    connection.Dispose();
            }

            // A plain ADO.NET database is not refreshed behind the accessor's back.
            public event RefreshDataHandler RefreshData { add { } remove { } }
        }
    }
}
