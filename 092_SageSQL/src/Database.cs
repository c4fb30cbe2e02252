/*
 * Wraps one SQL Server database for the rest of the library. Most operations open their own
 * Connection through CreateConnection, run a statement, stored procedure or Connection helper on
 * it, and dispose it before returning, so callers never hold a connection between calls. Open
 * connections are tracked in a shared list, which Dispose walks before handing the instance back
 * to its Server. The nested Version type orders schema versions. The upgrade methods use that
 * order to run embedded SQL scripts, record each run in [Upgrade].[Sentry] with an MD5 checksum,
 * and keep a failure marker in an extended property. Further members cover backups, audit
 * triggers, principals, insert-script export and password generation.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Sage.ExtensionMethods;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL.Exceptions;
using Sage.Threading.Tasks;


namespace Sage.SQL
{
    /// <summary>
    /// The debugger shows the server's data source and the Name given at construction, not the name
    /// the server reports through DB_NAME.
    /// </summary>
    [DebuggerDisplay("Server: {Server.DataSource}   Database Name: {Name}")]
    public sealed class Database : IDatabase, IDisposable
    {
        #region USER_MODALS_INFO_0

        /// <summary>
        /// Sequential layout with the fields in this order matches the native level-0 structure, so
        /// Marshal.PtrToStructure in GetMinimumPasswordLength can copy it from the buffer
        /// NetUserModalsGet returns. Reordering or removing a field would shift every later value.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct USER_MODALS_INFO_0
        {
            /// <summary>
            /// This is the only field the code reads; GetMinimumPasswordLength returns it to
            /// GeneratePassword.
            /// </summary>
            public int usrmod0_min_passwd_len;
            public int usrmod0_max_passwd_age;
            public int usrmod0_min_passwd_age;
            public int usrmod0_force_logoff;
            public int usrmod0_password_hist_len;
        }
        #endregion

        /// <summary>
        /// ReplaceTokens substitutes this exact text for the «ConfigurationDatabaseType» token in
        /// upgrade batches.
        /// </summary>
        public static string DatabaseTypeConfiguration { get; } = "PelraRoGlobalConfiguration";
        /// <summary>
        /// ReplaceTokens substitutes this exact text for the «CompanyDatabaseType» token in upgrade
        /// batches.
        /// </summary>
        public static string DatabaseTypeCompany { get; } = "SageBICompany";

        /// <summary>
        /// Reads account policy information at the given level. It returns 0 on success and puts a
        /// buffer pointer in bufPtr, which must be released with NetApiBufferFree.
        /// </summary>
        [DllImport("netapi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern uint NetUserModalsGet(string server, int level, out IntPtr bufPtr);

        /// <summary>
        /// Frees the buffer allocated by NetUserModalsGet; GetMinimumPasswordLength calls it from a
        /// finally block.
        /// </summary>
        [DllImport("Netapi32.dll", SetLastError = true)]
        private static extern int NetApiBufferFree(IntPtr buffer);

        #region ActiveUser

        /// <summary>
        /// One row of [Common].[GetActiveUsers]. GetActiveUsers fills the properties from columns 0
        /// to 4, in the order they are declared here.
        /// </summary>
        public class ActiveUser
        {
            public string Name { get; set; }
            public string Computer { get; set; }
            public string Application { get; set; }
            public long ProcessId { get; set; }
            public DateTime LastActivity { get; set; }
        }
        #endregion

        #region Version

        public class Version : IComparable, IComparable<Version>, IEquatable<Version>
        {
            /// <summary>
            /// Shared 0, 0, 0 instance returned by Empty. IsNullOrEmpty compares by value, so any
            /// Version built as 0, 0, 0 also counts as empty.
            /// </summary>
            private static readonly Version EmptyVersion = new Version();
            private readonly int major;
            private readonly int minor;
            private readonly decimal revision;

            /// <summary>
            /// Leaves all three fields at zero, which is the same value as Empty.
            /// </summary>
            public Version()
            {
            }

            /// <summary>
            /// Delegates to Parse and copies the three parts, so it throws exactly what Parse
            /// throws for null, empty, badly split or negative text.
            /// </summary>
            public Version(string version)
            {
                Version temp = Parse(version);

                this.major = temp.Major;
                this.minor = temp.Minor;
                this.revision = temp.Revision;
            }

            /// <summary>
            /// Rejects negative parts. Zero is allowed in every position, so 0, 0, 0 is valid and
            /// equals Empty.
            /// </summary>
            public Version(int major, int minor, decimal revision)
            {
                if (major < 0)
                {
                    throw new ArgumentOutOfRangeException(nameof(major), major, "The major version must be positive.");
                }

                if (minor < 0)
                {
                    throw new ArgumentOutOfRangeException(nameof(minor), minor, "The minor version must be positive.");
                }

                if (revision < 0.0m)
                {
                    throw new ArgumentOutOfRangeException(nameof(revision), revision, "The revision number must be positive.");
                }

                this.major = major;
                this.minor = minor;
                this.revision = revision;
            }

            public static Version Empty
            {
                get
                {
                    return EmptyVersion;
                }
            }

            public int Major
            {
                get
                {
                    return this.major;
                }
            }

            public int Minor
            {
                get
                {
                    return this.minor;
                }
            }

            public decimal Revision
            {
                get
                {
                    return this.revision;
                }
            }

            /// <summary>
            /// Requires exactly four parts separated by periods. The first two go through
            /// Convert.ToInt32 with the invariant culture, so non-numeric text raises
            /// FormatException and numbers too large for int raise OverflowException. The last two
            /// parts are rejoined with a period and read as one decimal, so "2.0.1.0004" yields
            /// major 2, minor 0, revision 1.0004.
            /// </summary>
            public static Version Parse(string version)
            {
                if (version == null)
                {
                    throw new ArgumentNullException(nameof(version));
                }

                if (version.Length == 0)
                {
                    throw new ArgumentException($"{nameof(version)}.Length cannot equal 0", nameof(version));
                }

                // No trimming or empty-entry removal is done. "1.2.3" and "1.2.3.4.5" fail the
                // count check, and an empty first or second part fails later in Convert.ToInt32.
                string[] parts = version.Split(new[] { '.' });
                if (parts.Length != 4)
                {
                    throw new ArgumentException($"{nameof(version)} must have four numeric parts separated by periods.", nameof(version));
                }

                int major = Convert.ToInt32(parts[0], CultureInfo.InvariantCulture);
                if (major < 0)
                {
                    throw new ArgumentOutOfRangeException(nameof(version), major, "The major version must be positive.");
                }

                int minor = Convert.ToInt32(parts[1], CultureInfo.InvariantCulture);
                if (minor < 0)
                {
                    throw new ArgumentOutOfRangeException(nameof(version), minor, "The minor version must be positive.");
                }

                // Joining the third and fourth parts turns the fourth into fraction digits, so its
                // leading zeros matter: "…3.0004" gives 3.0004, but "…3.4" gives 3.4.
                decimal revision = default(decimal);
                string temp = parts[2] + "." + parts[3];
                revision = Convert.ToDecimal(temp, CultureInfo.InvariantCulture);
                if (revision < 0.0m)
                {
                    throw new ArgumentOutOfRangeException(nameof(version), revision, "The revision number must be positive.");
                }

                return new Version(major, minor, revision);
            }

            /// <summary>
            /// Turns the exceptions Parse raises for bad text into a false return, with result left
            /// null. ArgumentException covers null, empty, wrong part count and negative values.
            /// FormatException covers non-numeric parts, and ArithmeticException covers overflow.
            /// </summary>
            public static bool TryParse(string version, out Version result)
            {
                result = null;

                try
                {
                    result = Parse(version);
                    return true;
                }
                catch (ArgumentException)
                {
                }
                catch (FormatException)
                {
                }
                catch (ArithmeticException)
                {
                }

                return false;
            }

            /// <summary>
            /// Casting to object avoids recursing into this operator. Two nulls are equal; a null
            /// on one side only is unequal, because Equals(Version) returns false for null.
            /// </summary>
            public static bool operator ==(Version version1, Version version2)
            {
                if ((object)version1 == null)
                {
                    return (object)version2 == null;
                }

                return version1.Equals(version2);
            }

            public static bool operator !=(Version version1, Version version2)
            {
                return !(version1 == version2);
            }

            /// <summary>
            /// Throws when the left side is null. A null right side counts as smaller, because
            /// CompareTo(null) returns 1. The &gt; and &gt;= operators swap their operands into
            /// &lt; and &lt;=, so they throw when their right side is null instead.
            /// </summary>
            public static bool operator <(Version version1, Version version2)
            {
                if (version1 == null)
                {
                    throw new ArgumentNullException(nameof(version1));
                }

                return version1.CompareTo(version2) < 0;
            }

            public static bool operator <=(Version version1, Version version2)
            {
                if (version1 == null)
                {
                    throw new ArgumentNullException(nameof(version1));
                }

                return version1.CompareTo(version2) <= 0;
            }

            public static bool operator >(Version version1, Version version2)
            {
                return version2 < version1;
            }

            public static bool operator >=(Version version1, Version version2)
            {
                return version2 <= version1;
            }

            public static bool IsNullOrEmpty(Version value)
            {
                return value == null || value.Equals(Version.EmptyVersion);
            }

            /// <summary>
            /// Non-generic comparison: null sorts below this instance, and an argument that is not
            /// a Version throws ArgumentException.
            /// </summary>
            int IComparable.CompareTo(object obj)
            {
                if (obj == null)
                {
                    return 1;
                }

                Version otherVersion = obj as Version;
                if (otherVersion == null)
                {
                    string message = $"object must be of type {typeof(Version).Name}";
                    throw new ArgumentException(message, nameof(obj));
                }

                return this.CompareTo(otherVersion);
            }

            /// <summary>
            /// Compares major, then minor, then revision, and returns only -1, 0 or 1. For example,
            /// 2.0.0 is above 1.9.9 because the majors already differ. SortedDictionary&lt;Version,
            /// UpgradeScript&gt; uses this order, so it fixes the order in which upgrade scripts
            /// run.
            /// </summary>
            public int CompareTo(Version other)
            {
                if (other == null)
                {
                    return 1;
                }

                if (this.Major != other.Major)
                {
                    if (this.Major > other.Major)
                    {
                        return 1;
                    }

                    return -1;
                }

                if (this.Minor != other.Minor)
                {
                    if (this.Minor > other.Minor)
                    {
                        return 1;
                    }

                    return -1;
                }

                if (this.Revision != other.Revision)
                {
                    if (this.Revision > other.Revision)
                    {
                        return 1;
                    }

                    return -1;
                }

                return 0;
            }

            /// <summary>
            /// An argument that is not a Version becomes null through the as cast, and
            /// Equals(Version) then returns false.
            /// </summary>
            public override bool Equals(object obj)
            {
                Version other = obj as Version;
                return this.Equals(other);
            }

            public bool Equals(Version other)
            {
                return other != null && this.Major == other.Major && this.Minor == other.Minor && this.Revision == other.Revision;
            }

            /// <summary>
            /// Combines the same three values that Equals compares. Decimal hashing gives the same
            /// result for equal values such as 3.4 and 3.4000, so equal versions hash alike.
            /// </summary>
            public override int GetHashCode()
            {
                int hash = 713 + this.Major;
                hash = (hash * 31) + this.Minor;
                hash = (hash * 31) + this.Revision.GetHashCode();
                return hash;
            }

            /// <summary>
            /// Pads the revision to at least four fraction digits. Major 1, minor 2 and revision
            /// 3.4 print as "1.2.3.4000", and Parse reads that back as the equal value 3.4000.
            /// </summary>
            public override string ToString()
            {
                string revisionString = this.Revision.ToString("0.0000########################", CultureInfo.InvariantCulture);
                return $"{this.Major}.{this.Minor}.{revisionString}";
            }
        }
        #endregion

        #region Server

        /// <summary>
        /// The owning server. Its connection string builder seeds this database's builder in the
        /// constructor, and Dispose hands this instance back through ReleaseDatabase.
        /// </summary>
        public Server Server { get; set; }

        /// <summary>
        /// Exposes the same Server object through the IServer interface that IDatabase requires.
        /// </summary>
        public IServer IServer
        {
            get
            {
                return this.Server;
            }
        }

        #endregion

        #region DatabaseDirectory

        /// <summary>
        /// Reads the directory through the transaction helper on a new connection and commits
        /// before the connection is disposed. The result is whatever
        /// Transaction.GetDatabaseDirectory returns.
        /// </summary>
        public string GetDatabaseDirectory()
        {
            string value = null;
            using (Connection connection = CreateConnection())
            {
                using (Transaction transaction = connection.BeginNoopTransaction())
                {
                    value = transaction.GetDatabaseDirectory();
                    transaction.Commit();
                }
            }

            return value;
        }

        /// <summary>
        /// The file is removed by the stored procedure [Common].[DeleteFile] on the server side,
        /// not through System.IO in this process.
        /// </summary>
        public void DeleteFile(string filename, ProgressControl progressController = null)
        {
            using (Connection connection = CreateConnection())
            {
                using (Command command = connection.CreateCommand())
                {
                    command.SetParameter("file", filename);
                    command.ExecuteStoredProcedure_NoResultSet("[Common].[DeleteFile]", progressController);
                }
            }
        }

        /// <summary>
        /// Same pattern as GetDatabaseDirectory, but asks the transaction for the attachments
        /// directory.
        /// </summary>
        public string GetAttachmentsDirectory()
        {
            string value = null;
            using (Connection connection = CreateConnection())
            {
                using (Transaction transaction = connection.BeginNoopTransaction())
                {
                    value = transaction.GetAttachmentsDirectory();
                    transaction.Commit();
                }
            }

            return value;
        }


        #endregion
        #region Backup database directory


        /// <summary>
        /// Creates the destination folder through System.IO in this process, then lets the
        /// transaction copy the database directory into it and commits. An exception from the copy
        /// skips Commit.
        /// </summary>
        public void CopyDatabaseDirectory(string destination)
        {
            using (Connection connection = CreateConnection())
            {
                using (Transaction transaction = connection.BeginTransaction())
                {
                    if (!Directory.Exists(destination))
                    {
                        Directory.CreateDirectory(destination);
                    }

                    transaction.CopyDatabaseDirectory(destination);
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Restores the database directory from the zip file through the transaction and commits
        /// only if the restore does not throw.
        /// </summary>
        public void RestoreDatabaseDirectory(string zipFileName)
        {
            using (Connection connection = CreateConnection())
            {
                using (Transaction transaction = connection.BeginTransaction())
                {
                    transaction.RestoreDatabaseDirectory(zipFileName);
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// The reader returned by ExecuteStoredProcedure is disposed at once, because the
        /// procedure's result is not used.
        /// </summary>
        public void RestoreDatabaseDirectoryFromFolder(string sourceFolder)
        {
            using (Connection connection = CreateConnection())
            {
                using (Command command = connection.CreateCommand())
                {
                    command.SetParameter("sourceDirectory", sourceFolder);
                    command.ExecuteStoredProcedure("[Common].[RestoreDatabaseDirectory]", null).Dispose();
                }
            }
        }

        /// <summary>
        /// Like RestoreDatabaseDirectoryFromFolder, this passes one named parameter to a [Common]
        /// procedure and discards the returned reader.
        /// </summary>
        public void RenameDatabaseDirectory(string newDirectoryName)
        {
            using (Connection connection = CreateConnection())
            {
                using (Command command = connection.CreateCommand())
                {
                    command.SetParameter("newDirectoryName", newDirectoryName);
                    command.ExecuteStoredProcedure("[Common].[RenameDatabaseDirectory]", null).Dispose();
                }
            }            
        }

        #endregion

        #region Encryption

        /// <summary>
        /// Evaluates the scalar function through the transaction helper and casts the result
        /// straight to bool.
        /// </summary>
        public bool HasDatabaseMasterEncryptionKey()
        {
            bool value = false;
            using (Connection connection = CreateConnection())
            {
                using (Transaction transaction = connection.BeginNoopTransaction())
                {
                    using (Command command = transaction.CreateCommand())
                    {
                        value = (bool)command.ExecuteScalar("SELECT [Security].[HasDatabaseMasterEncryptionKey]()", null);
                    }

                    transaction.Commit();
                }
            }

            return value;
        }

        /// <summary>
        /// Held only in memory. ReplaceTokens substitutes it for «MasterEncryptionKey» in upgrade
        /// batches, and if it is null string.Replace removes the token instead.
        /// </summary>
        public string MasterEncryptionKey { get; set; }

        #endregion

        #region Schema

        /// <summary>
        /// Returns from inside the transaction block without calling Commit; the result comes from
        /// Transaction.SchemaExists.
        /// </summary>
        public bool SchemaExists(string schemaName)
        {
            using (Connection connection = CreateConnection())
            {
                using (Transaction transaction = connection.BeginNoopTransaction())
                {
                    return transaction.SchemaExists(schemaName);
                }
            }
        }

        /// <summary>
        /// The schema name is bracket-escaped, so it is inserted as an identifier inside the
        /// brackets rather than as raw SQL text.
        /// </summary>
        public void CreateSchema(string schemaName)
        {
            using (Connection connection = CreateConnection())
            {
                using (Transaction transaction = connection.BeginNoopTransaction())
                {
                    using (Command command = transaction.CreateCommand())
                    {
                        command.ExecuteNonQuery($"CREATE SCHEMA [{schemaName.EscapeBrackets()}];");
                    }
                }
            }
        }
        #endregion

        #region HasDBAccess

        /// <summary>
        /// Evaluates HAS_DBACCESS for the current database under the connection's own login. Only
        /// an SQLException with State 1, Number 916 and Class 14 becomes a false result; any other
        /// SQLException is rethrown. The try block also covers opening the connection, so the same
        /// exception raised there also yields false.
        /// </summary>
        public bool DoesCurrentUserHaveDatabaseAccess()
        {
            bool result = false;
            try
            {
                using (Connection connection = CreateConnection())
                {
                    using (Transaction transaction = connection.BeginNoopTransaction())
                    {
                        using (Command command = transaction.CreateCommand())
                        {
                            result = (bool)command.ExecuteScalar("SELECT CAST(HAS_DBACCESS(DB_NAME()) AS [bit]);", null);
                        }

                        transaction.Commit();
                    }
                }
            }
            catch (SQLException e)
            {
                if (e.State != 1 || e.Number != 916 || e.Class != 14)
                {
                    throw;
                }
            }

            return result;
        }

        #endregion

        #region HasSageEncryptionKey

        /// <summary>
        /// The first call queries the server while holding the lock and stores the answer. Later
        /// calls return the cached value, so this instance does not see a key that is added or
        /// removed afterwards.
        /// </summary>
        public bool HasSageEncryptionKey()
        {
            lock (this.SageEncryptionKeyLock)
            {
                if (this.SageEncryptionKeyCache == null)
                {
                    using (Connection connection = CreateConnection())
                    {
                        using (Transaction transaction = connection.BeginNoopTransaction(string.Empty))
                        {
                            using (Command command = transaction.CreateCommand())
                            {
                                this.SageEncryptionKeyCache = (bool)command.ExecuteScalar("SELECT [Security].[HasSageEncryptionKey]()", null);
                            }

                            transaction.Commit();
                        }
                    }
                }
            }

            // Read outside the lock. The value is not null here, because either the block above or
            // an earlier call filled it.
            return (bool)this.SageEncryptionKeyCache;
        }

        /// <summary>
        /// Null means the key check has not run yet. It is written only inside
        /// HasSageEncryptionKey, while SageEncryptionKeyLock is held.
        /// </summary>
        bool? SageEncryptionKeyCache = null;
        object SageEncryptionKeyLock = new object();

        #endregion

        #region Connection

        /// <summary>
        /// Returns the same tracked Connection as CreateConnection, typed as the interface.
        /// </summary>
        public IConnection CreateIConnection()
        {
            return this.CreateConnection();
        }

        /// <summary>
        /// All connections in this class come from here, so each one stays registered in
        /// Connections until ReleaseConnection removes it.
        /// </summary>
        public Connection CreateConnection()
        {
            return this.CreateConnectionInteral();
        }

        /// <summary>
        /// Disposes the wrapped driver connection and clears the field, so a second release leaves
        /// it alone, then removes the wrapper from the tracked list under the list's lock. Setting
        /// the parameter to null affects only the local copy.
        /// </summary>
        internal void ReleaseConnection(Connection connection)
        {
            connection._connection?.Dispose();
            connection._connection = null;

            lock (this.Connections)
            {
                this.Connections.Remove(connection);
            }

            connection = null;
        }

        /// <summary>
        /// Connections created through this instance and not yet released. Every access locks the
        /// list object itself, and Dispose walks it.
        /// </summary>
        internal readonly List<Connection> Connections = new List<Connection>();

        /// <summary>
        /// Registers the connection before any command runs, so the list holds it even if the
        /// temp-table command then fails. When local storage is enabled, it creates the
        /// #SageConnectionLocalStorage temp table of name/value pairs, which exists only for this
        /// session. A SqlException is converted through SQLExceptionFactory, with the connection
        /// and this database as context.
        /// </summary>
        private Connection CreateConnectionInteral()
        {
            Connection connection = null;
            try
            {
                connection = new Connection(this);
                lock (this.Connections)
                {
                    this.Connections.Add(connection);
                }

                if (connection.ConnectionLocalStorageEnabled)
                {
                    using (Command command = connection.CreateCommand())
                    {
                        command.ExecuteNonQuery("CREATE TABLE #SageConnectionLocalStorage([Name] nvarchar(450) not null primary key, [Value] nvarchar(max) null);", null);
                    }
                }

                return connection;
            }
            catch (SqlException e)
            {
                throw SQLExceptionFactory.CreateException(e, null, connection, this);
            }
        }
        #endregion

        #region LastModificationDate

        /// <summary>
        /// Reads a database-level extended property through GetExtendedProperty_DateTime, which
        /// casts its value to datetime2 on the server.
        /// </summary>
        public DateTime? GetLastModificationDate()
        {
            return this.GetExtendedProperty_DateTime(@"Sage.Database.LastModificationDate");
        }
        #endregion

        #region Creation date

        /// <summary>
        /// Looks up sys.databases from a master-database connection, by the Name this instance was
        /// built with rather than by DB_NAME.
        /// </summary>
        public DateTime GetCreationDate()
        {
            using (Database database = this.Server.GetMasterDatabase())
            {
                using (Connection connection = database.CreateConnection())
                {
                    using (Command command = connection.CreateCommand())
                    {
                        command.SetParameter("DBNAME", Name);
                        return (DateTime)command.ExecuteScalar("SELECT [create_date] FROM [sys].[databases] WHERE [name] = @DBNAME");
                    }
                }
            }
        }

        #endregion

        #region Backup information

        /// <summary>
        /// Delegates to Connection.GetLastBackup on a connection that is disposed right after.
        /// </summary>
        public DateTime? GetLastBackup()
        {
            using (Connection connection = CreateConnection())
            {
                return connection.GetLastBackup();
            }
        }

        #endregion

        #region Encrypted Objects

        /// <summary>
        /// A schema-qualified object name used by the listing and scripting methods.
        /// CreateInsertScripts also stores the path of the script it wrote in Filename.
        /// </summary>
        public class Object
        {
            public Object()
            {
            }

            public Object(string schema, string name)
            {
                Schema = schema;
                Name = name;
            }

            public string Schema { get; set; }
            public string Name { get; set; }
            public string Comment { get; set; }
            public string Type { get; set; }
            public string Contents { get; set; }
            public string Filename { get; set; }
        }

        /// <summary>
        /// Lists every module object whose definition in sys.sql_modules can be read. SQL Server
        /// returns NULL there for modules created WITH ENCRYPTION, so those are left out. Only
        /// Schema and Name are filled in.
        /// </summary>
        public List<Object> GetUnencryptedDatabaseObjects()
        {
            List<Object> objects = new List<Object>();
            using (Connection connection = CreateConnection())
            {
                using (Command command = connection.CreateCommand())
                {
                    const string statement = @"
SELECT
	[sys].[schemas].[name] [Schema],
	[sys].[objects].[name] [Object]
FROM
    [sys].[objects]
JOIN
	[sys].[schemas] ON [sys].[schemas].[schema_id] = [sys].[objects].[schema_id]
JOIN
	[sys].[sql_modules] ON [sys].[sql_modules].[object_id] = [sys].[objects].[object_id] AND [sys].[sql_modules].[definition] IS NOT NULL;";

                    using (Reader reader = command.ExecuteQuery(statement, null))
                    {
                        if (reader.HasRows)
                        {
                            while (reader.Read())
                            {
                                Object item = new Object();
                                item.Schema = reader.GetString(0);
                                item.Name = reader.GetString(1);
                                objects.Add(item);
                            }
                        }
                    }
                }
            }

            return objects;
        }
        #endregion

        #region Drop Table
        /// <summary>
        /// Passes false and null as the remaining arguments of Connection.DropTable.
        /// </summary>
        public void DropTable(string schema, string table)
        {
            using (Connection connection = CreateConnection())
            {
                connection.DropTable(schema, table, false, null);
            }
        }

        public void DropProcedure(string schema, string name)
        {
            using (Connection connection = CreateConnection())
            {
                connection.DropProcedure(schema, name, null);
            }
        }

        /// <summary>
        /// All three names are bracket-escaped before they are built into the DROP INDEX text.
        /// </summary>
        public void DropIndex(string schema, string table, string name, ProgressControl progressController = null)
        {
            using (Connection connection = CreateConnection())
            {
                using (Command command = connection.CreateCommand())
                {
                    string statement = $"DROP INDEX [{name.EscapeBrackets()}] ON [{schema.EscapeBrackets()}].[{table.EscapeBrackets()}];";

                    command.ExecuteNonQuery(statement, progressController);
                }
            }
        }

        #endregion

        #region LastBackup

        /// <summary>
        /// Uses the [Common].[SetLastBackup] procedure through the connection when that object
        /// exists. Otherwise it stores the value as a database extended property, so databases
        /// without the procedure still record the date.
        /// </summary>
        public void SetLastBackup(DateTime? value, ProgressControl progressController = null)
        {
            if (this.ObjectExists("Common", "SetLastBackup"))
            {
                using (Connection connection = CreateConnection())
                {
                    connection.SetLastBackup(value, progressController);
                }
            }
            else
            {
                this.SetExtendedProperty(@"Sage.Common.BackupDatabase.LastRun", value, progressController);
            }
        }

        #endregion

        #region GetCollation
        /// <summary>
        /// Parses the collation_name text into the Server.Collation enum, so a collation with no
        /// matching member throws ArgumentException. The value 0, the enum default, means not
        /// loaded yet, so the query runs again on each call until a nonzero member has been stored.
        /// </summary>
        public Server.Collation GetCollation()
        {
            lock (this.CollationCacheLock)
            {
                if (this.CollationCache == 0)
                {
                    using (Connection conn = this.CreateConnection())
                    {
                        using (Command command = conn.CreateCommand())
                        {
                            this.CollationCache = (Server.Collation)Enum.Parse(typeof(Server.Collation), (string)command.ExecuteScalar(@"SELECT [collation_name] FROM [sys].[databases] WHERE [name] = DB_NAME()"));
                        }
                    }
                }
            }

            return this.CollationCache;
        }
        Server.Collation CollationCache;
        object CollationCacheLock = new object();

        
        /// <summary>
        /// Replaces two placeholder tokens with explicit COLLATE clauses derived from the database
        /// collation. For Latin1_General_CI_AS, «COLLATE_CS» becomes " COLLATE
        /// Latin1_General_CS_AS", and «COLLATE_CI» is removed because the default already matches.
        /// A _CS_ collation does the reverse, and a collation containing neither marker removes
        /// both tokens.
        /// </summary>
        public string AdjustCollation(string statement)
        {
            string collation = this.GetCollation().ToString();

            string cs = string.Empty; 
            string ci = string.Empty;

            if (collation.Contains("_CS_"))
            {
                ci = $" COLLATE {collation.Replace("_CS_", "_CI_")}";
            }

            if (collation.Contains("_CI_"))
            {
                cs = $" COLLATE {collation.Replace("_CI_", "_CS_")}";
            }

            string output = statement.Replace(@"«COLLATE_CS»", cs).Replace(@"«COLLATE_CI»", ci);

            return output;
        }
        #endregion

        #region IsDBChaining
        /// <summary>
        /// Reads the cross-database ownership chaining flag for the current database from
        /// sys.databases.
        /// </summary>
        public bool IsChainingEnabled()
        {
            using (Connection connection = this.CreateConnection())
            {
                using (Command command = connection.CreateCommand())
                {
                    return (bool)command.ExecuteScalar(@"SELECT [is_db_chaining_on] FROM [sys].[databases] WHERE [name] = DB_NAME()");
                }
            }
        }
        #endregion

        #region IsTrustworthy
        /// <summary>
        /// Reads the TRUSTWORTHY flag for the current database from sys.databases.
        /// </summary>
        public bool IsTrustworthy()
        {
            using (Connection connection = this.CreateConnection())
            {
                using (Command command = connection.CreateCommand())
                {
                    return (bool)command.ExecuteScalar(@"SELECT [is_trustworthy_on] FROM [sys].[databases] WHERE [name] = DB_NAME()");
                }
            }
        }
        #endregion


        #region LastMaintenance

        /// <summary>
        /// Delegates to Connection.GetLastMaintenance on a short-lived connection.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        public DateTime? GetLastMaintenance()
        {
            using (Connection connection = this.CreateConnection())
            {
                return connection.GetLastMaintenance();
            }
        }

        /// <summary>
        /// Delegates to Connection.SetLastMaintenance; a null value is passed through unchanged.
        /// </summary>
        public void SetLastMaintenance(DateTime? value)
        {
            using (Connection connection = this.CreateConnection())
            {
                connection.SetLastMaintenance(value);
            }
        }
        #endregion

        #region PredictedDateOfSpaceExhaustion
        /// <summary>
        /// Passes a limit of 10240 to the procedure and returns the date it predicts. A null result
        /// becomes DateTime.MaxValue, which stands for no predicted exhaustion.
        /// </summary>
        public DateTime GetPredictedDateOfSpaceExhaustion()
        {
            decimal maxSize = 10 * 1024; // 10 GB
            using (Connection connection = this.CreateConnection())
            {
                using (Command command = connection.CreateCommand())
                {
                    command.SetParameter("maxSize", maxSize);
                    object predictedDate = command.ExecuteScalar("EXEC [Common].[PredictedDateOfSpaceExhaustion] @maxSize");
                    if (predictedDate == null)
                    {
                        return DateTime.MaxValue;
                    }

                    return Convert.ToDateTime(predictedDate);
                }
            }
        }
        #endregion

        #region EnableAuditTriggers
        /// <summary>
        /// Enables the audit triggers for a whole schema through [Common].[EnableAuditTriggers] and
        /// discards the returned reader.
        /// </summary>
        public void EnableAuditTriggers(string schema)
        {
            using (Connection connection = this.CreateConnection())
            {
                using (Command command = connection.CreateCommand())
                {
                    command.SetParameter("schema", schema);
                    command.ExecuteStoredProcedure("[Common].[EnableAuditTriggers]", null).Dispose();
                }
            }
        }
        #endregion

        #region DisableAuditTriggers
        /// <summary>
        /// Counterpart of EnableAuditTriggers, calling [Common].[DisableAuditTriggers] for the
        /// schema.
        /// </summary>
        public void DisableAuditTriggers(string schema)
        {
            using (Connection connection = this.CreateConnection())
            {
                using (Command command = connection.CreateCommand())
                {
                    command.SetParameter("schema", schema);
                    command.ExecuteStoredProcedure("[Common].[DisableAuditTriggers]", null).Dispose();
                }
            }
        }
        #endregion

        #region EnableAuditTrigger
        /// <summary>
        /// Table-level variant: it passes both schema and table to [Common].[EnableAuditTrigger].
        /// </summary>
        public void EnableAuditTrigger(string schema, string table)
        {
            using (Connection connection = this.CreateConnection())
            {
                using (Command command = connection.CreateCommand())
                {
                    command.SetParameter("schema", schema);
                    command.SetParameter("table", table);
                    command.ExecuteStoredProcedure("[Common].[EnableAuditTrigger]", null).Dispose();
                }
            }
        }
        #endregion

        #region DisableAuditTrigger
        /// <summary>
        /// Table-level counterpart of EnableAuditTrigger.
        /// </summary>
        public void DisableAuditTrigger(string schema, string table)
        {
            using (Connection connection = this.CreateConnection())
            {
                using (Command command = connection.CreateCommand())
                {
                    command.SetParameter("schema", schema);
                    command.SetParameter("table", table);
                    command.ExecuteStoredProcedure("[Common].[DisableAuditTrigger]", null).Dispose();
                }
            }
        }
        #endregion

        #region FlushAuditTable
        /// <summary>
        /// Passes the retention period in days, together with schema and table, to
        /// [Common].[FlushAuditTable]; this method does no range check on retentionDays.
        /// </summary>
        public void FlushAuditTable(string schema, string table, int retentionDays)
        {
            using (Connection connection = this.CreateConnection())
            {
                using (Command command = connection.CreateCommand())
                {
                    command.SetParameter("schema", schema);
                    command.SetParameter("table", table);
                    command.SetParameter("retentionDays", retentionDays);
                    command.ExecuteStoredProcedure("[Common].[FlushAuditTable]", null).Dispose();
                }
            }
        }

        #endregion

        #region FlushAuditTables
        /// <summary>
        /// Schema-wide variant of FlushAuditTable with the same retentionDays parameter.
        /// </summary>
        public void FlushAuditTables(string schema, int retentionDays)
        {
            using (Connection connection = this.CreateConnection())
            {
                using (Command command = connection.CreateCommand())
                {
                    command.SetParameter("schema", schema);
                    command.SetParameter("retentionDays", retentionDays);
                    command.ExecuteStoredProcedure("[Common].[FlushAuditTables]", null).Dispose();
                }
            }
        }
        #endregion

        #region GetAuditRetentionDays

        /// <summary>
        /// Casts the scalar function's result directly to int.
        /// </summary>
        public int GetAuditRetentionDays()
        {
            using (Connection connection = this.CreateConnection())
            {
                using (Command command = connection.CreateCommand())
                {
                    return (int)command.ExecuteScalar("SELECT [Common].[GetAuditRetentionDays]()");
                }
            }
        }
        #endregion

        #region SetAuditRetentionDays

        /// <summary>
        /// Sends the value to [Common].[SetAuditRetentionDays] under the parameter name value.
        /// </summary>
        public void SetAuditRetentionDays(int days)
        {
            using (Connection connection = this.CreateConnection())
            {
                using (Command command = connection.CreateCommand())
                {
                    command.SetParameter("value", days);
                    command.ExecuteStoredProcedure("[Common].[SetAuditRetentionDays]", null).Dispose();
                }
            }
        }
        #endregion

        #region Entity Row Count

        /// <summary>
        /// COUNT_BIG returns bigint, which matches the long cast. Schema and table names are
        /// bracket-escaped.
        /// </summary>
        public long GetRowCount(string schema, string table)
        {
            using (Connection connection = this.CreateConnection())
            {
                using (Command command = connection.CreateCommand())
                {
                    return (long)command.ExecuteScalar($"SELECT COUNT_BIG(*) FROM [{schema.EscapeBrackets()}].[{table.EscapeBrackets()}];");
                }
            }
        }

        /// <summary>
        /// The parameter is set with an @ prefix here, while most methods in this class omit it.
        /// </summary>
        public long GetTotalRowCount(string schema)
        {
            using (Connection connection = this.CreateConnection())
            {
                using (Command command = connection.CreateCommand())
                {
                    command.SetParameter("@schema", schema);
                    return (long)command.ExecuteScalar("EXEC [Common].[GetTotalRowCount] @schema");
                }
            }
        }
        #endregion

        #region DisconnectActiveUsers

        /// <summary>
        /// Reads the name, sysadmin flag and integrated-security flag from columns 0 to 2 of
        /// [Security].[GetServerLogins].
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        public List<Server.Login> GetServerLoginsForNonSysAdmins()
        {
            List<Server.Login> logins = new List<Server.Login>();
            using (Connection connection = CreateConnection())
            {
                using (Command command = connection.CreateCommand())
                {

                    using (Reader reader = command.ExecuteStoredProcedure("[Security].[GetServerLogins]", null))
                    {
                        if (reader.HasRows)
                        {
                            while (reader.Read())
                            {
                                Server.Login login = new Server.Login();
                                login.Name = reader.GetString(0);
                                login.IsSysAdmin = reader.GetBoolean(1);
                                login.IntegratedSecurity = reader.GetBoolean(2);
                                logins.Add(login);
                            }
                        }
                    }
                }
            }

            return logins;
        }

        /// <summary>
        /// Passes NULL to the scalar function and casts the result to string.
        /// </summary>
        public string GetProduct()
        {
            using (Connection connection = CreateConnection())
            {
                using (Command command = connection.CreateCommand())
                {
                    return (string)command.ExecuteScalar("SELECT [Common].[GetClientApplicationName](null)");
                }
            }
        }

        /// <summary>
        /// A processId of 0 is replaced with this process's id, and the id is sent as a bigint to
        /// [Common].[GetActiveUsers]. Rows are mapped to ActiveUser by column ordinal.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        public List<ActiveUser> GetActiveUsers(int processId = 0)
        {
            if (processId == 0)
            {
                processId = Process.GetCurrentProcess().Id;
            }

            List<ActiveUser> activeUsers = new List<ActiveUser>();
            using (Connection connection = CreateConnection())
            {
                using (Command command = connection.CreateCommand())
                {
                    command.SetParameter("@ProcessId", (long)processId);
                    using (Reader reader = command.ExecuteStoredProcedure("[Common].[GetActiveUsers]", null))
                    {
                        if (reader.HasRows)
                        {
                            while (reader.Read())
                            {
                                ActiveUser login = new ActiveUser();
                                login.Name = reader.GetString(0);
                                login.Computer = reader.GetString(1);
                                login.Application = reader.GetString(2);
                                login.ProcessId = reader.GetInt64(3);
                                login.LastActivity = reader.GetDateTime(4);
                                activeUsers.Add(login);
                            }
                        }
                    }
                }
            }

            return activeUsers;
        }
        #endregion

        #region Terminator
        /// <summary>
        /// When [Common].[Mutex] has any rows, kills every session recorded in rows whose Name has
        /// the Terminator¦ prefix and whose Process is not this process, and returns timeout
        /// unchanged. With no rows it returns 0. An error from one KILL is swallowed by the
        /// TRY/CATCH, so the cursor moves on to the next session.
        /// </summary>
        public int WarnActiveUsersOfTermination(int timeout)
        {
            using (Connection connection = this.CreateConnection())
            {
                using (Command command = connection.CreateCommand())
                {
                    // NOLOCK reads without waiting for locks held by other sessions, so rows still
                    // being written can be counted.
                    if ((int)command.ExecuteScalar("SELECT COUNT(*) FROM [Common].[Mutex] WITH (NOLOCK)") > 0)
                    {
                        command.SetParameter("Process", Process.GetCurrentProcess().Id);

                        const string statement = @"
DECLARE [CR:Security.KillNonSA] CURSOR LOCAL FOR
    SELECT [Connection] FROM [Common].[Mutex] WITH (NOLOCK) WHERE [Name] LIKE N'Terminator¦%' AND [Process] != @Process
DECLARE @spid int

OPEN [CR:Security.KillNonSA]
FETCH NEXT FROM [CR:Security.KillNonSA] INTO @spid
WHILE (@@FETCH_STATUS = 0)
BEGIN
    BEGIN TRY
        DECLARE @statement nvarchar(max) = N'KILL ' + CAST(@spid AS nvarchar(max)) + N';'
        EXEC (@statement)
    END TRY
    BEGIN CATCH
    END CATCH
    FETCH NEXT FROM [CR:Security.KillNonSA] INTO @spid
END
CLOSE [CR:Security.KillNonSA]
DEALLOCATE [CR:Security.KillNonSA]
";
                        command.ExecuteNonQuery(statement);
                    }
                    else
                    {
                        timeout = 0;
                    }
                }
            }

            return timeout;
        }

        public void DisconnectActiveUsers()
        {
            using (Connection connection = this.CreateConnection())
            {
                using (Command command = connection.CreateCommand())
                {
                    command.SetParameter("@DatabaseName", this.Name);

                    const string statement = @"
DECLARE [CR:Security.KillNonSA] CURSOR LOCAL FOR
    SELECT
        [sys].[sysprocesses].[spid]
    FROM [sys].[sysprocesses]
    JOIN [sys].[databases] on [sys].[databases].[database_id] = [sys].[sysprocesses].[dbid]
    JOIN [sys].[syslogins] on [sys].[syslogins].[sid] = [sys].[sysprocesses].[sid]
    WHERE [sys].[databases].[name] = @DatabaseName AND [sys].[sysprocesses].[spid] != @@SPID

DECLARE @spid int

OPEN [CR:Security.KillNonSA]
FETCH NEXT FROM [CR:Security.KillNonSA] INTO @spid
WHILE (@@FETCH_STATUS = 0)
BEGIN
    BEGIN TRY
        DECLARE @statement nvarchar(max) = N'KILL ' + CAST(@spid AS nvarchar(max)) + N';'
        EXEC (@statement)
    END TRY
    BEGIN CATCH
    END CATCH
    FETCH NEXT FROM [CR:Security.KillNonSA] INTO @spid
END
CLOSE [CR:Security.KillNonSA]
DEALLOCATE [CR:Security.KillNonSA]
";
                    command.ExecuteNonQuery(statement);
                }
            }
        }
        #endregion

        #region GetActiveLogins

        /// <summary>
        /// Only the login name in column 0 is read from each row.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        public List<Server.ActiveLogin> GetActiveLogins()
        {
            List<Server.ActiveLogin> activeLogins = new List<Server.ActiveLogin>();
            using (Connection connection = this.CreateConnection())
            {
                using (Command command = connection.CreateCommand())
                {
                    using (Reader reader = command.ExecuteStoredProcedure("[Security].[GetActiveLogins]", null))
                    {
                        if (reader.HasRows)
                        {
                            while (reader.Read())
                            {
                                Server.ActiveLogin activeLogin = new Server.ActiveLogin();
                                activeLogin.Name = reader.GetString(0);
                                activeLogins.Add(activeLogin);
                            }
                        }
                    }
                }
            }

            return activeLogins;
        }

        #endregion

        #region GetUser

        /// <summary>
        /// Returns whatever user name the scalar function [Common].[GetUserName] reports.
        /// </summary>
        public string GetUser()
        {
            using (Connection connection = this.CreateConnection())
            {
                using (Command command = connection.CreateCommand())
                {
                    return (string)command.ExecuteScalar("SELECT [Common].[GetUserName]()");
                }
            }
        }
        #endregion

        #region GetMachine

        /// <summary>
        /// Passes NULL to [Common].[GetHostName] and returns the text it gives back.
        /// </summary>
        public string GetMachine()
        {
            using (Connection connection = this.CreateConnection())
            {
                using (Command command = connection.CreateCommand())
                {
                    return (string)command.ExecuteScalar("SELECT [Common].[GetHostName](null)");
                }
            }
        }
        #endregion

        #region GetDatabaseDataSizeInMB

        /// <summary>
        /// SUM(size*8) gives kilobytes of data files (type 0), because size counts 8-KB pages, and
        /// dividing by 1024 gives megabytes. For example, 1280 pages give 10240 KB, which is 10 MB.
        /// Convert.ToInt64 rounds the result to a whole number.
        /// </summary>
        public long GetDatabaseDataSizeInMB()
        {
            long datasize = 0;
            using (Connection conn = CreateConnection())
            {
                using (Command command = conn.CreateCommand())
                {
                    using (Reader reader = command.ExecuteQuery(@"SELECT SUM([size] * CONVERT(float,8)) AS [Size] FROM sys.database_files WITH (NOLOCK) WHERE ([type] = 0)", null))
                    {
                        if (reader.HasRows)
                        {
                            while (reader.Read())
                            {
                                long size = Convert.ToInt64(reader.GetDouble(0) / 1024);
                                datasize += size;
                            }
                        }
                    }
                }
            }

            return datasize;
        }
        #endregion

        #region GetPhysicalFiles

        /// <summary>
        /// Returns the physical path of each file listed in sys.database_files, in the order the
        /// server returns them.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "No")]
        public List<string> GetPhysicalFiles()
        {
            List<string> files = new List<string>();
            using (Connection connection = this.CreateConnection())
            {
                using (Command command = connection.CreateCommand())
                {
                    using (Reader reader = command.ExecuteQuery("SELECT [physical_name] FROM [sys].[database_files]"))
                    {
                        if (reader.HasRows)
                        {
                            while (reader.Read())
                            {
                                files.Add(reader.GetString(0));
                            }
                        }
                    }
                }
            }

            return files;
        }
        #endregion

        #region GetTableDependencies

        /// <summary>
        /// Rows are ordered by Level descending, then by object id and names. CreateInsertScripts
        /// numbers its files in this order.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        public List<Object> GetTableDependencies()
        {
            List<Object> tableDependencies = new List<Object>();
            using (Connection connection = this.CreateConnection())
            {
                using (Command command = connection.CreateCommand())
                {
                    using (Reader reader = command.ExecuteQuery("SELECT [SchemaName], [TableName] FROM [Common].[GetTableDependencies]() ORDER BY [Level] DESC, [ObjectID], [SchemaName], [TableName]"))
                    {
                        if (reader.HasRows)
                        {
                            while (reader.Read())
                            {
                                Object tableDependency = new Object();
                                tableDependency.Schema = reader.GetString(0);
                                tableDependency.Name = reader.GetString(1);
                                tableDependencies.Add(tableDependency);
                            }
                        }
                    }
                }
            }

            return tableDependencies;
        }
        #endregion

        #region CreateInsertScripts
        /// <summary>
        /// Writes one insert script per table, numbered in dependency order starting at 1. Each
        /// name is "&lt;number&gt; - [schema].[table].sql" passed through FileSystemClean. The
        /// returned objects carry the path that was written in Filename.
        /// </summary>
        public List<Object> CreateInsertScripts(string directory)
        {
            List<Object> tables = this.GetTableDependencies();

            if (!Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }

            int count = 1;
            // The counter is zero-padded to floor(log10(count)) + 1 digits: 9 tables give 1 digit,
            // 10 give 2, and 150 give 3, so the first file starts "001".
            string format = "{0:" + new string('0', (int)Math.Log10(tables.Count) + 1) + "}";
            foreach (Object table in tables)
            {
                string filename = $"{String.Format(CultureInfo.InvariantCulture, format + " - [{1}].[{2}].sql", count++, table.Schema, table.Name)}";
                table.Filename = Path.Combine(directory, filename.FileSystemClean());
                this.CreateInsertScript(table, table.Filename);
            }

            return tables;
        }

        /// <summary>
        /// Same export with a different naming scheme. The counter starts at 300 and, padded to the
        /// same width, appears twice in a name that begins with the table name. Only tables in the
        /// given schema are written, unless schema is null or empty. The returned list still holds
        /// every table, and only the written ones have Filename set.
        /// </summary>
        public List<Object> CreateInsertScripts(string directory, string schema)
        {
            List<Object> tables = this.GetTableDependencies();

            if (!Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }

            int count = 300;
            string format = "{0:" + new string('0', (int)Math.Log10(tables.Count) + 1) + "}";
            foreach (Object table in tables)
            {
                if (string.IsNullOrEmpty(schema) || table.Schema == schema)
                {
                    string filename = $"{String.Format("{2}¦20.01.00.0" + format + "¦00000000-0000-0000-0020-000000000" + format + ".sql", count++, table.Schema, table.Name)}";
                    table.Filename = Path.Combine(directory, filename);
                    this.CreateInsertScript(table, table.Filename);
                }
            }

            return tables;
        }

        /// <summary>
        /// Wraps the two names in an Object so the main overload can be used.
        /// </summary>
        public void CreateInsertScript(string schema, string table, string filename, bool append)
        {
            this.CreateInsertScript(new Object(schema, table), filename, append);
        }

        /// <summary>
        /// Exports a table's rows as batched INSERT statements. Column metadata comes from
        /// FillSchema: auto-increment columns wrap the output in SET IDENTITY_INSERT ON and OFF,
        /// unique columns order the SELECT so the output follows that key, and read-only columns
        /// are left out of both the column list and the values. Both FillSchema and the data query
        /// run SELECT *, so a column's Ordinal from the schema indexes the same column in the
        /// reader.
        /// </summary>
        public void CreateInsertScript(Object table, string filename, bool append = false)
        {
            using (DataTable dataTable = this.FillSchema(table))
            {
                string statement = $"SELECT * FROM [{table.Schema.EscapeBrackets()}].[{table.Name.EscapeBrackets()}]";
                List<string> orderByList = new List<string>();
                List<string> columnNameList = new List<string>();
                bool containsIdentity = false;
                foreach (DataColumn column in dataTable.Columns)
                {
                    if (column.AutoIncrement)
                    {
                        containsIdentity = true;
                    }

                    if (column.Unique)
                    {
                        orderByList.Add($"[{column.ColumnName.EscapeBrackets()}]");
                    }

                    if (!column.ReadOnly)
                    {
                        columnNameList.Add(($"[{column.ColumnName}]"));
                    }
                }

                string columnList = string.Join(",", columnNameList.ToArray());

                if (orderByList.Count > 0)
                {
                    string orderBy = $" ORDER BY {string.Join(",", orderByList.ToArray())}";
                    statement += orderBy;
                }

                // append chooses between overwriting filename and adding to its end.
                using (StreamWriter sw = new StreamWriter(filename, append))
                {
                    // At most 64 rows go into one INSERT before a GO. With 130 rows, rows 1, 65
                    // and 129 start INSERT headers, rows 64 and 128 end with GO, and the check
                    // after the loop closes the last two-row batch with GO.
                    int maxinsert = 64;
                    if (containsIdentity)
                    {
                        sw.WriteLine($"SET IDENTITY_INSERT [{table.Schema}].[{table.Name}] ON{System.Environment.NewLine}GO");
                    }

                    using (Connection conn = this.CreateConnection())
                    {
                        using (Command command = conn.CreateCommand())
                        {
                            using (Reader reader = command.ExecuteQuery(statement, null))
                            {
                                List<string> values = new List<string>(dataTable.Columns.Count);
                                if (reader.HasRows)
                                {
                                    int count = 0;
                                    while (reader.Read())
                                    {
                                        // count still holds the number of rows already written. At
                                        // 0, 64, 128 and so on a new INSERT header starts; any
                                        // other row continues the VALUES list after a comma.
                                        if (count % maxinsert == 0)
                                        {
                                            sw.WriteLine($"INSERT INTO [{table.Schema}].[{table.Name}] ({columnList}) VALUES");
                                        }
                                        else
                                        {
                                            sw.WriteLine(",");
                                        }

                                        ++count;
                                        values.Clear();

                                        foreach (DataColumn column in dataTable.Columns)
                                        {
                                            if (!column.ReadOnly)
                                            {
                                                // A database null is written as unquoted NULL before
                                                // any type-specific read.
                                                if (reader.IsDBNull(column.Ordinal))
                                                {
                                                    values.Add("NULL");
                                                }
                                                else
                                                {
                                                    // Chooses the literal form by the CLR type name from
                                                    // the schema. Types not listed fall through to the
                                                    // invariant-culture conversion, which writes numbers
                                                    // with a period as the decimal separator.
                                                    string type = column.DataType.Name;
                                                    switch (type)
                                                    {
                                                        case "Boolean":
                                                            bool sqlBoolean = reader.GetBoolean(column.Ordinal);
                                                            if (sqlBoolean == true)
                                                            {
                                                                values.Add("1");
                                                            }
                                                            else
                                                            {
                                                                values.Add("0");
                                                            }
                                                            break;

                                                        case "DateTime":
                                                            // Seven fraction digits keep full datetime2
                                                            // precision, and the ISO form with T is read the
                                                            // same way whatever the server language setting.
                                                            values.Add($@"CAST('{reader.GetDateTime(column.Ordinal).ToString("yyyy-MM-ddTHH:mm:ss.fffffff", CultureInfo.InvariantCulture)}' AS datetime2)");
                                                            break;

                                                        case "TimeSpan":
                                                            values.Add($"'{reader.GetTimespan(column.Ordinal)}'");
                                                            break;

                                                        case "Guid":
                                                            values.Add($"'{reader.GetGuid(column.Ordinal)}'");
                                                            break;

                                                        case "String":
                                                            // EscapeQuotes runs on the raw text before the N
                                                            // prefix and the surrounding quotes are added.
                                                            string sqlString = reader.GetString(column.Ordinal).EscapeQuotes();
                                                            values.Add($@"N'{sqlString}'");
                                                            break;

                                                        case "Byte[]":
                                                            // A null buffer makes GetBytes return the field
                                                            // length. That length sizes the array for the second
                                                            // call, which copies the bytes; they are then
                                                            // written as 0x followed by uppercase hex without
                                                            // dashes.
                                                            long chunkSize = reader.GetBytes(column.Ordinal, 0, null, 0, 0);
                                                            byte[] data = new byte[chunkSize];
                                                            reader.GetBytes(column.Ordinal, 0, data, 0, (int)chunkSize);
                                                            values.Add(@"0x" + BitConverter.ToString(data).Replace("-", string.Empty));
                                                            break;

                                                        default:
                                                            string value = Convert.ToString(reader.GetValue(column.Ordinal), CultureInfo.InvariantCulture);
                                                            values.Add(value);
                                                            break;
                                                    }
                                                }
                                            }
                                        }

                                        string items = string.Join(",", values.ToArray());

                                        string record = $"({items})";
                                        sw.Write(record);
                                        // A record that completes a batch of 64 is followed by a
                                        // blank line, GO and another blank line.
                                        if (count % maxinsert == 0)
                                        {
                                            sw.WriteLine($"{System.Environment.NewLine}GO{System.Environment.NewLine}");
                                        }
                                    }

                                    // Closes a last batch that stopped short of 64 rows; when the
                                    // total is a multiple of 64, the loop has already written GO.
                                    // With no rows, neither INSERT nor GO is written.
                                    if (count % maxinsert != 0)
                                    {
                                        sw.WriteLine($"{System.Environment.NewLine}GO");
                                    }
                                }
                            }

                            if (containsIdentity)
                            {
                                sw.WriteLine($"SET IDENTITY_INSERT [{table.Schema}].[{table.Name}] OFF{System.Environment.NewLine}GO");
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs SELECT * through SqlDataAdapter.FillSchema with SchemaType.Source, which loads
        /// column metadata such as unique, auto-increment and read-only flags but no rows. A
        /// CommandTimeout of 0 removes the time limit. The caller owns the returned table and
        /// disposes it.
        /// </summary>
        public DataTable FillSchema(Object table)
        {
            DataTable dataTable = null;
            using (Connection connection = this.CreateConnection())
            {
                using (Command command = connection.CreateCommand())
                {
                    command.RawCommand.CommandType = CommandType.Text;
                    command.RawCommand.CommandText = $@"SELECT * FROM [{table.Schema.EscapeBrackets()}].[{table.Name.EscapeBrackets()}]";
                    command.RawCommand.CommandTimeout = 0;

                    using (SqlDataAdapter adapter = new SqlDataAdapter(command.RawCommand))
                    {
                        dataTable = new DataTable($"[{table.Schema}].[{table.Name}]");
                        dataTable.Locale = CultureInfo.InvariantCulture;
                        adapter.FillSchema(dataTable, SchemaType.Source);
                    }
                }
            }

            return dataTable;
        }

        #endregion

        #region Script Upgrade

        /// <summary>
        /// Scans the assembly's embedded resource names that start with folderName and end in .sql,
        /// parses each remainder with UpgradeScript.Parse and keeps the highest Version. With no
        /// parsable script the result stays 0.0.0, which Version.IsNullOrEmpty treats as empty.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Does not like the copy")]
        public static Version GetLatestScriptVersion(Assembly assembly, string folderName)
        {
            Version latestVersion = new Version(0, 0, 0.0m);
            foreach (string resourceName in assembly.GetManifestResourceNames())
            {
                if (resourceName.StartsWith(folderName, StringComparison.Ordinal) &&
                    resourceName.EndsWith(".sql", StringComparison.OrdinalIgnoreCase))
                {
                    // Adding 1 to folderName.Length also drops the separator after the folder
                    // prefix; the next line drops the four-character .sql suffix.
                    string upgradeScript = resourceName.Remove(0, folderName.Length + 1);
                    upgradeScript = upgradeScript.Remove(upgradeScript.Length - 4, 4);
                    UpgradeScript script = UpgradeScript.Parse(upgradeScript);
                    // A null result from UpgradeScript.Parse skips the resource, and only a
                    // strictly higher version replaces the current best.
                    if (script != null && script.Version > latestVersion)
                    {
                        latestVersion = script.Version;
                    }
                }
            }

            return latestVersion;
        }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "Does not like the copy")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Does not like the copy")]
        public static Version GetLatestScriptVersion(Assembly assembly, string[] folderNames)
        {
            Version latestVersion = new Version(0, 0, 0.0m);
            foreach (string folderName in folderNames)
            {
                foreach (string resourceName in assembly.GetManifestResourceNames())
                {
                    if (resourceName.StartsWith(folderName, StringComparison.Ordinal) &&
                        resourceName.EndsWith(".sql", StringComparison.OrdinalIgnoreCase))
                    {
                        string upgradeScript = resourceName.Remove(0, folderName.Length + 1);
                        upgradeScript = upgradeScript.Remove(upgradeScript.Length - 4, 4);
                        UpgradeScript script = UpgradeScript.Parse(upgradeScript);
                        if (script != null && script.Version > latestVersion)
                        {
                            latestVersion = script.Version;
                        }
                    }
                }
            }

            return latestVersion;
        }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "Does not like the copy")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Does not like the copy")]
        public static Version GetLatestScriptVersion(List<Tuple<Assembly, string>> embeddedResources)
        {
            Version latestVersion = new Version(0, 0, 0.0m);
            foreach (Tuple<Assembly, string> resource in embeddedResources)
            {
                Assembly assembly = resource.Item1;
                string folderName = resource.Item2;
                foreach (string resourceName in assembly.GetManifestResourceNames())
                {
                    if (resourceName.StartsWith(folderName, StringComparison.Ordinal) && resourceName.EndsWith(".sql", StringComparison.OrdinalIgnoreCase))
                    {
                        string upgradeScript = resourceName.Remove(0, folderName.Length + 1);
                        upgradeScript = upgradeScript.Remove(upgradeScript.Length - 4, 4);
                        UpgradeScript script = UpgradeScript.Parse(upgradeScript);
                        if (script != null && script.Version > latestVersion)
                        {
                            latestVersion = script.Version;
                        }
                    }
                }
            }

            return latestVersion;
        }

        /// <summary>
        /// Returns whether a sentry row exists. When one does, the stored checksum must match the
        /// given one, compared case-insensitively; otherwise an exception reports that the script
        /// changed after it last ran. This stops a modified script from being treated as already
        /// applied.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2100")]
        public bool HasUpgradeScriptBeenExecuted(string filename, Guid sentry, string checksum)
        {
            using (Connection conn = this.CreateConnection())
            {
                using (Command command = conn.CreateCommand())
                {
                    command.SetParameter("Sentry", sentry);
                    bool exists = (bool)command.ExecuteScalar("IF (EXISTS(SELECT * FROM [Upgrade].[Sentry] WHERE [Upgrade].[Sentry].[Sentry] = @Sentry)) SELECT CAST(1 AS bit) ELSE SELECT CAST(0 as bit)");
                    if (exists)
                    {
                        string previous = (string)command.ExecuteScalar("SELECT [Checksum] FROM [Upgrade].[Sentry] WHERE [Upgrade].[Sentry].[Sentry] = @Sentry");
                        // A NULL stored checksum never equals the given one, so it also throws.
                        if (!checksum.Equals(previous, StringComparison.OrdinalIgnoreCase))
                        {
                            throw new Exception($"The database upgrade script named: '{filename}' has changed since it was last run against this database.");
                        }
                    }

                    return exists;
                }
            }
        }

        /// <summary>
        /// Stores the sentry, file name and checksum that HasUpgradeScriptBeenExecuted later
        /// compares against.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2100:Review SQL queries for security vulnerabilities", Justification = "OK")]
        public void MarkUpgradeScriptExecuted(Guid sentry, string fileName, string checksum, ProgressControl progressController = null)
        {
            using (Connection conn = this.CreateConnection())
            {
                using (Command command = conn.CreateCommand())
                {
                    command.SetParameter("Sentry", sentry);
                    command.SetParameter("Filename", fileName);
                    command.SetParameter("Checksum", checksum);
                    command.ExecuteNonQuery("INSERT INTO [Upgrade].[Sentry]([Sentry],[Filename],[Checksum]) VALUES (@Sentry, @Filename, @Checksum)", progressController);
                }
            }
        }

        /// <summary>
        /// Uses the version the database currently reports as the lower bound.
        /// </summary>
        public Version UpgradeDatabase(Assembly assembly, string folderName, Version destination, ProgressControl progressController = null)
        {
            return this.UpgradeDatabase(assembly, folderName, this.GetVersion(), destination, progressController);
        }

        /// <summary>
        /// Folder-array variant that also starts from the database's current version.
        /// </summary>
        public Version UpgradeDatabase(Assembly assembly, string[] folderNames, Version destination, ProgressControl progressController = null)
        {
            return this.UpgradeDatabase(assembly, folderNames, this.GetVersion(), destination, progressController);
        }

        /// <summary>
        /// Estimates the work from the database's current version up to destination, without
        /// running anything.
        /// </summary>
        public void EstimateWork_UpgradeDatabase(Assembly assembly, string folderName, Version destination, ProgressControl progressController = null)
        {
            this.EstimateWork_UpgradeDatabase(assembly, folderName, this.GetVersion(), destination, progressController);
        }

        public void EstimateWork_UpgradeDatabase(Assembly assembly, string[] folderNames, Version destination, ProgressControl progressController = null)
        {
            this.EstimateWork_UpgradeDatabase(assembly, folderNames, this.GetVersion(), destination, progressController);
        }

        /// <summary>
        /// Reads the scripts from one resource folder and requires every one of them to have been
        /// run.
        /// </summary>
        public Version EnsureScriptIntegrity(Assembly assembly, string folderName)
        {
            SortedDictionary<Version, UpgradeScript> scripts = Server.ReadUpgradeScripts(assembly, folderName);
            return this.EnsureScriptIntegrity(scripts);
        }

        public Version EnsureScriptIntegrity(Assembly assembly, string[] folderNames, Version destination)
        {
            return this.EnsureScriptIntegrity(assembly, folderNames, this.GetVersion(), destination);
        }

        /// <summary>
        /// Merges scripts from several folders. SortedDictionary.Add throws ArgumentException when
        /// two folders hold the same version.
        /// </summary>
        public Version EnsureScriptIntegrity(Assembly assembly, string[] folderNames, Version currentVersion, Version destinationVersion)
        {
            SortedDictionary<Version, UpgradeScript> scripts = new SortedDictionary<Version, UpgradeScript>();
            foreach (string folderName in folderNames)
            {
                foreach (KeyValuePair<Version, UpgradeScript> pair in Server.ReadUpgradeScripts(assembly, folderName))
                {
                    scripts.Add(pair.Key, pair.Value);
                }
            }

            return this.EnsureScriptIntegrity(scripts);
        }

        /// <summary>
        /// Checks every script, in ascending version order, against [Upgrade].[Sentry] and throws
        /// on the first one that has not run; a changed checksum also throws, from
        /// HasUpgradeScriptBeenExecuted. On success it returns the version the database reports.
        /// </summary>
        public Version EnsureScriptIntegrity(SortedDictionary<Version, UpgradeScript> scripts)
        {
            Version version = Version.Empty;
            foreach (KeyValuePair<Version, UpgradeScript> pair in scripts)
            {
                Version scriptVersion = pair.Key;
                UpgradeScript script = pair.Value;

                if (!this.HasUpgradeScriptBeenExecuted(script.Filename, script.Sentry, ComputeChecksum(script.Contents)))
                {
                    throw new Exception($"The database script '{script.Filename}' has not been executed against the database.");
                }
            }

            return this.GetVersion();
        }

        public static Version GetRequiredDatabaseVersion(SortedDictionary<Version, UpgradeScript> scripts)
        {
            Version requiredVersion = new Version(0, 0, 0.1m);
            foreach (KeyValuePair<Version, UpgradeScript> pair in scripts)
            {
                Version scriptVersion = pair.Key;
                if (scriptVersion > requiredVersion)
                {
                    requiredVersion = scriptVersion;
                }
            }

            return requiredVersion;
        }

        public static Version GetRequiredDatabaseVersion(Assembly assembly, string folderName)
        {

            SortedDictionary<Version, UpgradeScript> scripts = Server.ReadUpgradeScripts(assembly, folderName);

            return GetRequiredDatabaseVersion(scripts);
        }

        public static Version GetRequiredDatabaseVersion(Assembly assembly, string[] folderNames)
        {
            Version requiredVersion = new Version(0, 0, 0.1m);
            SortedDictionary<Version, UpgradeScript> scripts = new SortedDictionary<Version, UpgradeScript>();
            foreach (string folderName in folderNames)
            {
                foreach (KeyValuePair<Version, UpgradeScript> pair in Server.ReadUpgradeScripts(assembly, folderName))
                {
                    scripts.Add(pair.Key, pair.Value);
                }
            }

            foreach (KeyValuePair<Version, UpgradeScript> pair in scripts)
            {
                Version scriptVersion = pair.Key;
                if (scriptVersion > requiredVersion)
                {
                    requiredVersion = scriptVersion;
                }
            }

            return requiredVersion;
        }

        /// <summary>
        /// Reads one folder's scripts and runs the main overload with the given bounds.
        /// </summary>
        public Version UpgradeDatabase(Assembly assembly, string folderName, Version currentVersion, Version destinationVersion, ProgressControl progressController = null)
        {
            SortedDictionary<Version, UpgradeScript> scripts = Server.ReadUpgradeScripts(assembly, folderName);

            return this.UpgradeDatabase(scripts, currentVersion, destinationVersion, progressController);
        }

        /// <summary>
        /// Merges several folders into one sorted set first, so scripts from different folders run
        /// interleaved in overall version order.
        /// </summary>
        public Version UpgradeDatabase(Assembly assembly, string[] folderNames, Version currentVersion, Version destinationVersion, ProgressControl progressController = null)
        {
            Version version = Version.Empty;
            SortedDictionary<Version, UpgradeScript> scripts = new SortedDictionary<Version, UpgradeScript>();
            foreach (string folderName in folderNames)
            {
                foreach (KeyValuePair<Version, UpgradeScript> pair in Server.ReadUpgradeScripts(assembly, folderName))
                {
                    scripts.Add(pair.Key, pair.Value);
                }
            }

            return this.UpgradeDatabase(scripts, currentVersion, destinationVersion, progressController);
        }

        /// <summary>
        /// Uses the version the database currently reports as the lower bound.
        /// </summary>
        public Version UpgradeDatabase(SortedDictionary<Version, UpgradeScript> scripts, Version destinationVersion, ProgressControl progressController = null)
        {
            return this.UpgradeDatabase(scripts, this.GetVersion(), destinationVersion, progressController);
        }

        public Version UpgradeDatabase(SortedDictionary<Version, UpgradeScript> scripts, Version currentVersion, Version destinationVersion, ProgressControl progressController = null)
        {
            Version version = Version.Empty;
            Version scriptVersion = null;
            UpgradeScript script = null;
            foreach (KeyValuePair<Version, UpgradeScript> pair in scripts)
            {
                try
                {
                    scriptVersion = pair.Key;
                    script = pair.Value;

                    if (scriptVersion > currentVersion)
                    {
                        if (destinationVersion == null || scriptVersion <= destinationVersion)
                        {
                            if (!this.HasUpgradeScriptBeenExecuted(script.Filename, script.Sentry, ComputeChecksum(script.Contents)))
                            {
                                ProgressControl.SetInformation(progressController, $"{script.Version}\t{script.Name}");
                                Diagnostics.Log.Information($"Upgrading company database “{this.Name}” to version {script.Version}.");
                                this.ExecuteScript(script, progressController);
                                // Recording happens only after every batch has succeeded, so a
                                // script that throws is never recorded as run.
                                this.MarkUpgradeScriptExecuted(script.Sentry, script.Filename, ComputeChecksum(script.Contents));
                            }

                            // Also runs for scripts recorded earlier, so the stored version
                            // catches up even when those scripts ran in a previous session.
                            this.SetVersionForUpdater(script.Version);
                        }
                    }
                }
                catch (Exception e)
                {
                    // Rethrows with the script's text form prepended, so the failing script is
                    // named. The original exception appears only as text in the message, not as
                    // InnerException.
                    if (scriptVersion != null && script != null)
                    {
                        throw new Exception($"[{script}]:\n{e}");
                    }

                    throw;
                }
            }

            return this.GetVersion();
        }

        /// <summary>
        /// Applies the same version range and sentry filter as UpgradeDatabase, but only adds each
        /// pending script's batch count to the progress total. This lets progress be sized before
        /// the upgrade runs.
        /// </summary>
        public void EstimateWork_UpgradeDatabase(Assembly assembly, string folderName, Version currentVersion, Version destinationVersion, ProgressControl progressController = null)
        {
            Version version = Version.Empty;
            SortedDictionary<Version, UpgradeScript> scripts = Server.ReadUpgradeScripts(assembly, folderName);
            foreach (KeyValuePair<Version, UpgradeScript> pair in scripts)
            {
                Version scriptVersion = pair.Key;
                UpgradeScript script = pair.Value;
                if (scriptVersion > currentVersion)
                {
                    if (destinationVersion == null || scriptVersion <= destinationVersion)
                    {
                        if (!this.HasUpgradeScriptBeenExecuted(script.Filename, script.Sentry, ComputeChecksum(script.Contents)))
                        {
                            this.EstimateWork_ExecuteScript(script, progressController);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Multi-folder variant: it merges the folders first, so a duplicate version across folders
        /// throws from Add before any counting.
        /// </summary>
        public void EstimateWork_UpgradeDatabase(Assembly assembly, string[] folderNames, Version currentVersion, Version destinationVersion, ProgressControl progressController = null)
        {
            Version version = Version.Empty;
            SortedDictionary<Version, UpgradeScript> scripts = new SortedDictionary<Version, UpgradeScript>();
            foreach (string folderName in folderNames)
            {
                foreach (KeyValuePair<Version, UpgradeScript> pair in Server.ReadUpgradeScripts(assembly, folderName))
                {
                    scripts.Add(pair.Key, pair.Value);
                }
            }

            foreach (KeyValuePair<Version, UpgradeScript> pair in scripts)
            {
                Version scriptVersion = pair.Key;
                UpgradeScript script = pair.Value;
                if (scriptVersion > currentVersion)
                {
                    if (destinationVersion == null || scriptVersion <= destinationVersion)
                    {
                        if (!this.HasUpgradeScriptBeenExecuted(script.Filename, script.Sentry, ComputeChecksum(script.Contents)))
                        {
                            this.EstimateWork_ExecuteScript(script, progressController);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Delegates to Connection.GetDatabaseType on a short-lived connection.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        public string GetDatabaseType()
        {
            using (Connection connection = this.CreateConnection())
            {
                return connection.GetDatabaseType();
            }
        }

        /// <summary>
        /// Each call opens a new connection, so the upgrade methods reread the version from the
        /// server every time they call this.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        public Version GetVersion()
        {
            using (Connection connection = this.CreateConnection())
            {
                return connection.GetVersion();
            }
        }

        /// <summary>
        /// Always writes through Connection.SetVersion, unlike SetVersionForUpdater.
        /// </summary>
        public void SetVersion(Version version)
        {
            using (Connection connection = this.CreateConnection())
            {
                connection.SetVersion(version);
            }
        }

        /// <summary>
        /// Versions below 0, 0, 0.0004 are stored as the text of an extended property; any higher
        /// version goes through Connection.SetVersion. For example, 0.0.0.0003 takes the
        /// extended-property path.
        /// </summary>
        public void SetVersionForUpdater(Version version)
        {
            if (version < new Version(0, 0, 0.0004m))
            {
                this.SetExtendedProperty(@"Sage.Database.Version", version.ToString());
            }
            else
            {
                using (Connection connection = this.CreateConnection())
                {
                    connection.SetVersion(version);
                }
            }
        }

        #region Named version

        /// <summary>
        /// Reads the text of the property with the given name suffix and parses it. Text that Parse
        /// cannot read makes the constructor throw as Parse does.
        /// </summary>
        public Version GetNamedVersion(string name)
        {
            return new Version(this.GetExtendedProperty_String(@"Sage.Database.Version." + name));
        }

        /// <summary>
        /// Stores the ToString output, which GetNamedVersion parses back to an equal Version.
        /// </summary>
        public void SetNamedVersion(string name, Version version)
        {
            this.SetExtendedProperty(@"Sage.Database.Version." + name, version.ToString());
        }
        #endregion

        #region Extended Property

        /// <summary>
        /// The existence check turns dropping a missing property into a no-op instead of an error.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2100:Review SQL queries for security vulnerabilities", Justification = "OK")]
        public void DropExtendedProperty(string name, ProgressControl progressController = null)
        {
            using (Connection connection = this.CreateConnection())
            {
                using (Command command = connection.CreateCommand())
                {
                    command.SetParameter("name", name);
                    const string statement = @"
IF (EXISTS(SELECT * FROM [sys].[fn_listextendedproperty] (@name, null, null, null, null, null, null)))
    EXEC [sys].[sp_dropextendedproperty] @name
";

                    command.ExecuteNonQuery(statement, progressController);
                }
            }
        }

        /// <summary>
        /// Delegates to Connection.GetExtendedProperty_String; ExecuteScript uses it to read the
        /// failure marker.
        /// </summary>
        public string GetExtendedProperty_String(string name)
        {
            using (Connection connection = this.CreateConnection())
            {
                return connection.GetExtendedProperty_String(name);
            }
        }

        /// <summary>
        /// The value is cast to datetime2 on the server before the C# cast to DateTime?.
        /// </summary>
        public DateTime? GetExtendedProperty_DateTime(string name)
        {
            using (Connection connection = this.CreateConnection())
            {
                using (Command command = connection.CreateCommand())
                {
                    command.SetParameter("name", name);
                    return (DateTime?)command.ExecuteScalar("SELECT CAST([value] AS datetime2) FROM [sys].[fn_listextendedproperty](@name,null,null,null,null,null,null)");
                }
            }
        }

        /// <summary>
        /// Reads a table-level property through the connection helper; the connection is disposed
        /// when the call returns.
        /// </summary>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "OK")]
        public string GetExtendedPropertyFromTable(string schemaName, string tableName, string propertyName)
        {
            using (Connection connection = this.CreateConnection())
            {
                return connection.GetExtendedPropertyFromTable(schemaName, tableName, propertyName);
            }
        }

        /// <summary>
        /// String counterpart of the DateTime? overload; the add-or-update logic is in
        /// Connection.SetExtendedProperty.
        /// </summary>
        public void SetExtendedProperty(string name, string value)
        {
            using (Connection connection = this.CreateConnection())
            {
                connection.SetExtendedProperty(name, value);
            }
        }

        /// <summary>
        /// Adds the property when it is absent and updates it otherwise, so callers need not know
        /// whether it exists.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2100:Review SQL queries for security vulnerabilities", Justification = "OK")]
        public void SetExtendedProperty(string name, DateTime? value, ProgressControl progressController = null)
        {
            using (Connection connection = this.CreateConnection())
            {
                using (Command command = connection.CreateCommand())
                {
                    command.SetParameter("name", name);
                    command.SetParameter("value", value);

                    const string statement = @"
IF (NOT EXISTS(SELECT * FROM [sys].[fn_listextendedproperty] (@name, null, null, null, null, null, null)))
    EXEC [sys].[sp_addextendedproperty] @name, @value, null, null, null, null, null, null
ELSE
    EXEC [sys].[sp_updateextendedproperty] @name, @value, null, null, null, null, null, null
";

                    command.ExecuteNonQuery(statement, progressController);
                }
            }
        }

        #endregion

        #region Execute

        /// <summary>
        /// Runs the whole statement as one batch inside the transaction helper and commits. Unlike
        /// ExecuteScript, it does not split on GO.
        /// </summary>
        public int ExecuteNonQuery(string statement, ProgressControl progressController = null)
        {
            int rowsAffected = 0;
            using (Connection connection = this.CreateConnection())
            {
                using (Transaction transaction = connection.BeginNoopTransaction())
                {
                    using (Command command = transaction.CreateCommand())
                    {
                        rowsAffected = command.ExecuteNonQuery(statement, progressController);
                    }

                    transaction.Commit();
                }
            }

            return rowsAffected;
        }

        /// <summary>
        /// Passes the ignoreErrors flag through to Command.ExecuteNonQuery.
        /// </summary>
        public int ExecuteNonQuery(string statement, bool ignoreErrors, ProgressControl progressController = null)
        {
            int rowsAffected = 0;
            using (Connection connection = this.CreateConnection())
            {
                using (Transaction transaction = connection.BeginNoopTransaction())
                {
                    using (Command command = transaction.CreateCommand())
                    {
                        rowsAffected = command.ExecuteNonQuery(statement, ignoreErrors, progressController);
                    }

                    transaction.Commit();
                }
            }

            return rowsAffected;
        }

        /// <summary>
        /// Runs one upgrade script batch by batch on a single connection. The UpgradeScriptFailure
        /// extended property acts as a marker. If it is already set, an earlier script stopped
        /// partway and this call refuses to run. Otherwise it is set to this script's version
        /// before the first batch and dropped only after the last batch succeeds. A failure or
        /// cancellation partway therefore leaves the marker in place and blocks later scripts until
        /// it is removed.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2100:Review SQL queries for security vulnerabilities", Justification = "OK")]
        public int ExecuteScript(UpgradeScript script, ProgressControl progressController = null)
        {
            int rowsAffected = 0;

            string error = this.GetExtendedProperty_String(@"UpgradeScriptFailure");
            if (!string.IsNullOrEmpty(error))
            {
                throw new Exception($"Upgrade script error: Version {error}.");
            }

            // A cancellation seen before the marker is set leaves the database unmarked.
            if (ProgressControl.CancelRequested(progressController))
            {
                throw new OperationCanceledException($"Upgrade script '{script.Filename}' was cancelled before it ran.");
            }

            this.SetExtendedProperty(@"UpgradeScriptFailure", script.Version.ToString());
            // Splits on lines that hold only GO, in any case, with optional trailing whitespace.
            // The pattern has a capture group, so Regex.Split also returns the captured whitespace
            // as extra pieces; the check that trims and tests for empty text skips those along
            // with blank batches.
            string[] scriptStatements = Regex.Split(script.Contents, @"^GO(\s)*$", RegexOptions.IgnoreCase | RegexOptions.Multiline);

            using (Connection connection = this.CreateConnection())
            {
                using (Command command = connection.CreateCommand())
                {
                    foreach (string statement in scriptStatements)
                    {
                        // On cancellation the remaining batches are skipped and an exception is
                        // thrown, so the failure marker stays in place as it does for a failed
                        // batch.
                        if (ProgressControl.CancelRequested(progressController))
                        {
                            throw new OperationCanceledException($"Upgrade script '{script.Filename}' was cancelled before all batches ran.");
                        }

                        if (!string.IsNullOrEmpty(statement.Trim()))
                        {
                            try
                            {
                                // Tokens are replaced per batch, so «SymKey» gets new GUIDs in
                                // each batch that contains it. Errors are rethrown with the script
                                // name, file name and the failing batch text.
                                rowsAffected += command.ExecuteNonQuery(this.ReplaceTokens(statement, script), progressController);
                            }
                            catch (Exception e)
                            {
                                throw new Exception($"Upgrade script error.\n\nName: {script.Name}.\n\nFilename: {script.Filename}.\n\nStatement: {statement}.\n\nError: {e.Message}", e);
                            }
                        }
                    }
                }
            }

            // Reached only when no batch threw and no cancellation was seen, so the marker is
            // cleared only after a complete run.
            this.DropExtendedProperty(@"UpgradeScriptFailure");

            return rowsAffected;
        }

        /// <summary>
        /// Counts one progress step for each non-empty piece of the split script, without running
        /// anything. A cancellation request stops the counting early.
        /// </summary>
        public void EstimateWork_ExecuteScript(UpgradeScript script, ProgressControl progressController = null)
        {
            string[] scriptStatements = Regex.Split(script.Contents, @"^GO(\s)*$", RegexOptions.IgnoreCase | RegexOptions.Multiline);

            using (Connection connection = this.CreateConnection())
            {
                using (connection.CreateCommand())
                {
                    foreach (string statement in scriptStatements)
                    {
                        if (ProgressControl.CancelRequested(progressController))
                        {
                            break;
                        }

                        if (!string.IsNullOrEmpty(statement))
                        {
                            ProgressControl.IncrementTotalSteps(progressController, 1);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds a password of "$" followed by as many random characters as the machine's minimum
        /// password length, or 16 when that length is 0. NextRandom(3) first picks digit, uppercase
        /// or lowercase for each character, then a value within that class, so a length of 16 gives
        /// a 17-character string. Any exception is logged and a fixed fallback string is returned
        /// instead.
        /// </summary>
        public static string GeneratePassword()
        {
            try
            {
                string allowableCharacters = "$";
                using (RandomNumberGenerator r = RandomNumberGenerator.Create())
                {
                    int password_strength = GetMinimumPasswordLength();

                    if (password_strength == 0)
                    {
                        password_strength = 16;
                    }

                    // Post-decrement runs the loop body exactly password_strength times.
                    while (password_strength-- > 0)
                    {
                        int case_select = NextRandom(r, 3);
                        switch (case_select)
                        {
                            case 0:
                                // 48, 65 and 97 are the ASCII codes of '0', 'A' and 'a'; the
                                // random offset is added to the start of each range.
                                allowableCharacters += Convert.ToChar(NextRandom(r, 9) + 48).ToString();
                                break;
                            case 1:
                                allowableCharacters += Convert.ToChar(NextRandom(r, 25) + 65).ToString();
                                break;
                            case 2:
                                allowableCharacters += Convert.ToChar(NextRandom(r, 25) + 97).ToString();
                                break;
                            default:
                                break;
                        }
                    }
                }

                return allowableCharacters;
            }
            catch (Exception e)
            {
                Diagnostics.Log.Exception(e);
                return "$123ABCabcp@$$w0rd";
            }
        }

        /// <summary>
        /// Reads four random bytes as an unsigned integer and takes the remainder, which gives 0 up
        /// to maxValue - 1. For maxValue 3 the result is 0, 1 or 2.
        /// </summary>
        private static int NextRandom(RandomNumberGenerator generator, int maxValue)
        {
            byte[] buffer = new byte[4];
            generator.GetBytes(buffer);
            return (int)(BitConverter.ToUInt32(buffer, 0) % (uint)maxValue);
        }

        #region USER_MODALS_INFO_0

        /// <summary>
        /// Queries the level-0 account policy of this machine. A nonzero status or any exception
        /// yields 0, which GeneratePassword replaces with 16. The finally block frees the native
        /// buffer whenever one was returned, even after a failed copy.
        /// </summary>
        private static int GetMinimumPasswordLength()
        {
            try
            {
                IntPtr QueryResult = IntPtr.Zero;
                try
                {
                    USER_MODALS_INFO_0 modalInfo = default(USER_MODALS_INFO_0);
                    // Names the local machine in the \\name form that the API expects.
                    uint success = NetUserModalsGet($@"\\{System.Environment.MachineName}", 0, out QueryResult);
                    if (success == 0)
                    {
                        modalInfo = (USER_MODALS_INFO_0)Marshal.PtrToStructure(QueryResult, typeof(USER_MODALS_INFO_0));
                        return modalInfo.usrmod0_min_passwd_len;
                    }
                }
                finally
                {
                    if (QueryResult != IntPtr.Zero)
                    {
                        NetApiBufferFree(QueryResult);
                    }

                    QueryResult = IntPtr.Zero;
                }

            }
            catch (Exception ex)
            {
                Diagnostics.Log.Exception(ex);
            }

            return 0;
        }
        #endregion

        /// <summary>
        /// Splits the text on GO lines as the upgrade path does, but runs the batches without token
        /// replacement or the failure marker. All batches run inside one transaction helper,
        /// committed at the end, and ignoreErrors is passed to each batch.
        /// </summary>
        public int ExecuteScript(string script, bool ignoreErrors = false, ProgressControl progressController = null)
        {
            int rowsAffected = 0;
            string[] scriptStatements = Regex.Split(script, @"^GO(\s)*$", RegexOptions.IgnoreCase | RegexOptions.Multiline);

            using (Connection connection = this.CreateConnection())
            {
                using (Transaction transaction = connection.BeginNoopTransaction(string.Empty))
                {
                    using (Command command = transaction.CreateCommand())
                    {
                        foreach (string statement in scriptStatements)
                        {
                            if (!string.IsNullOrEmpty(statement.Trim()))
                            {
                                rowsAffected += command.ExecuteNonQuery(statement, ignoreErrors, progressController);
                            }
                        }
                    }

                    transaction.Commit();
                }
            }

            return rowsAffected;
        }
        #endregion

        #region ComputeChecksum

        /// <summary>
        /// MD5 of the UTF-8 bytes, written as 32 uppercase hex digits. Any change to the script
        /// text, even whitespace, changes the value, so HasUpgradeScriptBeenExecuted throws for a
        /// script that already ran and was later edited.
        /// </summary>
        private static string ComputeChecksum(string s)
        {
            using (MD5 md5 = MD5.Create())
            {
                return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(s))).Replace("-", string.Empty).ToUpper(CultureInfo.InvariantCulture);
            }
        }
        #endregion

        #region ReplaceTokens

        /// <summary>
        /// Replaces the «…» placeholders an upgrade batch may contain with values known only at run
        /// time: the machine name, the master key, the two database-type strings, an assemblies
        /// folder, a fresh key, an SQL random-password expression and one $(…) schema variable. In
        /// DEBUG builds ReplaceUnknownPasswordToken may then rewrite password expressions.
        /// </summary>
        private string ReplaceTokens(string source, UpgradeScript script)
        {
            string search = source;

            search = search.Replace(@"«System.Environment.MachineName»", System.Environment.MachineName);
            search = search.Replace(@"«MasterEncryptionKey»", this.MasterEncryptionKey);
            search = search.Replace(@"«CompanyDatabaseType»", DatabaseTypeCompany);
            search = search.Replace(@"«ConfigurationDatabaseType»", DatabaseTypeConfiguration);
            search = search.Replace(@"«DotNetAssemblies»", this.GetDotNet4XAssembliesDirectory());
            // Two GUIDs give a 72-character string. Replace uses one value, so every occurrence
            // within the batch gets the same key.
            search = search.Replace(@"«SymKey»", Guid.NewGuid().ToString() + Guid.NewGuid().ToString());
            search = search.Replace(@"$(HangFireSchema)", "SageHangFire");
            // The token becomes an SQL expression, so the password is generated by the server when
            // the batch runs, not in this process.
            search = search.Replace(@"«RandomPassword»", "CONVERT(sysname, CRYPT_GEN_RANDOM(64, null),2)");

            this.ReplaceUnknownPasswordToken(ref search);

            return search;
        }

        /// <summary>
        /// Conditional("DEBUG") removes calls to this method from builds without that symbol. When
        /// the named global setting is set, random-password expressions in the batch are replaced
        /// with a fixed literal password.
        /// </summary>
        [Conditional("DEBUG")]
        private void ReplaceUnknownPasswordToken(ref string source)
        {
            if (Sage.GlobalSettings.Shared.IsSet("ReplaceRandomPasswordWithSage123!"))
            {
                source = source.Replace(@"«RandomPassword»", "N'Sage123!'");
                source = source.Replace(@"CONVERT(sysname, CRYPT_GEN_RANDOM(256, null), 2)", "N'Sage123!'");
                source = source.Replace(@"CONVERT(sysname, CRYPT_GEN_RANDOM(128, null), 2)", "N'Sage123!'");
                source = source.Replace(@"CONVERT(sysname, CRYPT_GEN_RANDOM(256,null),2)", "N'Sage123!'");
            }
        }
        /// <summary>
        /// Uses the configured folder when one is set; otherwise expands %windir% into the .NET
        /// Framework 4 folder path.
        /// </summary>
        private string GetDotNet4XAssembliesDirectory()
        {
            string directory = Sage.GlobalSettings.Shared.GetSetting(@"PathToDotNetAssemblies");
            if (string.IsNullOrEmpty(directory))
            {
                return System.Environment.ExpandEnvironmentVariables(@"%windir%\Microsoft.NET\Framework\v4.0.30319");
            }

            return directory;
        }
        #endregion

        #endregion

        #region Object Exists
        /// <summary>
        /// Delegates to Connection.ObjectExists for the schema-qualified name; SetLastBackup uses
        /// it to choose its storage path.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1821:RemoveEmptyFinalizers")]
        public bool ObjectExists(string schema, string name)
        {
            using (Connection connection = this.CreateConnection())
            {
                return connection.ObjectExists(schema, name);
            }
        }

        /// <summary>
        /// Delegates to Connection.ColumnExists on a short-lived connection.
        /// </summary>
        public bool ColumnExists(string schema, string table, string column)
        {
            using (Connection connection = this.CreateConnection())
            {
                return connection.ColumnExists(schema, table, column);
            }
        }
        #endregion

        /// <summary>
        /// Converts the size of the matching files of the current database, counted in 8-KB pages,
        /// to whole megabytes in SQL before the int cast here.
        /// </summary>
        public int DatabaseSizeInMB()
        {
            using (Connection conn = this.CreateConnection())
            {
                using (Command command = conn.CreateCommand())
                {
                    return (int)command.ExecuteScalar("SELECT CAST(((s.size * CONVERT(float,8)) / 1024) AS int) AS [Size] FROM sys.filegroups AS g INNER JOIN sys.master_files AS s ON ((s.type = 2 or s.type = 0) and s.database_id = db_id() and (s.drop_lsn IS NULL)) AND (s.data_space_id=g.data_space_id)");
                }
            }
        }

        #region Database Roles

        /// <summary>
        /// Type R restricts the match to database roles.
        /// </summary>
        public bool HasRole(string roleName)
        {
            using (Connection conn = this.CreateConnection())
            {
                using (Command command = conn.CreateCommand())
                {
                    command.SetParameter("roleName", roleName);
                    return (bool)command.ExecuteScalar("IF (EXISTS(SELECT * FROM [sys].[database_principals] WHERE [name] = @roleName AND [type] IN (N'R'))) SELECT CAST(1 AS bit) ELSE SELECT CAST(0 as bit)");
                }
            }
        }

        /// <summary>
        /// Types S and U match SQL users and Windows users.
        /// </summary>
        public bool HasUser(string userName)
        {
            using (Connection conn = this.CreateConnection())
            {
                using (Command command = conn.CreateCommand())
                {
                    command.SetParameter("@userName", userName);
                    return (bool)command.ExecuteScalar("IF (EXISTS(SELECT * FROM [sys].[database_principals] WHERE [name] = @userName AND [type] IN (N'S',N'U'))) SELECT CAST(1 AS bit) ELSE SELECT CAST(0 as bit)");
                }
            }
        }

        /// <summary>
        /// Uses the same name for both the user and the login.
        /// </summary>
        public void CreateUser(string userName, ProgressControl progressController = null) // login and username are the same.
        {
            this.CreateUser(userName, userName, progressController);
        }

        /// <summary>
        /// Both names are bracket-escaped before they are built into CREATE USER.
        /// </summary>
        public void CreateUser(string userName, string loginName, ProgressControl progressController = null)
        {
            using (Connection conn = this.CreateConnection())
            {
                using (Command command = conn.CreateCommand())
                {
                    command.ExecuteNonQuery($"CREATE USER [{userName.EscapeBrackets()}] FOR LOGIN [{loginName.EscapeBrackets()}];", progressController);
                }
            }
        }

        /// <summary>
        /// Bracket-escapes the name; the statement fails on the server if no such user exists.
        /// </summary>
        public void DropUser(string userName, ProgressControl progressController = null)
        {
            using (Connection conn = this.CreateConnection())
            {
                using (Command command = conn.CreateCommand())
                {
                    command.ExecuteNonQuery($"DROP USER [{userName.EscapeBrackets()}];", progressController);
                }
            }
        }

        /// <summary>
        /// ALTER ROLE … ADD MEMBER takes a database principal name; both names are bracket-escaped.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1821:RemoveEmptyFinalizers")]
        public void AddUserToRole(string sqlLoginName, string roleName, ProgressControl progressController = null)
        {
            using (Connection conn = this.CreateConnection())
            {
                using (Command command = conn.CreateCommand())
                {
                    command.ExecuteNonQuery($"ALTER ROLE [{roleName.EscapeBrackets()}] ADD MEMBER [{sqlLoginName.EscapeBrackets()}];", progressController);
                }
            }
        }

        /// <summary>
        /// Type G matches Windows groups.
        /// </summary>
        public bool HasUserGroup(string userName, ProgressControl progressController = null)
        {
            using (Connection conn = this.CreateConnection())
            {
                using (Command command = conn.CreateCommand())
                {
                    command.SetParameter("@userName", userName);
                    return (bool)command.ExecuteScalar("IF (EXISTS(SELECT * FROM [sys].[database_principals] WHERE [name] = @userName AND [type] IN (N'G'))) SELECT CAST(1 AS bit) ELSE SELECT CAST(0 as bit)", progressController);
                }
            }
        }

        /// <summary>
        /// True when the principal, matched case-insensitively through UPPER, holds the CONNECT
        /// permission (type CO) with state G or W, meaning granted or granted with grant option.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1821:RemoveEmptyFinalizers")]
        public bool UserCanConnect(string userName, ProgressControl progressController = null)
        {
            using (Connection conn = this.CreateConnection())
            {
                using (Command command = conn.CreateCommand())
                {
                    command.SetParameter("@userName", userName);
                    return (bool)command.ExecuteScalar("IF (EXISTS(SELECT * FROM [sys].[database_principals] JOIN [sys].[database_permissions] ON [sys].[database_permissions].[grantee_principal_id] = [sys].[database_principals].[principal_id]\r\nWHERE UPPER([sys].[database_principals].[name]) = UPPER(@userName) AND [sys].[database_permissions].[type] = N'CO' AND [sys].[database_permissions].[state] IN (N'G',N'W'))) SELECT CAST(1 AS bit) ELSE SELECT CAST(0 as bit)", progressController);
                }
            }
        }

        /// <summary>
        /// Joins role membership to principals twice, once for the member and once for the role,
        /// and matches both names exactly.
        /// </summary>
        public bool UserInRole(string userName, string roleName)
        {
            using (Connection conn = this.CreateConnection())
            {
                using (Command command = conn.CreateCommand())
                {
                    command.SetParameter("userName", userName);
                    command.SetParameter("roleName", roleName);
                    return (bool)command.ExecuteScalar("IF (EXISTS(SELECT * FROM [sys].[database_role_members]\r\nJOIN [sys].[database_principals] [Users] ON [Users].[principal_id] = [sys].[database_role_members].[member_principal_id]\r\nJOIN [sys].[database_principals] [Roles] ON [Roles].[principal_id] = [sys].[database_role_members].[role_principal_id]\r\nWHERE [Roles].[name] = @roleName AND [Users].[name] = @userName)) SELECT CAST(1 AS bit) ELSE SELECT CAST(0 as bit)");
                }
            }
        }
        #endregion

        #region Database Location

        /// <summary>
        /// Returns the folder of the rows-data file (type 0) that the scalar query yields;
        /// AttachmentsDirectoryName builds its path on this.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1821:RemoveEmptyFinalizers")]
        public string GetDataFolderLocation(ProgressControl progressController = null)
        {
            using (Connection connection = this.CreateConnection())
            {
                using (Command command = connection.CreateCommand())
                {
                    string dataFileName = (string)command.ExecuteScalar(@"select [physical_name] from sys.database_files where [type] = 0", progressController);
                    return Path.GetDirectoryName(dataFileName);
                }
            }
        }

        #endregion

        #region Backup recovery

        /// <summary>
        /// SetRecoveryMode turns each member into SQL text through the SQLString extension.
        /// </summary>
        public enum RecoveryMode
        {
            Full,
            BulkLogged,
            Simple
        }

        /// <summary>
        /// Issues ALTER DATABASE from a master-database connection against the name DB_NAME
        /// reports. WITH NO_WAIT makes the statement fail instead of waiting when the change cannot
        /// complete at once.
        /// </summary>
        public void SetRecoveryMode(RecoveryMode mode, ProgressControl progressController = null)
        {
            using (Database master = this.Server.GetMasterDatabase())
            {
                using (Connection conn = master.CreateConnection())
                {
                    using (Command command = conn.CreateCommand())
                    {
                        string databaseName = this.DB_NAME();
                        command.ExecuteNonQuery(String.Format(CultureInfo.InvariantCulture, "ALTER DATABASE [{0}] SET RECOVERY {1} WITH NO_WAIT", databaseName.EscapeBrackets(), mode.SQLString()), progressController);
                    }
                }
            }
        }

        /// <summary>
        /// Names the backup after the database, with the UTC date and time in the current culture's
        /// short formats, then writes &lt;database&gt;.bak to the server's default backup folder.
        /// </summary>
        public string Backup(ProgressControl progressController = null)
        {
            DateTime now = DateTime.UtcNow;

            string databaseName = this.DB_NAME();
            string backupName = String.Format(CultureInfo.InvariantCulture, "{0} backup on {1} {2}", databaseName, now.ToShortDateString(), now.ToShortTimeString());

            return this.BackupEasy(backupName, "bak", progressController);
        }

        /// <summary>
        /// Builds &lt;database&gt;.&lt;extension&gt; in the folder that
        /// Server.DetermineDefaultBackupFileLocation returns.
        /// </summary>
        public string BackupEasy(string backupName, string extension, ProgressControl progressController = null)
        {
            string directory = this.Server.DetermineDefaultBackupFileLocation(progressController);

            string databaseName = this.DB_NAME();
            string fileName = Path.Combine(directory, String.Format(CultureInfo.InvariantCulture, "{0}.{1}", databaseName, extension));

            return this.Backup(fileName, backupName, progressController);
        }

        public string Backup(string backupName, ProgressControl progressController = null)
        {
            return this.BackupEasy(backupName, "bak", progressController);
        }

        /// <summary>
        /// Issues BACKUP DATABASE from a master-database connection, with the file and backup names
        /// passed as parameters; only the bracket-escaped database name is formatted into the text.
        /// WITH FORMAT starts a new media set, overwriting any backup already in that file. After
        /// success, the last-backup date is stored as the current UTC time.
        /// </summary>
        public string Backup(string fileName, string backupName, ProgressControl progressController = null)
        {
            string result = string.Empty;
            using (Database master = this.Server.GetMasterDatabase())
            {
                using (Connection conn = master.CreateConnection())
                {
                    using (Command command = conn.CreateCommand())
                    {
                        string databaseName = this.DB_NAME();
                        const string f = @"BACKUP DATABASE [{0}] TO DISK = @fileName WITH FORMAT, NAME = @backupName";
                        string statement = string.Format(CultureInfo.InvariantCulture, f, databaseName.EscapeBrackets());
                        command.SetParameter("backupName", backupName);
                        command.SetParameter("fileName", fileName);
                        command.ExecuteNonQuery(statement, progressController);

                        result = fileName;
                    }
                }

                this.SetLastBackup(DateTime.UtcNow);
            }

            return fileName;
        }

        /// <summary>
        /// Produces &lt;database&gt;.zip in destinationDirectory, holding a copy of the database
        /// directory and a .bak file. It refuses to overwrite an existing zip. Files are staged in
        /// a temporary folder named with the local time, or a unique variant if that folder exists,
        /// which finally deletes whether or not the zip was made. Unlike Backup, it does not update
        /// the stored last-backup date.
        /// </summary>
        public string BackupWithDatabaseDirectory(string destinationDirectory, ProgressControl progressController = null)
        {
            DateTime now = DateTime.Now;

            string databaseName = this.DB_NAME();
            string zipFileName = Path.Combine(destinationDirectory, databaseName + ".zip");
            if (File.Exists(zipFileName))
            {
                throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "File name \"{0}\" already exists.", zipFileName));
            }

            string dbDirectory = Path.Combine(destinationDirectory, $"{databaseName}{now.ToString("yyMMdd_HHmmss")}");

            if (Directory.Exists(dbDirectory))
            {
                // MakeUnique is applied to the plain database path, not to the timestamped one.
                dbDirectory = Path.Combine(destinationDirectory, databaseName).MakeUnique();
            }

            try
            {
                DirectoryInfo folder = Directory.CreateDirectory(dbDirectory);

                using (Connection conn = this.CreateConnection())
                {
                    using (Command command = conn.CreateCommand())
                    {
                        command.SetParameter("destinationDirectory", folder.FullName);
                        command.ExecuteNonQuery(@"[Common].[CopyDatabaseDirectory] @destinationDirectory", progressController);
                    }

                    using (Command command = conn.CreateCommand())
                    {
                        string backupName = $"{databaseName} backup on {now.ToShortDateString()} {now.ToShortTimeString()}";
                        string fileName = Path.Combine(dbDirectory, databaseName + ".bak");
                        const string f = @"BACKUP DATABASE [{0}] TO DISK = @fileName WITH FORMAT, NAME = @backupName";
                        string statement = string.Format(CultureInfo.InvariantCulture, f, databaseName.EscapeBrackets());
                        command.SetParameter("backupName", backupName);
                        command.SetParameter("fileName", fileName);
                        command.ExecuteNonQuery(statement, progressController);
                    }
                }

                ZipFile.CreateFromDirectory(dbDirectory, zipFileName);
            }
            finally
            {
                if (Directory.Exists(dbDirectory))
                {
                    Directory.Delete(dbDirectory, true);
                }
            }

            // ZipFile.CreateFromDirectory throws on failure, so a missing file at this point is
            // reported as a failed backup.
            if (File.Exists(zipFileName))
            {
                return zipFileName;
            }

            throw new Exception("Failed backup up");
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Disposes the tracked connections while holding the list lock, then hands this instance
        /// back to its Server through ReleaseDatabase.
        /// </summary>
        public void Dispose()
        {
            lock (this.Connections)
            {
                for (int i = 0; i < this.Connections.Count; i++)
                {
                    this.Connections[i].Dispose();
                }
            }

            this.Server.ReleaseDatabase(this);
        }
        #endregion

        #region GetState
        /// <summary>
        /// Asks the server for the current database name rather than returning Name, so it reflects
        /// the catalog the connection actually opened.
        /// </summary>
        public string DB_NAME()
        {
            using (Connection connection = this.CreateConnection())
            {
                using (Command command = connection.CreateCommand())
                {
                    return (string)command.ExecuteScalarFunction("DB_NAME()", null);
                }
            }
        }

        /// <summary>
        /// SUSER_SNAME(SUSER_SID()) returns the login name of the current security context.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        public string CurrentUser()
        {
            using (Connection connection = this.CreateConnection())
            {
                using (Command command = connection.CreateCommand())
                {
                    return (string)command.ExecuteScalarFunction("SUSER_SNAME(SUSER_SID())", null);
                }
            }
        }

        /// <summary>
        /// Without an argument, SUSER_SNAME returns the login name of the current context.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        public string SUSER_SNAME()
        {
            using (Connection connection = this.CreateConnection())
            {
                using (Command command = connection.CreateCommand())
                {
                    return (string)command.ExecuteScalarFunction("SUSER_SNAME()", null);
                }
            }
        }

        /// <summary>
        /// ORIGINAL_LOGIN returns the login that first connected, before any impersonation; passing
        /// it through SUSER_SID and back gives the canonical name.
        /// </summary>
        public string OriginalUser()
        {
            using (Connection connection = this.CreateConnection())
            {
                using (Command command = connection.CreateCommand())
                {
                    return (string)command.ExecuteScalarFunction("SUSER_SNAME(SUSER_SID(ORIGINAL_LOGIN()))", null);
                }
            }
        }

        /// <summary>
        /// Returns the application name the connection reported to the server.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        public string APP_NAME()
        {
            using (Connection connection = this.CreateConnection())
            {
                using (Command command = connection.CreateCommand())
                {
                    return (string)command.ExecuteScalarFunction("APP_NAME()", null);
                }
            }
        }

        /// <summary>
        /// Returns the first login of the session without further conversion.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        public string ORIGINAL_LOGIN()
        {
            using (Connection connection = this.CreateConnection())
            {
                using (Command command = connection.CreateCommand())
                {
                    return (string)command.ExecuteScalarFunction("ORIGINAL_LOGIN()", null);
                }
            }
        }
        #endregion

        #region Fields
        /// <summary>
        /// The name passed at construction; the constructor sets it as the initial catalog only
        /// when it is not empty.
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Last path segment of AttachmentsDirectoryName. Once that property has been read, the
        /// path is cached, so changing this value afterwards has no effect.
        /// </summary>
        public string AttachmentsLeafName { get; set; }
        private string attachmentsDirectoryName = string.Empty;
        private object attachmentsDirectoryNameLock = new object();
        /// <summary>
        /// Built once under a lock as &lt;data folder&gt;/&lt;DB_NAME&gt;/&lt;leaf&gt; and then
        /// cached; the first read costs two server round trips.
        /// </summary>
        public string AttachmentsDirectoryName
        {
            get
            {
                lock (this.attachmentsDirectoryNameLock)
                {
                    if (string.IsNullOrEmpty(this.attachmentsDirectoryName))
                    {
                        this.attachmentsDirectoryName = Path.Combine(this.GetDataFolderLocation(), this.DB_NAME(), this.AttachmentsLeafName);
                    }

                    return this.attachmentsDirectoryName;
                }
            }
        }

        /// <summary>
        /// Seeded through Clone from the server's builder in the constructor, with InitialCatalog
        /// set to Name when one is given.
        /// </summary>
        public SqlConnectionStringBuilder ConnectionStringBuilder { get; internal set; }
        #endregion

        /// <summary>
        /// With an empty name the catalog from the server's connection string is kept, so the
        /// instance works against that default database. AttachmentsLeafName starts as Attachments.
        /// </summary>
        internal Database(Server server, string name)
        {
            this.Server = server;
            this.Name = name;

            this.ConnectionStringBuilder = this.Server.Csb.Clone();

            if (!string.IsNullOrEmpty(name))
            {
                this.ConnectionStringBuilder.InitialCatalog = name;
            }

            this.AttachmentsLeafName = @"Attachments";
        }

        /// <summary>
        /// Runs [Common].[MaintainDatabase] only when GetActiveUsers, called with this process's
        /// id, returns no rows; otherwise it does nothing and returns false.
        /// </summary>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "OptimizeServerForDatabase BreakOnConnection")]
        public bool RunDatabaseMaintenance()
        {
            bool success = false;

            if (this.GetActiveUsers().Count == 0)
            {
                using (Connection connection = this.CreateConnection())
                {
                    using (Command command = connection.CreateCommand())
                    {
                        command.ExecuteStoredProcedure("[Common].[MaintainDatabase]").Dispose();
                        success = true;
                    }
                }
            }

            return success;
        }

        /// <summary>
        /// Empty method; because it is marked Conditional("DEBUG"), calls to it disappear from
        /// non-DEBUG builds.
        /// </summary>
        [Conditional("DEBUG")]
        [ExcludeFromCodeCoverage]
        private void BreakOnConnection()
        {
        }

        /// <summary>
        /// Private parameterless constructor that leaves Server, Name and ConnectionStringBuilder
        /// unset.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private Database()
        {
        }
    }
}
