using System;
using Sage.BISQL;
using VelreLor.AccountingCore.Interfaces.DataConnection;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;

namespace VelreLor.AccountingSQLRepositories.Repositories
{
    /// <summary>
    /// Base implementation for retrieving aggregate data.
    /// </summary>
    public abstract class SQLGlobalRepositoryBase
    {
        /// <summary>
        /// A subclass reaches these fields only through ExecuteInTransaction.
        /// </summary>
        private readonly ISQLConnection _connection;
        private readonly IServer _server;

        /// <summary>
        /// Initializes a new instance of the <see cref="SQLGlobalRepositoryBase" /> class.
        /// </summary>
        /// <param name="sQLConnection">The SQL connection.</param>
        /// <param name="server">The Server object to save with.</param>
        protected SQLGlobalRepositoryBase(IConfigSQLConnection sQLConnection, IServer server)
        {
            // Neither argument is checked for null; a null server or connection fails only on the
            // first call to ExecuteInTransaction.
            _connection = sQLConnection;
            _server = server;
        }

        /// <summary>
        /// Executes this in transaction.
        /// </summary>
        /// <typeparam name="TOutput">The type of the output.</typeparam>
        /// <param name="action">The action.</param>
        /// <returns></returns>
        protected TOutput ExecuteInTransaction<TOutput>(Func<Transaction, TOutput> action)
        {
            // Stays at the default of TOutput if the action never completes, for example when the
            // retrying transaction throws.
            TOutput output = default(TOutput);

            _server.UsingWithDeadLockRetryTransaction(_connection.Database, (transaction) =>
            {
                // Each deadlock retry calls the action again, and only the value from the last run
                // is returned.
                output = action(transaction);
            });
            return output;
        }
    }
}
