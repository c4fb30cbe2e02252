using Sage.Threading.Tasks;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;

namespace Sage.SQL
{
    /// <summary>
    /// Supports cooperative locks between processes.
    /// </summary>
    public class Mutex: GuidRecord, IDisposable
    {
        /// <summary>
        /// These fields mirror the columns of the mutex table, in the order Read fills them.
        /// </summary>
        private string _Name;
        private string _Description;
        private string _Host;
        private string _User;
        private string _Application;
        private long _Connection;
        private long _Process;
        /// <summary>
        /// These static fields are shared by every instance and are overwritten on each TryAcquire
        /// call.
        /// </summary>
        private static Connection _staticConnection;
        private static Database _staticDatabase;
        private static Server _staticServer;
        private static Transaction _staticTransaction;

        /// <summary>
        /// Each instance owns its own connection and transaction; the lock is held only while that
        /// transaction stays open.
        /// </summary>
        private Connection _connection;
        private Transaction _transaction;

        /// <summary>
        /// Holds the named mutex and waits until the expected number of connections are blocked waiting for it.
        /// </summary>
        /// <param name="database">The database containing the mutex.</param>
        /// <param name="mutexName">The name of the mutex.</param>
        /// <param name="waitForCount">The number of waiting connections to wait for.</param>
        /// <param name="samplePeriodInMillisecondsSeconds">The time in milliseconds between samples.</param>
        /// <param name="retries">The number of samples to take.</param>
        /// <returns>true if the expected number of waiters was reached; otherwise false.</returns>
        public static bool SynchronizeExecution(Database database, string mutexName, int waitForCount, int samplePeriodInMillisecondsSeconds, int retries)
        {
            // The holder takes the lock first, so waiting sessions on other connections block
            // behind it and can be counted.
            using (new Mutex(database, mutexName, string.Empty, true))
            {
                using (Connection connection = database.CreateConnection())
                {
                    // The pre-decrement means only retries - 1 samples are taken, and a retries
                    // value of 1 or less takes no sample and returns false.
                    while (--retries > 0)
                    {
                        using (Command command = connection.CreateCommand())
                        {
                            command.SetParameter("@mutexName", mutexName);
                            // The query counts sessions waiting on the same resource as the
                            // session blocked by the mutex holder's connection, and NOLOCK lets
                            // the read go ahead while the mutex row is locked.
                            int waiterCount = (int)command.ExecuteScalar("\r\nSELECT\r\n    COUNT(*) [WaiterCount]\r\nFROM\r\n    [sys].[sysprocesses]\r\nWHERE [waitresource] IN (\r\nSELECT [waitresource] FROM [sys].[sysprocesses]\r\nJOIN \r\n    [Common].[Mutex] WITH (NOLOCK) ON [Common].[Mutex].[Connection] = [sys].[sysprocesses].[blocked]\r\nWHERE [Common].[Mutex].[Name] = @mutexName\r\n)\r\n", null);
                            // Only an exact match counts as success; a count above waitForCount
                            // keeps sampling.
                            if (waiterCount == waitForCount)
                            {
                                return true;
                            }
                        }
                        Thread.Sleep(samplePeriodInMillisecondsSeconds);
                    }
                    return false;
                }
            }
        }
        /// <summary>
        /// Waits until the named mutex can be acquired and releases it immediately.
        /// </summary>
        /// <param name="database">The database containing the mutex.</param>
        /// <param name="mutexName">The name of the mutex.</param>
        public static void SynchronizeExecution(Database database, string mutexName)
        {
            // Acquiring and disposing at once makes the caller wait until the current holder lets
            // go.
            using (new Mutex(database, mutexName, string.Empty, true))
            {
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Mutex"/> class.
        /// </summary>
        public Mutex()
            : base()
        {
        }

        /// <summary>
        /// Gets or sets the name of the mutex.
        /// </summary>
        /// <value>
        /// The name of the mutex.
        /// </value>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public string Name
        {
            get => _Name;
            set
            {
                if (_Name != value)
                {
                    // The limits of 1 to 450 characters are checked only when the value changes.
                    if (value == null) { throw new ArgumentNullException(nameof(Name),$"SQL.Mutex.Name cannot be null."); }
                    else if (value.Length < 1) { throw new ArgumentOutOfRangeException(nameof(Name), $"SQL.Mutex.Name.Length cannot be less than 1."); }
                    else if (value.Length > 450) { throw new ArgumentOutOfRangeException(nameof(Name), $"SQL.Mutex.Name.Length cannot be greater than 450."); }
                    else
                    {
                        _Name = value;
                        _Modified = DateTime.UtcNow;
                    }
                }
            }
        }
        /// <summary>
        /// Gets or sets the description of the mutex.
        /// </summary>
        /// <value>
        /// The description of the mutex.
        /// </value>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public string Description
        {
            get => _Description;
            set
            {
                if (_Description != value)
                {
                    // Null is allowed here because the description is stored as DBNull.
                    if (value != null && value.Length > 3955) { throw new ArgumentOutOfRangeException(nameof(Description), $"SQL.Mutex.Description.Length cannot be greater than 3955."); }
                    else
                    {
                        _Description = value;
                        _Modified = DateTime.UtcNow;
                    }
                }
            }
        }
        /// <summary>
        /// Gets or sets the connected host of the mutex.
        /// </summary>
        /// <value>
        /// The connected  host of the mutex.
        /// </value>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public string Host
        {
            get => _Host;
            set
            {
                if (_Host != value)
                {
                    // Host, User and Application each take 1 to 128 characters, and null is
                    // rejected.
                    if(value == null) { throw new ArgumentNullException(nameof(Host), $"SQL.Mutex.Host cannot be null."); }
                    else if (value.Length < 1) { throw new ArgumentOutOfRangeException(nameof(Host), $"SQL.Mutex.Host.Length cannot be less than 1."); }
                    else if (value.Length > 128) { throw new ArgumentOutOfRangeException(nameof(Host), $"SQL.Mutex.Host.Length cannot be greater than 128."); }
                    else
                    {
                        _Host = value;
                        _Modified = DateTime.UtcNow;
                    }
                }
            }
        }
        /// <summary>
        /// Gets or sets the database connection user of the mutex.
        /// </summary>
        /// <value>
        /// The database user of the mutex.
        /// </value>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public string User
        {
            get => _User;
            set
            {
                if (_User != value)
                {
                    if (value == null) { throw new ArgumentNullException(nameof(User), $"SQL.Mutex.User cannot be null."); }
                    else if (value.Length < 1) { throw new ArgumentOutOfRangeException(nameof(User), $"SQL.Mutex.User.Length cannot be less than 1."); }
                    else if (value.Length > 128) { throw new ArgumentOutOfRangeException(nameof(User), $"SQL.Mutex.User.Length cannot be greater than 128."); }
                    else
                    {
                        _User = value;
                        _Modified = DateTime.UtcNow;
                    }
                }
            }
        }
        /// <summary>
        /// Gets or sets the application name of the database connection of the mutex.
        /// </summary>
        /// <value>
        /// The name of the application of the database connection of the mutex.
        /// </value>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public string Application
        {
            get => _Application;
            set
            {
                if (_Application != value)
                {
                    if(value == null) { throw new ArgumentNullException(nameof(Application), $"SQL.Mutex.Application cannot be null."); }
                    else if (value.Length < 1) { throw new ArgumentOutOfRangeException(nameof(Application), $"SQL.Mutex.Application.Length cannot be less than 1."); }
                    else if (value.Length > 128) { throw new ArgumentOutOfRangeException(nameof(Application), $"SQL.Mutex.Application.Length cannot be greater than 128."); }
                    else
                    {
                        _Application = value;
                        _Modified = DateTime.UtcNow;
                    }
                }
            }
        }
        /// <summary>
        /// Gets or sets the connection id of the mutex.
        /// </summary>
        /// <value>
        /// The connection id of the mutex.
        /// </value>
        public long Connection
        {
            get => _Connection;
            set
            {
                if (_Connection != value)
                {
                    _Connection = value;
                    _Modified = DateTime.UtcNow;
                }
            }
        }
        /// <summary>
        /// Gets or sets the process id of the mutex.
        /// </summary>
        /// <value>
        /// The process id of the mutex.
        /// </value>
        public long Process
        {
            get => _Process;
            set
            {
                if (_Process != value)
                {
                    _Process = value;
                    _Modified = DateTime.UtcNow;
                }
            }
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="Mutex"/> class, locking a named mutex until <see cref="Dispose()"/> is called with an infinite timeout.
        /// </summary>
        /// <param name="database">The database containing the mutex.</param>
        /// <param name="name">The name of the mutex.</param>
        /// <exception cref="ArgumentNullException"></exception>
        public Mutex(Database database, string name)
            : this(database, name, null, true, 0)
        { }
        /// <summary>
        /// Initializes a new instance of the <see cref="Mutex"/> class, locking a named mutex with a description until <see cref="Dispose()"/> is called with an infinite timeout.
        /// </summary>
        /// <param name="database">The database containing the mutex.</param>
        /// <param name="name">The name of the mutex.</param>
        /// <param name="description">A description of the mutex.</param>
        /// <exception cref="ArgumentNullException"></exception>
        public Mutex(Database database, string name, string description)
            : this(database, name, description, true, 0)
        { }
        /// <summary>
        /// Initializes a new instance of the <see cref="Mutex"/> class, locking a named mutex with a description until <see cref="Dispose()"/> is called with an infinite timeout.
        /// </summary>
        /// <param name="database">The database containing the mutex.</param>
        /// <param name="name">The name of the mutex.</param>
        /// <param name="description">A description of the mutex.</param>
        /// <param name="acquire">True to acquire the mutex immediately.</param>
        /// <exception cref="ArgumentNullException"></exception>
        public Mutex(Database database, string name, string description, bool acquire)
            : this(database, name, description, acquire, 0)
        { }
        /// <summary>
        /// Initializes a new instance of the <see cref="Mutex"/> class, locking a mutex with a description.
        /// </summary>
        /// <param name="database">The database containing the mutex.</param>
        /// <param name="name">The name of the mutex.</param>
        /// <param name="description">A description of the mutex.</param>
        /// <param name="acquire">True to acquire the mutex immediately.</param>
        /// <param name="timeoutSeconds">Time in seconds to wait for the acquisition.  Infinite when timeout is 0.</param>
        /// <exception cref="ArgumentNullException"></exception>
        public Mutex(Database database, string name, string description, bool acquire, int timeoutSeconds)
        {
            // Only the database is checked; the name is checked by the database itself when the
            // lock is acquired.
            if (database == null) { throw new ArgumentNullException(nameof(database)); }

            _connection = database.CreateConnection();
            // The backing fields are set directly, skipping the property checks, so a null or
            // over-long name is first caught by the server.
            _Name = name;
            _Description = description;
            _Process = System.Diagnostics.Process.GetCurrentProcess().Id;
            // The lock lives in this transaction, so it lasts until Dispose rolls the transaction
            // back.
            _transaction = _connection.BeginTransaction();

            // If acquiring fails, the constructor throws, and because the object is never
            // returned, its connection and transaction are disposed here first.
            if(acquire && !Acquire(_transaction, this, timeoutSeconds))
            { Dispose(); throw new AcquisitionFailureException(this); }
        }
        /// <summary>
        /// Acquires the mutex.
        /// </summary>
        /// <param name="transaction">The transaction.</param>
        /// <param name="item">The item.</param>
        /// <returns>true if successful; otherwise false.</returns>
        public static bool Acquire(Transaction transaction, Mutex item, int timeoutSeconds)
        {
            if(item == null) { throw new ArgumentNullException(nameof(item)); }

            bool result = false;

            try
            {
                // A timeout of 0 means wait forever; when the timeout runs out the command fails,
                // and that failure is handled below.
                using (Command command = transaction.CreateCommand(timeoutSeconds))
                {
                    BindParametersForInsert(command, item);
                    using (Reader reader = command.ExecuteStoredProcedure("[Common].[Mutex_Acquire]"))
                    {
                        // The stored procedure returns the mutex row only when the lock was taken;
                        // the row fills in the host, user, application and connection values.
                        if (reader.HasRows && reader.Read())
                        {
                            int index = 0;
                            Read(reader, item, ref index);
                            result = true;
                        }
                    }
                }
            }
            catch (Sage.SQL.Exceptions.SQLException e)
            {
                // A SqlException with error class 11 is treated as a failed acquisition and gives
                // false; every other error is rethrown.
                if(e.ErrorCode == -2146232060 && e.Class == 11)
                { }
                else
                { throw; }
            }

            return result;
        }
        /// <summary>
        /// Acquires the mutex.
        /// </summary>
        /// <param name="transaction">The transaction.</param>
        /// <param name="item">The item.</param>
        /// <param name="cancel">Cancellation token to cancel execution.</param>
        /// <returns>true if successful; otherwise false.</returns>
        public static async Task<bool> Acquire(Transaction transaction, Mutex item, int timeoutSeconds, CancellationToken cancel)
        {
            if (item == null) { throw new ArgumentNullException(nameof(item)); }

            bool result = false;

            try
            {
                using (Command command = transaction.CreateCommand(timeoutSeconds))
                {
                    BindParametersForInsert(command, item);
                    using (Reader reader = await command.ExecuteStoredProcedure("[Common].[Mutex_Acquire]", cancel))
                    {
                        // The reader is read synchronously even in the async version, so only
                        // running the procedure can be cancelled.
                        if (reader.HasRows && reader.Read())
                        {
                            int index = 0;
                            Read(reader, item, ref index);
                            result = true;
                        }
                    }
                }
            }
            catch (Sage.SQL.Exceptions.SQLException e)
            {
                // A SqlException with error class 11 is treated as a failed acquisition and gives
                // false; every other error is rethrown.
                if (e.ErrorCode == -2146232060 && e.Class == 11)
                { }
                else
                { throw; }
            }

            return result;
        }
        /// <summary>
        /// Checks for the existance of a named mutex.
        /// </summary>
        /// <param name="database">The database to query.</param>
        /// <param name="name">The name of the mutex.</param>
        /// <returns>If the named mutex exists a named mutex; otherwise null.</returns>
        public static Mutex Exists(Database database, string name)
        {
            Mutex result = null;

            using (Connection connection = database.CreateConnection())
            {
                // A separate connection is used so the check does not take part in any lock the
                // caller holds.
                using (Transaction transaction = connection.BeginNoopTransaction(string.Empty, false))
                {
                    result = Exists(transaction, name);
                    transaction.Commit();
                }
            }

            return result;
        }
        /// <summary>
        /// Checks for the existance of a named mutex.
        /// </summary>
        /// <param name="transaction">The transaction to query.</param>
        /// <param name="name">The name of the mutex.</param>
        /// <returns>If the named mutex exists a named mutex; otherwise null.</returns>
        public static Mutex Exists(Transaction transaction, string name)
        {
            Mutex result = null;

            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("@Name", name);
                // NOLOCK lets the check see a mutex row that a holder's open transaction still has
                // locked, without waiting for it.
                using (Reader reader = command.ExecuteQuery("SELECT * FROM [Common].[Mutex] WITH (NOLOCK) WHERE [Name] = @Name"))
                {
                    if (reader.HasRows && reader.Read())
                    {
                        result = new Mutex();
                        int index = 0;
                        // SELECT * must return the columns in the order Read expects.
                        Mutex.Read(reader, result, ref index);
                    }
                }
            }

            return result;
        }
        /// <summary>
        /// Acquires the mutex in a non blocking call.
        /// </summary>
        /// <param name="serverName">The server that contains the database.</param>
        /// <param name="databaseName">The database containing the mutex table.</param>
        /// <param name="mutextName">The name of the mutex.</param>
        /// <param name="mutexDescription">The description of the mutex activity.</param>
        /// <param name="mutexLock">A reference to the mutex object.</param>
        /// <returns>true if acquired; otherwise false.</returns>
        public static bool TryAcquire(string serverName, string databaseName, Server.Authentication authenMode, string userName, string password, string mutextName, string mutexDescription, out Mutex mutexLock)
		{
            if (string.IsNullOrWhiteSpace(serverName)) { throw new ArgumentNullException(nameof(serverName)); }
            if (string.IsNullOrWhiteSpace(databaseName)) { throw new ArgumentNullException(nameof(databaseName)); }
            if (string.IsNullOrWhiteSpace(mutextName)) { throw new ArgumentNullException(nameof(mutextName)); }

            _staticServer = new Server(serverName, authenMode ,userName ,password ,Server.Language.None, null);
            _staticDatabase = _staticServer.GetDatabase(databaseName);
            // The check and the later acquire are two separate steps, so another process can take
            // the lock in between, and then the constructor blocks or throws.
            mutexLock = Mutex.Exists(_staticDatabase, mutextName);
            if(mutexLock != null)
            {
                return false;
            }
            else
            {
                // This passes no timeout, which means an infinite wait if the lock was taken after
                // the check.
                mutexLock = new SQL.Mutex(_staticDatabase, mutextName, mutexDescription, true);
                return true;
            }
        }
        /// <summary>
        /// The exception used when Acquisition of the mutex fails.
        /// </summary>
        /// <seealso cref="System.Exception" />
        public class AcquisitionFailureException : Exception
        {
            public AcquisitionFailureException(Mutex mutex)
                : base(mutex.Name)
            { }
        }
        /// <summary>
        /// Perform application defined tasks associated with disposing or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            // Rolling back instead of committing removes the mutex row and its lock, so no held
            // lock is ever left behind as saved data.
            _transaction?.Rollback();
            if (_connection != null)
            {
                // The underlying connection is closed before Dispose, so the session's locks are
                // released even if the wrapper does not close it.
                _connection._connection?.Close();
                _connection.Dispose();
            }
        }
        /// <summary>
        /// Binds the parameters for insert command.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <param name="item">The item.</param>
        private static void BindParametersForInsert(Command command, Mutex item)
        {
            command.SetParameter("@_Id", item._Id);
            command.SetParameter("@Name", item.Name);
            // A null description is sent as DBNull because a null parameter value is not sent to
            // the server as SQL NULL.
            if (item.Description == null)
            { command.SetParameter("@Description", DBNull.Value); }
            else
            { command.SetParameter("@Description", item.Description); }
            command.SetParameter("@ProcessId", item.Process);
        }
        /// <summary>
        /// Sets all of the properties in the reader result.
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <param name="item">The item to update.</param>
        /// <param name="columnIndex">Index of the first column.  Is changed to the index following the last column set by the method.</param>
        private static void Read(Reader reader, Mutex item, ref int columnIndex)
        {
            item._Id = reader.GetGuid(columnIndex++);
            // The row version is read as exactly 8 bytes, the size of SQL Server's rowversion
            // type.
            item._RowVersion = reader.GetByteArray(columnIndex++, 8);
            item.Name = reader.GetString(columnIndex++);
            // Description may be NULL, so it is checked before it is read, and the index still
            // moves past it.
            if (!reader.IsDBNull(columnIndex))
            { item.Description = reader.GetString(columnIndex); }
            else { item.Description = null; }
            columnIndex++;
            // These setters check length and can throw if a stored value is empty or too long.
            item.Host = reader.GetString(columnIndex++);
            item.User = reader.GetString(columnIndex++);
            item.Application = reader.GetString(columnIndex++);
            item.Connection = reader.GetInt64(columnIndex++);
            item.Process = reader.GetInt64(columnIndex++);
        }
    }
}
