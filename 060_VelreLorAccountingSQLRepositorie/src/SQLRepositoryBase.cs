using System;
using Sage.BISQL;
using VelreLor.AccountingCore.Interfaces.DataConnection;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;


namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Abstract SQL Repository base class
    /// </summary>
    public abstract class SQLRepositoryBase
    {
        /// <summary>
        /// Protected constructor for SQL repositories
        /// </summary>
        /// <param name="connection">Connection to the database to access</param>
        /// <param name="server">Server that handles callback to SQL stored procedure</param>
        protected SQLRepositoryBase(ISQLConnection connection, IServer server)
        {
            // Unlike the concrete repositories, null arguments are not rejected here; a null
            // connection or server fails on first use.
            Connection = connection;
            Server = server;
        }

        /// <summary>
        /// Protected property to store connection to the database we want to access
        /// </summary>
        protected ISQLConnection Connection { get; private set; }

        /// <summary>
        /// Protected property to store server responsible for calls to SQL stored procedures
        /// </summary>
        protected IServer Server { get; private set; }

        /// <summary>
        /// Changes connection property.
        /// </summary>
        /// <param name="connection">New connection to connect to database</param>
        protected void ChangeConnection(ISQLConnection connection)
        {
            Connection = connection;
        }


        /// <summary>
        /// Executes commands within the context of a transaction and retries when there is an exception encountered.
        /// </summary>
        /// <typeparam name="TOutput">Type of object that the action yields</typeparam>
        /// <param name="action">Method containing code to be defined by the consumer logic.</param>
        /// <returns></returns>
        protected TOutput ExecuteInTransaction<TOutput>(Func<Transaction, TOutput> action)
        {
            TOutput result = default;
            // The action may run again on deadlock retry, so it should not carry side effects that
            // must happen only once; only the result of the last run is returned.
            Server.UsingWithDeadLockRetryTransaction(Connection.Database, transaction =>
            {
                result = action(transaction);
            });
            return result;
        }
    }
}
