/*
 * Runs SQL text and stored procedures through one SqlCommand bound to a Connection and an optional
 * Transaction. It keeps that command's parameter collection between calls, so parameters set
 * beforehand travel with the next execution. Each execute method sets the command type and text
 * and records it in Statement. It then either runs synchronously or, when a ProgressControl is
 * passed, checks for cancellation and runs the asynchronous SqlClient call with its token,
 * blocking on the result. Successful runs are logged with their start time, and SqlExceptions are
 * mostly turned into library exceptions by SQLExceptionFactory. Stored procedure calls add a
 * return-value parameter that ReturnResult reads back.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Globalization;
using System.Threading;
using Sage.Diagnostics;
using Sage.SQL.Exceptions;
using Sage.Threading.Tasks;
using System.Threading.Tasks;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Sage.GlobalSettings;
using Sage.PersistentStorage.Interfaces;

namespace Sage.SQL
{
	public sealed class Command : ICommand
	{
		/// <summary>
		/// Errors are not ignored here; a SqlException is translated and rethrown.
		/// </summary>
		public int ExecuteNonQuery_Async(string statement, ProgressControl control)
		{
			return this.ExecuteNonQuery_Async(statement, false, control);
		}

		public int ExecuteNonQuery_Async(string statement, bool ignoreErrors, ProgressControl control)
		{
			// A null or empty statement returns 0 without touching the command. Unlike
			// ExecuteNonQuery, this path applies no encryption markers, logs nothing and does not
			// check for cancellation first. It needs a non-null control, because its token is read
			// unconditionally.
			if (string.IsNullOrEmpty(statement))
			{
				return 0;
			}
			this.RawCommand.CommandType = CommandType.Text;
			this.RawCommand.CommandText = statement;
			this.Statement = this.RawCommand.CommandText;
			try
			{
				// GetResult blocks on the task and rethrows a failure unwrapped, so the SqlException
				// handler below catches it.
				return this.RawCommand.ExecuteNonQueryAsync(control.CancellationTokenSource.Token).GetAwaiter().GetResult();
			}
			catch (SqlException e)
			{
				// With ignoreErrors set, a SqlException is swallowed and the method returns 0 as
				// the row count.
				if (!ignoreErrors)
				{
					throw SQLExceptionFactory.CreateException(e, this);
				}
				return 0;
			}
		}

		/// <summary>
		/// Null until a stored procedure method has added the return parameter, or while that
		/// parameter holds no value. SqlClient fills return values only after every result set is
		/// consumed and the data reader is closed, so read this after closing the Reader.
		/// </summary>
		public Nullable<int> ReturnResult
		{
			get
			{
				if (this.StoredProcedureReturnResultParameter == null)
				{
					return null;
				}

				if (this.StoredProcedureReturnResultParameter.Value == null)
				{
					return null;
				}

				return (int)this.StoredProcedureReturnResultParameter.Value;
			}
		}

		public void RemoveParameter(string name)
		{
			// Prefixing with @ lets callers pass either name or @name for the same parameter; the
			// other parameter methods below do the same.
			if (!name.StartsWith("@"))
			{
				name = "@" + name;
			}
			this.RawCommand.Parameters.RemoveAt(name);
		}

		public void ClearParameters()
		{
			this.RawCommand.Parameters.Clear();
		}

		/// <summary>
		/// The name is passed to SqlClient unchanged, without the @ prefix the other parameter
		/// methods add.
		/// </summary>
		public SqlParameter AddParameter(string name, SqlDbType type)
		{
			return this.RawCommand.Parameters.Add(name, type);
		}

		public void SetParameter(string name, object value)
		{
			this.SetParameter(name, value, ParameterDirection.Input);
		}

		public void SetParameter(string name, object value, ParameterDirection direction)
		{
			if (!name.StartsWith("@"))
			{
				name = "@" + name;
			}
			// An existing parameter keeps its type and only takes the new value, while a new one
			// gets a type that AddWithValue infers from the value. Null becomes DBNull.Value
			// either way.
			if (this.RawCommand.Parameters.Contains(name))
			{
				if (value != null)
				{
					this.RawCommand.Parameters[name].Value = value;
				}
				else
				{
					this.RawCommand.Parameters[name].Value = DBNull.Value;
				}
			}
			else
			{
				if (value != null)
				{
					this.RawCommand.Parameters.AddWithValue(name, value);
				}
				else
				{
					this.RawCommand.Parameters.AddWithValue(name, DBNull.Value);
				}
			}
			// The direction is applied on every call, so setting an existing output parameter
			// again with the two-argument overload turns it back into Input.
			this.RawCommand.Parameters[name].Direction = direction;
			DataTable operand = value as DataTable;
			// A DataTable value is sent as a table-valued parameter whose type name is the table's
			// TableName, so TableName must name the user-defined table type.
			if (operand != null)
			{
				this.RawCommand.Parameters[name].TypeName = operand.TableName;
			}
		}

		public bool HasParameter(string name)
		{
			if (!name.StartsWith("@"))
			{
				name = "@" + name;
			}
			return this.RawCommand.Parameters.Contains(name);
		}

		public object GetParameterValue(string name)
		{
			if (!name.StartsWith("@"))
			{
				name = "@" + name;
			}
			// Asking for a parameter that was never added fails in the collection's indexer.
			SqlParameter p = this.RawCommand.Parameters[name];
			return p.Value;
		}

		public string GetParameterSQLDatatype(string name)
		{
			if (!name.StartsWith("@"))
			{
				name = "@" + name;
			}
			SqlParameter p = this.RawCommand.Parameters[name];
			switch (p.SqlDbType)
			{
				case SqlDbType.Binary:
				case SqlDbType.Char:
				case SqlDbType.Image:
				case SqlDbType.NChar:
				case SqlDbType.NText:
				case SqlDbType.NVarChar:
				case SqlDbType.Text:
				case SqlDbType.VarBinary:
				case SqlDbType.VarChar:
					// Length comes from the current value: a byte array's length or the length of
					// the value's string form, at least 1. An NVarChar holding "abc" gives
					// [nvarchar](3), and DBNull, whose string form is empty, gives [nvarchar](1).
					return string.Format("[{0}]({1})", p.SqlDbType.ToString().ToLowerInvariant(), Math.Max(1, p.Value is byte[] ? ((byte[])p.Value).Length : p.Value.ToString().Length));
				case SqlDbType.Decimal:
					// Precision is written before scale in this text.
					return string.Format("[{0}]({1},{2})", p.SqlDbType.ToString().ToLowerInvariant(), p.Precision, p.Scale);
				// Float, Real and all other types get only the bracketed name, such as [int].
				case SqlDbType.Float:
				case SqlDbType.Real:
				default:
					return "[" + p.SqlDbType.ToString().ToLowerInvariant() + "]";
			}
		}

		/// <summary>
		/// Text types are written as an N'...' literal with quotes escaped; every other type is
		/// written in invariant form, or as NULL when it holds no value.
		/// </summary>
		public string GetParameterSQLEscapedString(string name)
		{
			if (!name.StartsWith("@"))
			{
				name = "@" + name;
			}
			SqlParameter p = this.RawCommand.Parameters[name];
			switch (p.SqlDbType)
			{
				case SqlDbType.Char:
				case SqlDbType.NChar:
				case SqlDbType.NText:
				case SqlDbType.NVarChar:
				case SqlDbType.Text:
				case SqlDbType.VarChar:
					return string.Format("N'{0}'", p.Value.ToString().EscapeQuotes());
				default:
					if (p.Value == null || p.Value == DBNull.Value)
					{
						return "NULL";
					}
					if (p.Value is DateTime)
					{
						// Dates use an ISO 8601 form with milliseconds and a T separator, which
						// SQL Server reads the same way under any language or date format setting.
						return string.Format(CultureInfo.InvariantCulture, "'{0:yyyy-MM-ddTHH:mm:ss.fff}'", p.Value);
					}
					// The invariant culture keeps a period as the decimal separator, so 1.5 is
					// written 1.5 whatever the current culture is.
					return string.Format(CultureInfo.InvariantCulture, "{0}", p.Value);
			}
		}

		public int ExecuteNonQuery(string statement, ProgressControl progressController = null)
		{
			// Delegates with ignoreErrors false, so failures rethrow as library exceptions.
			return this.ExecuteNonQuery(statement, false, progressController);
		}

		public int ExecuteNonQuery(string statement, bool ignoreErrors, ProgressControl progressController = null)
		{
			int result = 0;
			if (!string.IsNullOrEmpty(statement))
			{
				// Marker replacement runs before the text is assigned, so both the command and the
				// log see the replaced statement.
				this.EncryptSQLAssets(ref statement);
				this.RawCommand.CommandType = CommandType.Text;
				this.RawCommand.CommandText = statement;
				this.Statement = this.RawCommand.CommandText;
				try
				{
					// Without a controller the statement runs synchronously, and there is no token
					// to cancel it.
					if (progressController == null)
					{
						DateTime now = DateTime.UtcNow;
						result = this.RawCommand.ExecuteNonQuery();
						// Log.SQL receives the start time taken just before execution and is
						// reached only when the statement succeeds.
						Log.SQL(statement, now);
					}
					else
					{
						// A cancellation requested before the call throws
						// OperationCanceledException without contacting the server.
						if (progressController.IsCancellationRequested)
						{
							throw new OperationCanceledException(progressController.CancellationTokenSource.Token);
						}
						DateTime now = DateTime.UtcNow;
						result = this.RawCommand.ExecuteNonQueryAsync(progressController.CancellationTokenSource.Token).GetAwaiter().GetResult();
						Log.SQL(statement, now);
						// The controller is advanced only after the statement succeeds.
						progressController++;
					}
				}
				catch (SqlException e)
				{
					if (!ignoreErrors)
					{
						throw SQLExceptionFactory.CreateException(e, this);
					}
					else
					{
						// With ignoreErrors set, the exception text goes to the information log
						// and the row count becomes 0.
						Log.Information(e.ToString());
						result = 0;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Runs on the connection within the command's transaction, with no encryption markers and no logging.
		/// </summary>
		public System.Data.DataTable FillTable(string statement, ProgressControl progressController = null)
		{
			using (SqlDataAdapter adapter = new SqlDataAdapter(statement, this.RawCommand.Connection))
			{
				// SqlClient refuses a command on a connection with a pending local transaction
				// unless the command carries that transaction, so the adapter's select command
				// borrows it. SqlExceptions from Fill are not translated.
				adapter.SelectCommand.Transaction = this.RawCommand.Transaction;
				DataTable result = new DataTable();
				adapter.Fill(result);
				return result;
			}
		}

		public Object ExecuteScalar(string statement, ProgressControl progressController = null)
		{
			this.RawCommand.CommandType = CommandType.Text;
			this.RawCommand.CommandText = statement;
			this.EncryptSQLAssets(ref statement);
			this.Statement = this.RawCommand.CommandText;
			try
			{
				object result;
				if (progressController == null)
				{
					DateTime now = DateTime.UtcNow;
					result = this.RawCommand.ExecuteScalar();
					Log.SQL(statement, now);
				}
				else
				{
					if (progressController.IsCancellationRequested)
					{
						throw new OperationCanceledException(progressController.CancellationTokenSource.Token);
					}
					DateTime now = DateTime.UtcNow;
					result = this.RawCommand.ExecuteScalarAsync(progressController.CancellationTokenSource.Token).GetAwaiter().GetResult();
					Log.SQL(statement, now);
				}
				// DBNull becomes null, so a SQL NULL and an empty result, for which ExecuteScalar
				// itself returns null, both reach the caller as null.
				if (result == DBNull.Value)
				{
					return null;
				}
				return result;
			}
			catch (SqlException e)
			{
				throw SQLExceptionFactory.CreateException(e, this);
			}
		}

		public Reader ExecuteQuery(string statement, ProgressControl progressController = null)
		{
			this.EncryptSQLAssets(ref statement);
			this.RawCommand.CommandType = CommandType.Text;
			this.RawCommand.CommandText = statement;
			this.Statement = this.RawCommand.CommandText;
			try
			{
				if (progressController == null)
				{
					DateTime now = DateTime.UtcNow;
					// SequentialAccess requires columns to be read in ordinal order and lets large
					// values stream instead of being buffered for each row.
					Reader result = new Reader(this, this.RawCommand.ExecuteReader(CommandBehavior.SequentialAccess));
					Log.SQL(statement, now);
					return result;
				}
				else
				{
					if (progressController.IsCancellationRequested)
					{
						throw new OperationCanceledException(progressController.CancellationTokenSource.Token);
					}
					DateTime now = DateTime.UtcNow;
					Reader result = new Reader(this, (this.RawCommand.ExecuteReaderAsync(CommandBehavior.SequentialAccess, progressController.CancellationTokenSource.Token).GetAwaiter().GetResult()));
					Log.SQL(statement, now);
					return result;
				}
			}
			catch (SqlException e)
			{
				throw SQLExceptionFactory.CreateException(e, this);
			}
		}

		public Reader ExecuteQuery_NonSequentialAccess(string statement, ProgressControl progressController = null)
		{
			this.EncryptSQLAssets(ref statement);
			this.RawCommand.CommandType = CommandType.Text;
			this.RawCommand.CommandText = statement;
			this.Statement = this.RawCommand.CommandText;
			try
			{
				if (progressController == null)
				{
					DateTime now = DateTime.UtcNow;
					// Default behavior loads each row whole, so its columns can be read in any
					// order and more than once.
					Reader result = new Reader(this, this.RawCommand.ExecuteReader(CommandBehavior.Default));
					Log.SQL(statement, now);
					return result;
				}
				else
				{
					if (progressController.IsCancellationRequested)
					{
						throw new OperationCanceledException(progressController.CancellationTokenSource.Token);
					}
					DateTime now = DateTime.UtcNow;
					Reader result = new Reader(this, (this.RawCommand.ExecuteReaderAsync(CommandBehavior.Default, progressController.CancellationTokenSource.Token).GetAwaiter().GetResult()));
					Log.SQL(statement, now);
					return result;
				}
			}
			catch (SqlException e)
			{
				throw SQLExceptionFactory.CreateException(e, this);
			}
		}

		/// <summary>
		/// Tells the stored procedure which sub tables to return (see Table.BindTables).
		/// </summary>
		public void BindTables(params Table[] tables)
		{
			Table.BindTables(this, tables);
		}

		public Reader ExecuteStoredProcedure(string procedureName, ProgressControl progressController = null)
		{
			// Stored procedure calls skip the encryption markers. CommandText is just the
			// procedure name, and parameters already set on the command are sent with it.
			this.RawCommand.CommandType = CommandType.StoredProcedure;
			this.RawCommand.CommandText = procedureName;
			this.Statement = this.RawCommand.CommandText;
			this.AddReturnResultParameter();
			try
			{
				if (progressController == null)
				{
					DateTime now = DateTime.UtcNow;
					Reader result = new Reader(this, this.RawCommand.ExecuteReader(CommandBehavior.SequentialAccess));
					Log.SQL(procedureName, now);
					return result;
				}
				else
				{
					if (progressController.IsCancellationRequested)
					{
						throw new OperationCanceledException(progressController.CancellationTokenSource.Token);
					}
					DateTime now = DateTime.UtcNow;
					Reader result = new Reader(this, (this.RawCommand.ExecuteReaderAsync(CommandBehavior.SequentialAccess, progressController.CancellationTokenSource.Token).GetAwaiter().GetResult()));
					Log.SQL(procedureName, now);
					return result;
				}
			}
			catch (SqlException e)
			{
				throw SQLExceptionFactory.CreateException(e, this);
			}
		}

		public Reader ExecuteStoredProcedure_NonSequentialAccess(string procedureName, ProgressControl progressController = null)
		{
			this.RawCommand.CommandType = CommandType.StoredProcedure;
			this.RawCommand.CommandText = procedureName;
			this.Statement = this.RawCommand.CommandText;
			this.AddReturnResultParameter();
			try
			{
				if (progressController == null)
				{
					DateTime now = DateTime.UtcNow;
					Reader result = new Reader(this, this.RawCommand.ExecuteReader(CommandBehavior.Default));
					Log.SQL(procedureName, now);
					return result;
				}
				else
				{
					if (progressController.IsCancellationRequested)
					{
						throw new OperationCanceledException(progressController.CancellationTokenSource.Token);
					}
					DateTime now = DateTime.UtcNow;
					Reader result = new Reader(this, (this.RawCommand.ExecuteReaderAsync(CommandBehavior.Default, progressController.CancellationTokenSource.Token).GetAwaiter().GetResult()));
					Log.SQL(procedureName, now);
					return result;
				}
			}
			catch (SqlException e)
			{
				throw SQLExceptionFactory.CreateException(e, this);
			}
		}

		public int ExecuteStoredProcedure_NoResultSet(string procedureName, ProgressControl progressController = null)
		{
			this.RawCommand.CommandType = CommandType.StoredProcedure;
			this.RawCommand.CommandText = procedureName;
			this.Statement = this.RawCommand.CommandText;
			this.AddReturnResultParameter();

			// SqlExceptions leave this method untranslated. On the controller path, .Result wraps
			// any failure in an AggregateException, and the controller is not advanced.
			if (progressController == null)
			{
				DateTime now = DateTime.UtcNow;
				int result = this.RawCommand.ExecuteNonQuery();
				Log.SQL(procedureName, now);
				return result;
			}
			else
			{
				if (progressController.IsCancellationRequested)
				{
					throw new OperationCanceledException(progressController.CancellationTokenSource.Token);
				}
				DateTime now = DateTime.UtcNow;
				int result = this.RawCommand.ExecuteNonQueryAsync(progressController.CancellationTokenSource.Token).Result;
				Log.SQL(procedureName, now);
				return result;
			}
		}

		public async Task<Reader> ExecuteStoredProcedure(string procedureName, CancellationToken token)
		{
			// In this awaited overload, cancellation is left entirely to SqlClient through the
			// token. ConfigureAwait(false) lets the continuation run without the caller's
			// synchronization context.
			this.RawCommand.CommandType = CommandType.StoredProcedure;
			this.RawCommand.CommandText = procedureName;
			this.Statement = this.RawCommand.CommandText;
			this.AddReturnResultParameter();
			try
			{
				DateTime start = DateTime.UtcNow;
				SqlDataReader result = await this.RawCommand.ExecuteReaderAsync(CommandBehavior.SequentialAccess,token).ConfigureAwait(false);
				Log.SQL(procedureName, start);
				return new Reader(this, result);
			}
			catch (SqlException e)
			{
				throw SQLExceptionFactory.CreateException(e, this);
			}
		}

		public object ExecuteScalarFunction(string functionName, ProgressControl progressController = null)
		{
			this.RawCommand.CommandType = CommandType.Text;
			// The function text is placed after SELECT as given, so it must be a complete
			// expression: dbo.f(@a) runs SELECT dbo.f(@a) with the command's current parameters.
			this.RawCommand.CommandText = string.Format(CultureInfo.InvariantCulture, "SELECT {0}", functionName);
			this.Statement = this.RawCommand.CommandText;
			try
			{
				object result;
				if (progressController == null)
				{
					DateTime now = DateTime.UtcNow;
					result = this.RawCommand.ExecuteScalar();
					Log.SQL(functionName, now);
				}
				else
				{
					if (progressController.IsCancellationRequested)
					{
						throw new OperationCanceledException(progressController.CancellationTokenSource.Token);
					}
					DateTime now = DateTime.UtcNow;
					result = this.RawCommand.ExecuteScalarAsync(progressController.CancellationTokenSource.Token).GetAwaiter().GetResult();
					Log.SQL(functionName, now);
				}
				// Unlike ExecuteScalar, DBNull is returned as is, and the log records only the
				// function text.
				return result;
			}
			catch (SqlException e)
			{
				throw SQLExceptionFactory.CreateException(e, this);
			}
		}

		/// <summary>
		/// Text of the most recent command set through this object, after any marker replacement on
		/// the text paths.
		/// </summary>
		public string Statement { get; private set; }

		public ITransaction ITransaction
		{
			get
			{
				return this.Transaction;
			}
		}

		public Transaction Transaction { get; set; }

		public Connection Connection { get; set; }

		public IConnection IConnection
		{
			get
			{
				return this.Connection;
			}
		}

		public void Dispose()
		{
			if (this.RawCommand != null)
			{
				this.RawCommand.Dispose();
				// Nulling RawCommand makes repeated Dispose calls a no-op.
				this.RawCommand = null;
			}
		}

		internal SqlCommand RawCommand { get; set; }

		/// <summary>
		/// Created internally with the SqlCommand it will own and dispose.
		/// </summary>
		internal Command(Connection connection, Transaction transaction, System.Data.SqlClient.SqlCommand command)
		{
			this.Connection = connection;
			this.Transaction = transaction;
			this.RawCommand = command;
		}

		/// <summary>
		/// Conditional("DEBUG") removes every call to this method, and to the two below, from
		/// builds without the DEBUG symbol.
		/// </summary>
		[ExcludeFromCodeCoverage]
		[Conditional("DEBUG")]
		private static void CheckForWhereClauseOnUpdateAndDeleteStatements(string statement)
		{
			if (statement.StartsWith("UPDATE", StringComparison.OrdinalIgnoreCase) || statement.StartsWith("DELETE", StringComparison.OrdinalIgnoreCase))
			{
				if (!statement.ToUpper().Contains("WHERE"))
				{
				}
			}
		}

		[ExcludeFromCodeCoverage]
		[Conditional("DEBUG")]
		private static void SQLInjectionWarning(string s)
		{
			string[] detectedMethods = { "Sage.SQL.Server.CreateDatabase", "Sage.SQL.Database.UpgradeDatabase", "Sage.SQL.Server.RestoreDatabase" };
			if (Sage.Diagnostics.Debugger.IsBreakRequired(true, "SQLInjectionBreak", detectedMethods))
			{
				string[] suspects = { "'", "39", "Ox27", "93", "5D", "--", "+", "CHAR(", "NCHAR(", "CONCAT(", "CONCAT_WS(", "TRANSLATE(" };
				foreach (string suspect in suspects)
				{
					int i = s.IndexOf(suspect, StringComparison.OrdinalIgnoreCase);
				}
			}
		}

		[ExcludeFromCodeCoverage]
		[Conditional("DEBUG")]
		private static void BreakOnMissingOrderByClause(string statement)
		{
			string[] detectedMethods = { "Sage.SQL.Exceptions.CheckContraintException.GetCheckConstraintInfo", "Sage.SQL.Database.GetPhysicalFiles", "Sage.SQL.Mutex.Exists", "Sage.SQL.Database.GetDatabaseDataSizeInMB" };
			if (Sage.Diagnostics.Debugger.IsBreakRequired(true, "BreakOnMissingOrderByClause", detectedMethods))
			{
				if (statement.ToUpper().Contains("SELECT") && !statement.ToUpper().Contains("ORDER BY"))
				{
				}
			}
		}

		private void EncryptSQLAssets(ref string sqlStatement)
		{
			if (!GlobalSettings.Shared.IsSet("NoDBEncryption"))
			{
				//if processing the standard SQL scripts...
				sqlStatement = sqlStatement.Replace("/*WITH ENCRYPTION*/", "WITH ENCRYPTION");
				sqlStatement = sqlStatement.Replace("/*,ENCRYPTION*/", ",ENCRYPTION");
				sqlStatement = sqlStatement.Replace("/*ENCRYPTION,*/", "ENCRYPTION,");
				//if processing the dynamic SQL scripts...
				sqlStatement = sqlStatement.Replace("/* ,ENCRYPTION*/", ",ENCRYPTION");
				sqlStatement = sqlStatement.Replace("/*ENCRYPTION, */", "ENCRYPTION,");
			}
		}

		private void AddReturnResultParameter()
		{
			// A ReturnValue parameter receives the procedure's RETURN status, and the field keeps
			// it for ReturnResult.
			this.StoredProcedureReturnResultParameter = this.RawCommand.Parameters.Add("@result", SqlDbType.Int);
			this.StoredProcedureReturnResultParameter.Direction = ParameterDirection.ReturnValue;
		}
		private SqlParameter StoredProcedureReturnResultParameter;
	}
}
