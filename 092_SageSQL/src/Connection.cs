/*
 * Wraps one opened SqlConnection taken from a Database and serves as the entry point for commands,
 * transactions and small schema and metadata queries on it. The constructor opens the link, routes
 * server info messages into the Messages and Errors lists, optionally impersonates a login, and
 * resolves the server language once per Server. Every BeginTransaction overload funnels into the
 * four-argument one. The Use and WithDeadLockRetry helpers wrap that call and retry on deadlock
 * error 1205. Dispose hands the object back to its Database through ReleaseConnection instead of
 * closing it here.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Text;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Threading;

using Sage;
using Sage.Diagnostics;
using Sage.GlobalSettings;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL.Exceptions;
using Sage.ExtensionMethods;

using Sage.Threading.Tasks;

namespace Sage.SQL
{
	[DebuggerDisplay("Database: {Database}")]
	public sealed class Connection : IConnection, IDisposable
	{
		#region Properties
		/// <summary>
		/// The connection object.
		/// </summary>
		internal SqlConnection _connection { get; set; }

		/// <summary>
		/// A Log of the messages that were emitted from the server.
		/// </summary>
		public readonly List<string> Messages = new List<string>( );

		/// <summary>
		/// A Log of the errors that were emitted from the server.
		/// </summary>
		public readonly List<SqlError> Errors = new List<SqlError>( );
		#endregion

		/// <summary>
		/// Set only by the DEBUG-only timer hook, and read by BreakOnLongOpenConnection to measure
		/// how long the link has been open.
		/// </summary>
		private DateTime startTime;
		/// <summary>
		/// When true, each transaction begun through the four-argument BeginTransaction records its
		/// name in the session temp table #SageConnectionLocalStorage, which must already exist on
		/// this link; nothing in this class sets it true.
		/// </summary>
		internal bool ConnectionLocalStorageEnabled = false;

		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="T:Sage.SQL.Connection"/> class.
		/// </summary>
		/// <param name="database">Database.</param>
		internal Connection( Database database )
		{
			// Database must be assigned first, because both the connection string and the server
			// settings used below are read through it.
			this.Database = database;
			_connection = new SqlConnection( this.Database.ConnectionStringBuilder.ConnectionString );
			try
			{
				// The link is opened eagerly so the setup statements below can run; a failed open
				// calls the DEBUG-only hook and then rethrows the original exception unchanged.
				_connection.Open( );
			}
			catch
			{
				BreakOnFailedConnection( );
				throw;
			}

			// Subscribed only after Open, so Messages and Errors collect output from the setup
			// statements onward.
			_connection.InfoMessage += _connection_InfoMessage;

			// Impersonation lasts for the whole session, so every later command and transaction on
			// this link runs as that login; the login name is bound as a parameter rather than
			// spliced into the text.
			if( !string.IsNullOrEmpty( this.Database.Server.ExecuteAsLogin ) )
			{
				using( var command = CreateCommand( ) )
				{
					command.SetParameter( "ExecuteAsLogin", this.Database.Server.ExecuteAsLogin );
					command.ExecuteNonQuery( "EXECUTE AS LOGIN = @ExecuteAsLogin;" );
				}
			}

			// The lookup runs only while the Server still reports ClientDefault; once one
			// connection stores the resolved value, later connections skip the query.
			if( this.Database.Server.ResolvedLanguage == global::Sage.SQL.Server.Language.ClientDefault )
			{
				// The lock object belongs to the Server, so connections sharing that Server run
				// this lookup one at a time.
				lock( this.Database.Server.ResolvedLanguageLock )
				{
					using( var command = CreateCommand( ) )
					{
						var language = ( string )command.ExecuteScalar( "SELECT [alias] FROM [sys].[syslanguages] WHERE [langid] = @@LANGID" );
						// Aliases can contain spaces, which enum member names cannot, so a value
						// such as "x y" becomes "x_y" before parsing; Enum.Parse throws
						// ArgumentException when no member matches.
						language = language.Replace( " ", "_" );

						this.Database.Server.ResolvedLanguage = ( ( Server.Language )Enum.Parse( typeof( Server.Language ), language ) );

					} // SELECT [alias] FROM [sys].[syslanguages] WHERE [langid] = @@LANGID

				} // lock server

			} // Fill out the server language.

		} // constructor
		#endregion

		/// <summary>
		/// Routes each SqlError in the event: number 0 is treated as a PRINT-style message and goes
		/// to Messages, and any other number goes to Errors; both kinds are also logged. Nothing in
		/// this class clears either list, so they accumulate for the life of the object.
		/// </summary>
		private void _connection_InfoMessage( object sender, SqlInfoMessageEventArgs e )
		{
			foreach( SqlError sqlError in e.Errors )
			{
				if( sqlError.Number == 0 )
				{
					Messages.Add( sqlError.Message );

					// The procedure name is added to the log line only; Messages stores just the
					// bare text.
					if( !string.IsNullOrEmpty( sqlError.Procedure ) )
					{
						Log.SQLMessage( $"PROCEDURE: “{sqlError.Procedure}”: PRINT N'{sqlError.Message}'" );
					}
					else
					{
						Log.SQLMessage( $"PRINT N'{sqlError.Message}'" );
					}
				}
				else
				{
					Errors.Add( sqlError );
					Log.SQLError( $"ERROR: {sqlError}" );
				}
			} // foreach SqlError
		} // _connection_InfoMessage

		#region UseITransaction
		/// <summary>
		/// Runs action in a ReadCommitted transaction, commits afterwards when autoCommit is true,
		/// and retries the whole action on deadlock. Trace with 3 attempts: the first try leaves
		/// attempts at 2, and a deadlock rolls back and sleeps 1000 ms. The second leaves 1 and
		/// sleeps 2000 ms. The third leaves 0, so a further deadlock is rethrown. Any other
		/// SQLException is rethrown at once, and other exception types are not caught. The action
		/// may run more than once, so it must tolerate being repeated.
		/// </summary>
		public void UseITransaction( Action<ITransaction> action, bool autoCommit = true, string transactionName = "", bool openEncryptionKey = false, bool pseudoTransaction = false )
		{
			var attempts = 3;
			while( attempts-- > 0 )
			{
				// A fresh transaction is begun on every attempt, and the using block disposes the
				// rolled-back one before the wait.
				using( var transaction = this.BeginTransaction( IsolationLevel.ReadCommitted, transactionName, openEncryptionKey, pseudoTransaction ) )
				{
					try
					{
						action.Invoke( transaction );

						if( autoCommit )
						{
							transaction.Commit( );
						}
						// Returning from inside the using block still disposes the transaction,
						// after the commit when autoCommit is true.
						return;
					}
					catch( SQLException ex )
					{
						// deadlock
						if( ex.Number != 1205 || attempts == 0 )
						{
							throw;
						}
						// Rolled back before leaving the using block, so the next attempt does not
						// see the failed attempt's work.
						transaction.Rollback( );
					}
				} // transaction

				// The wait grows linearly with the attempts used so far: 1000 ms after the first
				// deadlock, then 2000 ms.
				var timeout = ( 3 - attempts ) * 1000;
				Thread.Sleep( timeout );

			} // while( attempts-- > 0 )
		}
		#endregion

		#region UseTransaction
		/// <summary>
		/// Follows the same retry and commit rules as UseITransaction, but the action receives the
		/// concrete Transaction type.
		/// </summary>
		public void UseTransaction( Action<Transaction> action, bool autoCommit = true, string transactionName = "", bool openEncryptionKey = false, bool pseudoTransaction = false )
		{
			var attempts = 3;
			while( attempts-- > 0 )
			{
				using( var transaction = this.BeginTransaction( IsolationLevel.ReadCommitted, transactionName, openEncryptionKey, pseudoTransaction ) )
				{
					try
					{
						action.Invoke( transaction );

						if( autoCommit )
						{
							transaction.Commit( );
						}
						return;
					}
					catch( SQLException ex )
					{
						// deadlock
						if( ex.Number != 1205 || attempts == 0 )
						{
							throw;
						}
						transaction.Rollback( );
					}
				} // transaction

				var timeout = ( 3 - attempts ) * 1000;
				Thread.Sleep( timeout );

			} // while( attempts-- > 0 )
		} // UseTransaction
		#endregion UseTransaction

		#region WithDeadLockRetryTransaction
		/// <summary>
		/// Retries action up to totalRetries times on deadlock error 1205 but never commits, so the
		/// action must call Commit itself. Every SQLException is logged before the retry decision.
		/// With totalRetries of 0 or less the loop body never runs, so action is not invoked and
		/// the method returns silently.
		/// </summary>
		public void WithDeadLockRetryTransaction( Action<Transaction> action, int totalRetries = 3, int millisecondsPerRetry = 1000 )
		{
			var attempts = totalRetries;
			while( attempts-- > 0 )
			{
				// Uses the parameterless overload: ReadCommitted, a generated name, no encryption
				// key and a real server transaction.
				using( var transaction = this.BeginTransaction( ) )
				{
					try
					{
						action.Invoke( transaction );

						// COMMIT IS A DEVELOPER'S RESPONSIBILITY
						return;
					}
					catch( SQLException ex )
					{
						Log.Exception( ex );

						// deadlock
						if( ex.Number != 1205 || attempts == 0 )
						{
							throw;
						}
						transaction.Rollback( );
					}
				} // transaction

				// Trace with the defaults 3 and 1000: after the first deadlock attempts is 2,
				// giving (3-2)*1000 = 1000 ms. After the second deadlock the wait is 2000 ms, and
				// a third deadlock is rethrown instead.
				var timeout = ( totalRetries - attempts ) * millisecondsPerRetry;
				Thread.Sleep( timeout );

			} // while( attempts-- > 0 )
		} // WithDeadLockRetryTransaction
		#endregion WithDeadLockRetryTransaction

		/// <summary>
		/// Call sites of methods marked Conditional("DEBUG") are removed in builds without the
		/// DEBUG symbol, so these hooks do not run outside debug builds.
		/// </summary>
		[ExcludeFromCodeCoverage]
		[Conditional( "DEBUG" )]
		private void ConditionalStartTheTimer( )
		{
			startTime = DateTime.UtcNow;
		}

		[ExcludeFromCodeCoverage]
		[Conditional( "DEBUG" )]
		private void BreakOnFailedConnection( )
		{}

		/// <summary>
		/// Acts only when a debugger is attached and the BreakOnLongOpenConnection global setting
		/// is present. An empty setting keeps the 5000 ms threshold; otherwise the setting is read
		/// as milliseconds, and Convert.ToInt32 throws on non-numeric text.
		/// </summary>
		[ExcludeFromCodeCoverage]
		[Conditional( "DEBUG" )]
		private void BreakOnLongOpenConnection( )
		{
			if( System.Diagnostics.Debugger.IsAttached )
			{
				var now = DateTime.UtcNow;
				if( global::Sage.GlobalSettings.Shared.IsSet( "BreakOnLongOpenConnection" ) )
				{
					var setting = global::Sage.GlobalSettings.Shared.GetSetting( "BreakOnLongOpenConnection" );
					var thresholdInMilliseconds = 5000;
					if( !string.IsNullOrEmpty( setting ) )
					{
						thresholdInMilliseconds = Convert.ToInt32( setting );
					}

					var elapsedInMilliseconds = Convert.ToInt32( ( now - startTime ).TotalMilliseconds );
					if( elapsedInMilliseconds > thresholdInMilliseconds )
					{
						var ignoredCallers = new string[ ] { "Sage.SQL.Database.UpgradeDatabase" };
					}
				}
			}
		} // BreakOnLongOpenConnection

		[ExcludeFromCodeCoverage]
		[Conditional( "DEBUG" )]
		private static void BreakOnTransactionLambda( )
		{}

		#region BeginTransaction
		/// <summary>
		/// Shortcut for a real ReadCommitted transaction with a generated name and no encryption
		/// key.
		/// </summary>
		public Transaction BeginTransaction( )
		{
			return this.BeginTransaction( IsolationLevel.ReadCommitted, false, false );
		} // BeginTransaction

		/// <summary>
		/// Same as the parameterless overload, but requests the encryption key, which is kept only
		/// if the database has one.
		/// </summary>
		public Transaction BeginTransaction( bool openEncryptionKey )
		{
			return this.BeginTransaction( IsolationLevel.ReadCommitted, openEncryptionKey, false );
		} // BeginTransaction

		[ExcludeFromCodeCoverage]
		[Conditional( "DEBUG" )]
		private void BeginTransactionBreak( )
		{}

		public Transaction BeginTransaction( System.Data.IsolationLevel isolationLevel, bool openEncryptionKey, bool pseudoTransaction )
		{
			// The generated name is a GUID with its dashes removed, 32 hex characters, so each
			// transaction gets a distinct name.
			return this.BeginTransaction( isolationLevel, Guid.NewGuid( ).ToString( ).Replace( "-", string.Empty ), openEncryptionKey, pseudoTransaction );
		} // BeginTransaction

		/// <summary>
		/// Every other BeginTransaction overload ends here. A pseudo transaction starts no
		/// SqlTransaction and wraps null, so its commands run outside any server transaction. The
		/// encryption-key request is dropped unless the database reports having the key.
		/// </summary>
		public Transaction BeginTransaction( System.Data.IsolationLevel isolationLevel, string transactionName, bool openEncryptionKey, bool pseudoTransaction )
		{
			var transactionImp = ( SqlTransaction )null;
			if( !pseudoTransaction )
			{
				transactionImp = this._connection.BeginTransaction( isolationLevel, transactionName );
			}

			// The &= keeps the flag true only when the caller asked and HasSageEncryptionKey
			// returns true; the database check is skipped entirely when the caller did not ask.
			if( openEncryptionKey )
			{
				openEncryptionKey &= this.Database.HasSageEncryptionKey( );
			}

			Transaction transaction = new Transaction( this, transactionImp, openEncryptionKey );

			// this is just to open the database encryption key
			if( openEncryptionKey && !pseudoTransaction )
			{
				// The command is never executed; creating and disposing it through the transaction
				// is the whole step, and it is skipped for pseudo transactions.
				using( var command = transaction.CreateCommand( ) )
				{
				}
			}

			// For a real transaction the insert is part of that transaction, so a rollback removes
			// the row again; TransactionName is set on the object only in this branch.
			if( ConnectionLocalStorageEnabled )
			{
				using( var command = transaction.CreateCommand( ) )
				{
					command.SetParameter( "transactionName", transactionName );
					command.ExecuteNonQuery( "INSERT INTO #SageConnectionLocalStorage VALUES (N'TransactionName', @transactionName);" );
					transaction.TransactionName = transactionName;
				}
			}

			return transaction;
		} // BeginTransaction
		#endregion BeginTransaction

		#region BeginNoopTransaction
		/// <summary>
		/// Builds a Transaction with no SqlTransaction behind it, so its commands run outside any
		/// server transaction; the encryption key is requested only if the database has one.
		/// </summary>
		public Transaction BeginNoopTransaction( string transactionName = "", bool openEncryptionKey = false )
		{
			if( string.IsNullOrEmpty( transactionName ) )
			{
				transactionName = System.Guid.NewGuid( ).ToString( ).Replace( "-", string.Empty );
			}

			if( openEncryptionKey )
			{
				openEncryptionKey &= this.Database.HasSageEncryptionKey( );
			}

			Transaction transaction = new Transaction( this, null, openEncryptionKey );

			//
			// if you want a noop transaction to be pre-encrypted
			//

			if( openEncryptionKey )
			{
				// Unlike BeginTransaction, the key-opening command is created here even though no
				// server transaction exists.
				using( var command = transaction.CreateCommand( ) )
				{
				}
			}

			return transaction;
		} // BeginNoopTransaction
		#endregion BeginNoopTransaction

		#region CreateCommand
		public Command CreateCommand( )
		{
			// A timeout of 0 tells SqlCommand to wait without limit.
			return this.CreateCommand( 0 );
		} // CreateCommand

		/// <summary>
		/// Creates a command object with the given command timeout.
		/// </summary>
		public Command CreateCommand( int timeoutInSeconds )
		{
			// The wrapped command gets no transaction; commands meant to run inside one come from
			// Transaction.CreateCommand instead.
			var sqlCommand = this._connection.CreateCommand( );
			sqlCommand.CommandTimeout = timeoutInSeconds;
			return new Command( this, null, sqlCommand );
		} // CreateCommand

		/// <summary>
		/// Creates a new bulk copy object.
		/// </summary>
		public BulkCopier CreateBulkCopier( SqlBulkCopyOptions options )
		{
			return new BulkCopier( this, options );
		} // CreateBulkCopier
		#endregion CreateCommand

		#region Common Utilities
		/// <summary>
		/// The read runs through WithDeadLockRetryTransaction, so a deadlock retries it; result is
		/// a captured local that the last successful attempt assigns.
		/// </summary>
		public DateTime? GetLastBackup()
		{
			var result = ( DateTime? )null;
			WithDeadLockRetryTransaction( transaction =>
			{
				using( Command command = transaction.CreateCommand( ) )
				{
					result = ( DateTime? )command.ExecuteScalar( "SELECT [Common].[GetLastBackup]()" );

				} // command

			} ); // WithDeadLockRetryTransaction

			return result;
		} // GetLastBackup

		/// <summary>
		/// Runs directly on the link without a transaction, so the procedure call stands on its
		/// own.
		/// </summary>
		public void SetLastBackup( DateTime? value, ProgressControl progressController = null )
		{
			using( Command command = this.CreateCommand( ) )
			{
				command.SetParameter( "value", value );
				command.ExecuteStoredProcedure_NoResultSet( "[Common].[SetLastBackup]", progressController );

			} // command
		} // SetLastBackup

		public DateTime? GetLastMaintenance( ProgressControl progressController = null )
		{
			using( Command command = this.CreateCommand( ) )
			{
				return ( DateTime? )command.ExecuteScalar( "SELECT [Common].[GetLastMaintenance]()", progressController );

			} // command
		} // GetLastMaintenance

		public void SetLastMaintenance( DateTime? value, ProgressControl progressController = null )
		{
			using( Command command = this.CreateCommand( ) )
			{
				command.SetParameter( "value", value );
				command.ExecuteStoredProcedure_NoResultSet( "[Common].[SetLastMaintenance]", progressController );

			} // command
		} // SetLastMaintenance

		/// <summary>
		/// Returns NULL typed as sysname when [Common].[GetDatabaseType] does not exist, so a
		/// database without that function yields no type rather than a query error.
		/// </summary>
		public string GetDatabaseType( ProgressControl progressController = null )
		{
			using( var command = this.CreateCommand() )
			{
				return ( string )command.ExecuteScalar( @"
IF (OBJECT_ID(N'[Common].[GetDatabaseType]') IS NOT NULL)
	SELECT [Common].[GetDatabaseType]() [Sage.Common.Type]
ELSE
	SELECT CAST(NULL AS sysname) [Sage.Common.Type]
", progressController ); // command
			} // using
		}

		/// <summary>
		/// A database without [Common].[GetDatabaseVersion] reports a fixed all-zero version
		/// string, so callers still get a Version object rather than a query error.
		/// </summary>
		public Database.Version GetVersion( ProgressControl progressController = null )
		{
			using( var command = this.CreateCommand( ) )
			{
				return new Database.Version( ( string )command.ExecuteScalar( @"IF OBJECT_ID('[Common].[GetDatabaseVersion]') IS NOT NULL SELECT [Common].[GetDatabaseVersion]() ELSE SELECT N'00.00.00.0000';", progressController ) );
			} // using
		} // GetVersion

		public void SetVersion( Database.Version version, ProgressControl progressController = null )
		{
			using( Command command = this.CreateCommand( ) )
			{
				command.SetParameter( "version", version.ToString( ) );
				command.ExecuteStoredProcedure_NoResultSet( "[Common].[SetDatabaseVersion]", progressController );

			} // command
		} // SetVersion

		/// <summary>
		/// Upserts a database-level extended property: every level argument is NULL, and the
		/// property is added when fn_listextendedproperty finds no entry and updated otherwise.
		/// </summary>
		public void SetExtendedProperty( string name, string value, Sage.Threading.Tasks.ProgressControl progressController = null )
		{
			using( var command = this.CreateCommand( ) )
			{
				command.SetParameter( "name", name );
				command.SetParameter( "value", value );
				command.ExecuteNonQuery(
@"
IF (NOT EXISTS(SELECT * FROM [sys].[fn_listextendedproperty] (@name, null, null, null, null, null, null)))
    EXEC [sys].[sp_addextendedproperty] @name, @value, null, null, null, null, null, null
ELSE
    EXEC [sys].[sp_updateextendedproperty] @name, @value, null, null, null, null, null, null
", progressController );
			} // command
		} // SetExtendedProperty

		public void SetExtendedPropertyOnTable( string schemaName, string tableName, string propertyName, string value, Sage.Threading.Tasks.ProgressControl progressController = null )
		{
			using( var command = this.CreateCommand( ) )
			{
				command.SetParameter( "name", propertyName );
				command.SetParameter( "value", value );
				command.SetParameter( "schemaName", schemaName );
				command.SetParameter( "tableName", tableName );
				command.ExecuteNonQuery(
@"-- ExProp: [{0}].[{1}] {2}={3}
IF (NOT EXISTS(SELECT * FROM [sys].[fn_listextendedproperty] (@name, N'SCHEMA', @schemaName, N'TABLE', @tableName, null, null)))
    EXEC [sys].[sp_addextendedproperty] @name, @value, N'SCHEMA', @schemaName, N'TABLE', @tableName, null, null
ELSE
    EXEC [sys].[sp_updateextendedproperty] @name, @value, N'SCHEMA', @schemaName, N'TABLE', @tableName, null, null
".F( ForLineComment( schemaName ), ForLineComment( tableName ), ForLineComment( propertyName ), ForLineComment( value ) ), progressController );
			} // command
		} // SetExtendedPropertyOnTable

		/// <summary>
		/// Keeps a value on a single line so that it cannot leave a SQL line comment.
		/// </summary>
		private static string ForLineComment( string text )
		{
			// Null stays null, and each CR and LF becomes one space: "a" followed by CR, LF and
			// "b" turns into "a", two spaces, "b".
			return text?.Replace( "\r", " " ).Replace( "\n", " " );
		} // ForLineComment

		/// <summary>
		/// The value column is sql_variant, hence the cast to nvarchar(max); COALESCE turns a NULL
		/// value into an empty string.
		/// </summary>
		public string GetExtendedProperty_String( string name, Sage.Threading.Tasks.ProgressControl progressController = null )
		{
			using( var command = this.CreateCommand( ) )
			{
				command.SetParameter( "name", name );
				return ( string )command.ExecuteScalar( "SELECT COALESCE(CAST([value] AS [nvarchar](max)), N'') FROM [sys].[fn_listextendedproperty](@name,null,null,null,null,null,null)", progressController );
			}
		} // GetExtendedProperty_String

		/// <summary>
		/// Same read as GetExtendedProperty_String, scoped to one table through the SCHEMA and
		/// TABLE levels.
		/// </summary>
		public string GetExtendedPropertyFromTable( string schemaName, string tableName, string propertyName, Sage.Threading.Tasks.ProgressControl progressController = null )
		{
			using( var command = this.CreateCommand( ) )
			{
				command.SetParameter( "name", propertyName );
				command.SetParameter( "schemaName", schemaName );
				command.SetParameter( "tableName", tableName );
				return ( string )command.ExecuteScalar( "SELECT COALESCE(CAST([value] AS [nvarchar](max)), N'') FROM [sys].[fn_listextendedproperty](@name,N'SCHEMA',@schemaName,N'TABLE',@tableName,null,null)", progressController );
			}
		} // GetExtendedPropertyFromTable
		#endregion

		/// <summary>
		/// Returns the connection to the pool.
		/// </summary>
		public void Dispose( )
		{
			// The SqlConnection is not closed here; Database.ReleaseConnection decides what
			// happens to this object and its link.
			this.Database.ReleaseConnection( this );
		} // Dispose

		/// <summary>
		/// Returns whether an object of the correct name and schema exists.
		/// </summary>
		public bool ObjectExists( string schema, string name, Sage.Threading.Tasks.ProgressControl progressController = null )
		{
			// COUNT cast to bit turns any non-zero count into 1: two matching objects give COUNT
			// 2, bit 1, true, and none gives 0, false.
			using( var command = CreateCommand( ) )
			{
				command.SetParameter( "schema", schema );
				command.SetParameter( "name", name );
                return ( bool )command.ExecuteScalar(
@"SELECT CAST(COUNT(*) AS bit) FROM [sys].[objects] JOIN [sys].[schemas] ON [sys].[schemas].[schema_id] = [sys].[objects].[schema_id] WHERE [sys].[schemas].[name] = @schema AND [sys].[objects].[name] = @name", progressController );
			} // using
		} // ObjectExists

      
		/// <summary>
		/// Returns whether an object of the correct name and schema and type exists.
		/// </summary>
		public bool ObjectExists( string schema, string name, string type )
		{
			// The type is compared with sys.objects.type, a char(2) column; SQL Server ignores
			// trailing spaces in that comparison, so a one-letter code such as "V" matches.
			using( var command = CreateCommand( ) )
			{
				command.SetParameter( "schema", schema );
				command.SetParameter( "name", name );
				command.SetParameter( "type", type );
				return ( bool )command.ExecuteScalar( @"SELECT CAST(COUNT(*) AS bit) FROM [sys].[objects] JOIN [sys].[schemas] ON [sys].[schemas].[schema_id] = [sys].[objects].[schema_id] WHERE [sys].[schemas].[name] = @schema AND [sys].[objects].[name] = @name AND [sys].[objects].[type] = @type;" );
			} // using
		} // ObjectExists

		/// <summary>
		/// INFORMATION_SCHEMA.COLUMNS lists only columns the current user may see, so a column
		/// hidden from the caller reports false.
		/// </summary>
		public bool ColumnExists( string schema, string table, string column )
		{
			using( var command = CreateCommand( ) )
			{
				command.SetParameter( "schema", schema );
				command.SetParameter( "table", table );
				command.SetParameter( "column", column );
				return ( bool )command.ExecuteScalar( "SELECT CAST(COUNT(*) AS bit) FROM [INFORMATION_SCHEMA].[COLUMNS] WHERE [TABLE_SCHEMA] = @schema AND [TABLE_NAME] = @table AND [COLUMN_NAME] = @column;" );
			}
		}

		/// <summary>
		/// Returns an empty list when the table has no visible columns or does not exist; with no
		/// ORDER BY, the names come in whatever order the server returns.
		/// </summary>
		public List<String> GetColumnNames( string schema, string tableName )
		{
			List<String> result = new List<string>();

			using( var command = CreateCommand() )
			{
				command.SetParameter( "tableSchema", schema );
				command.SetParameter( "tableName", tableName );
				using( var reader = command.ExecuteQuery( 
@"SELECT [COLUMN_NAME] FROM [INFORMATION_SCHEMA].[COLUMNS] WHERE [TABLE_SCHEMA] = @tableSchema AND TABLE_NAME = @tableName;" ) )
				{
					if( reader.HasRows )
					{
						while( reader.Read( ) )
						{
							result.Add( reader.GetString( 0 ) );
						}
					}
				}
			}

			return result;
		}

		#region ViewExists
		/// <summary>
		/// Returns whether a view of the correct name and schema exists.
		/// </summary>
		public bool ViewExists( string schema, string name )
		{
			// "V" is the sys.objects type code for views, so a table or procedure with the same
			// name returns false.
			return this.ObjectExists( schema, name, "V" );
		} // ViewExists
		#endregion

		#region DropTable
		/// <summary>
		/// Drops a table of the correct name and schema.
		/// </summary>
		public void DropTable( string schema, string table, bool ignoreErrors = false, Sage.Threading.Tasks.ProgressControl progressController = null )
		{
			using( var command = this.CreateCommand( ) )
			{
				// Identifiers cannot be bound as parameters, so schema and table are escaped with
				// EscapeBrackets and placed inside brackets; ignoreErrors is passed on to
				// ExecuteNonQuery.
				command.ExecuteNonQuery( @"DROP TABLE [{0}].[{1}];".F( schema.EscapeBrackets( ), table.EscapeBrackets( ) ), ignoreErrors, progressController );
			} // using
		} // DropTable
		#endregion

		#region DropProcedure
		/// <summary>
		/// Drops a procedure of the correct name and schema.
		/// </summary>
		public void DropProcedure( string schema, string name, Sage.Threading.Tasks.ProgressControl progressController = null )
		{
			using( var command = this.CreateCommand( ) )
			{
				// Uses the same bracket escaping as DropTable, but has no ignoreErrors option.
				command.ExecuteNonQuery( @"DROP PROCEDURE [{0}].[{1}];".F( schema.EscapeBrackets( ), name.EscapeBrackets( ) ), progressController );
			} // using
		} // DropProcedure
		#endregion

		#region DropView
		/// <summary>
		/// Drops a view of the correct name and schema.
		/// </summary>
		public void DropView( string schema, string name )
		{
			using( var command = this.CreateCommand( ) )
			{
				command.ExecuteNonQuery( @"DROP VIEW [{0}].[{1}];".F( schema.EscapeBrackets( ), name.EscapeBrackets( ) ) );
			} // using
		} // DropView
		#endregion

		#region ConnectionString
		public string ConnectionString
		{
			get
			{
				// Read from the opened SqlConnection; after opening, SqlClient drops the password
				// from this string unless Persist Security Info is set.
				return this._connection.ConnectionString;
			}
		}
		#endregion

		#region IDatabase
		/// <summary>
		/// Exposes the same Database object through the IDatabase interface.
		/// </summary>
		public IDatabase IDatabase
		{
			get
			{
				return this.Database;
			}
		}
		#endregion
		#region Database
		public Database Database { get; set; }
		#endregion
	} // Connection
} // Sage.SQL
