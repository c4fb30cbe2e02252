using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Text.RegularExpressions;
using Sage.Diagnostics;
using Sage.ExtensionMethods;

namespace Sage.SQL
{
	public sealed class Transaction : Sage.PersistentStorage.Interfaces.ITransaction, IDisposable
	{
		public readonly Dictionary<string, Transaction.Message> Messages = new Dictionary<string, Transaction.Message>();
		public readonly Dictionary<string, Transaction.Warning> Warnings = new Dictionary<string, Transaction.Warning>();
		public readonly Dictionary<string, Transaction.Error> Errors = new Dictionary<string, Transaction.Error>();

		public string TransactionName { get; internal set; }
		public Command CreateCommand()
		{
			return CreateCommand(0);
		}

		public Command CreateCommand(int timeoutInSeconds)
		{
			if (transaction != null)
			{
				var command = transaction.Connection.CreateCommand();
				command.Transaction = transaction;
				command.CommandTimeout = timeoutInSeconds;
				return new Command(Connection, this, command);
			}
			else
			{
				var command = new System.Data.SqlClient.SqlCommand();
				command.Connection = Connection._connection;
				command.Transaction = null;
				command.CommandTimeout = timeoutInSeconds;
				return new Command(Connection, this, command);
			}
		}

		/// <summary>
		/// Get the base directory of the database.
		/// </summary>
		/// <returns></returns>
		public string GetDatabaseDirectory()
		{
			using (var command = CreateCommand())
				return (string)command.ExecuteScalar(@"SELECT [Common].[GetDatabaseDirectory]();");
		}

		public string GetAttachmentsDirectory()
		{
			using (var command = CreateCommand())
				return (string)command.ExecuteScalar("SELECT [Common].[GetAttachmentsDirectory]();");
		}

		/// <summary>
		/// Make a copy of the database directory.
		/// </summary>
		/// <param name="destination">Directory to copy the database directory into.</param>
		public void CopyDatabaseDirectory(string destination)
		{
			using (var command = CreateCommand())
			{
				command.SetParameter("destinationDirectory", destination);
				command.ExecuteStoredProcedure_NoResultSet("[Common].[CopyDatabaseDirectory]");
			}
		}

		/// <summary>
		/// Restore the database directory from a zip file.
		/// </summary>
		/// <param name="zipFileName">Full name of the zip file.</param>
		public void RestoreDatabaseDirectory(string zipFileName)
		{
			using (var command = CreateCommand())
			{
				command.SetParameter("zipFileName", zipFileName);
				command.ExecuteStoredProcedure_NoResultSet("[Common].[RestoreDatabaseDirectory]");
			}
		}

		/// <summary>
		/// Check if a schema exists in the database.
		/// </summary>
		/// <param name="schemaName"></param>
		/// <returns></returns>
		public bool SchemaExists(string schemaName)
		{
			using (var command = CreateCommand())
			{
				command.SetParameter("schemaName", schemaName);
				return (bool)command.ExecuteScalar("IF (SCHEMA_ID(@schemaName) IS NOT NULL) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);");
			}
		}

		public long GetRowCount(string schemaName, string tableName)
		{
			using (var command = CreateCommand())
				return (long)command.ExecuteScalar(String.Format("SELECT COUNT_BIG(*) FROM [{0}].[{1}];", schemaName.EscapeBrackets(), tableName.EscapeBrackets()));
		}

		public Sage.PersistentStorage.Interfaces.ICommand CreateICommand()
		{
			return CreateCommand();
		}

		public Sage.PersistentStorage.Interfaces.ICommand CreateICommand(int timeoutInSeconds)
		{
			return CreateCommand(timeoutInSeconds);
		}

		public void AddMessage(string key, string description)
		{
			if (!Messages.ContainsKey(key))
				Messages.Add(key, new Message(description));
		}

		public void AddWarning(string key, string description)
		{
			if (!Warnings.ContainsKey(key))
				Warnings.Add(key, new Warning(description));
		}

		public void AddError(string key, string description)
		{
			if (!Errors.ContainsKey(key))
				Errors.Add(key, new Error(description));
		}

		public void AddError(string key, string description, Exception exception)
		{
			if (!Errors.ContainsKey(key))
				Errors.Add(key, new Error(description, exception));
		}

		public void AddException(Exception exception)
		{
			Errors.Add(exception.ToString(), new Error(exception.Message, exception));
		}

		public bool HasMessages()
		{
			return Messages.Count > 0;
		}

		public bool HasErrors()
		{
			return Errors.Count > 0;
		}

		public string CreateConcatenatedMessage()
		{
			string s = String.Empty;
			foreach (Message m in Messages.Values)
				s += m + System.Environment.NewLine;
			return s;
		}

		public string CreateConcatenatedError()
		{
			string s = String.Empty;
			foreach (Error i in Errors.Values)
				s += i + System.Environment.NewLine;
			return s;
		}

		public bool HasUnApprovedWarnings()
		{
			foreach (Warning w in Warnings.Values)
				if (!w.Approved)
					return true;
			return false;
		}

		[ExcludeFromCodeCoverage]
		[Conditional("DEBUG")]
		public void MarkAllMessagesAsShown()
		{
			foreach (Message m in Messages.Values)
				m.Shown = true;
		}

		[ExcludeFromCodeCoverage]
		[Conditional("DEBUG")]
		public void MarkAllErrorsAsShown()
		{
			foreach (Error e in Errors.Values)
				e.Shown = true;
		}

		private List<Record> enrolledRecords = new List<Record>();
		public void EnrollRecord(Record record)
		{
			if (!enrolledRecords.Contains(record))
			{
				enrolledRecords.Add(record);
				record.Database = Connection.Database;
			}
		}

		private List<FileSystemInfo> fileSystemEntriesToDelete = new List<FileSystemInfo>();
		public void DestroyDirectoryOnCommit(string dir)
		{
			foreach (string d in Directory.GetDirectories(dir))
				DestroyDirectoryOnCommit(d);
			foreach (string f in Directory.GetFiles(dir))
				DestroyFileOnCommit(f);
			fileSystemEntriesToDelete.Add(new DirectoryInfo(dir));
		}

		public void DestroyFileOnCommit(string file)
		{
			fileSystemEntriesToDelete.Add(new FileInfo(file));
		}

		public void Commit()
		{
			if (Committed || RolledBack) throw new InvalidOperationException("Invalid transaction state.");

			if (openEncryptionKey)
			{
				using (var EncryptionCommand = this.CreateCommand()) { }
			}

			if (Connection.ConnectionLocalStorageEnabled)
			{
				using (var command = CreateCommand())
				{
					command.SetParameter("transactionName", TransactionName);
					command.ExecuteNonQuery("DELETE FROM #SageConnectionLocalStorage WHERE [Name] = N'TransactionName' AND [Value] = @transactionName;");
				}
			}

			if (!Committed && !RolledBack)
			{
				bool dbCommitted = false;
				try
				{
					if (transaction != null) transaction.Commit();
					dbCommitted = true;
					DeleteAllFileSystemEntries();
					fileSystemEntriesToDelete.Clear();
				}
				catch (Exception e)
				{
					Log.Exception(e);
					try
					{
						if (transaction != null && !dbCommitted) transaction.Rollback();
						//we don't need to delete the filesystementries that were created during the transaction, since the db state is rolled back.
					}
					catch
					{
						throw;
					}
					throw;
				}

				CommitTime = DateTime.UtcNow;

				foreach (Record record in enrolledRecords)
					record.Commit(this);
				enrolledRecords.Clear();

				Committed = true;
				RolledBack = false;

            }
		}

		public DateTime? CommitTime { get; set; }

		public DateTime? RollbackTime { get; set; }

		public void Rollback()
		{
			try
			{
				if (Committed || RolledBack) throw new InvalidOperationException("Invalid transaction state.");
				if (!Committed && !RolledBack)
				{
					//must check the state of the actual underlying transaction... If the transaction was "rolled back" because all records were reverted, thenthere's nothing to rolll back.
					if (transaction != null && transaction.Connection != null && transaction.Connection.State == System.Data.ConnectionState.Open)
						transaction.Rollback();

					RollbackTime = DateTime.UtcNow;

					foreach (Record record in enrolledRecords)
						record.Rollback(this);
					enrolledRecords.Clear();

					RolledBack = true;
					Committed = false;
				}
			}
			finally
			{
				//be sure to clear this, even if the di.Delete() throws an exception, we don't want to attempt to delete these again, or worse yet look at their directory in the file system, and delete them manually
				fileSystemEntriesToDelete.Clear();
            }
        }

        public void Dispose()
		{
			if (transaction != null)
			{
				if (!Committed && !RolledBack) Rollback();

				transaction.Dispose();
				transaction = null;
			}
		}

		public Sage.PersistentStorage.Interfaces.IConnection IConnection
		{
			get { return Connection; }
		}

		//Include the heuristic code (expensive using reflection) only in debug compiles
		[Conditional("DEBUG")]
		public void SetBeginTransactionMethodName()
		{
			BeginTransactionMethodName = GetCaller();
		}

		/// <summary>
		/// After SetBeginTransactionMethodName is called this all transaction to be ended from any other location.
		/// 
		/// Add the full names of any methods to the list that can end transactions started by a different method.
		/// </summary>
		[ExcludeFromCodeCoverage]
		[Conditional("DEBUG")]
		public void DontAllowTransactionToEndInDifferentScope()
		{
			var caller = GetCaller();
			if (caller != BeginTransactionMethodName)
			{
				var AllowedMethodNames = new[] {
					"Sage.SQL.Mutex",
					"Sage.SQL.Mutex.Dispose",
					"Sage.SMB.DataAccess.DatabaseConnection.<set_Database>b__0"
				};
			}
		}

		[ExcludeFromCodeCoverage]
		[Conditional("DEBUG")]
		public void DebugBreakIfTransactionHasErrors()
		{
			if (Errors.Count > 0)
			{
#if DEBUG
				if (System.Diagnostics.Debugger.IsAttached)
						System.Diagnostics.Debugger.Break();
#endif //Debug
			}
		}

		[ExcludeFromCodeCoverage]
		[Conditional("DEBUG")]
		public void DebugBreakIfTransactionHasUnshownMessages()
		{
			foreach (Message m in Messages.Values)
			{
				if (!m.Shown)
				{
#if DEBUG
					if (System.Diagnostics.Debugger.IsAttached)
							System.Diagnostics.Debugger.Break();
#endif //Debug
				}
			}
		}

		[ExcludeFromCodeCoverage]
		[Conditional("DEBUG")]
		public void DebugBreakIfTransactionHasUnshownErrors()
		{
			foreach (Error e in Errors.Values)
			{
				if (!e.Shown)
				{
#if DEBUG
					if (System.Diagnostics.Debugger.IsAttached)
							System.Diagnostics.Debugger.Break();
#endif //Debug
				}
			}
		}

		public Connection Connection { get; set; }		

		private System.Data.SqlClient.SqlTransaction transaction;

		private bool Committed { get; set; }

		private bool RolledBack { get; set; }

		private bool openEncryptionKey { get; set; }

		internal Transaction(Connection connection, System.Data.SqlClient.SqlTransaction transaction, bool openEncryptionKey)
		{
			this.Connection = connection;
			this.transaction = transaction;
            this.openEncryptionKey = openEncryptionKey;
        }

		private void DeleteAllFileSystemEntries()
		{
			//if the ORM throws an exception, the file system will remain in an invalid state... but keep going and try to delete as many as possible
			foreach (FileSystemInfo fsi in fileSystemEntriesToDelete)
			{
				FileInfo fi = fsi as FileInfo;
				DirectoryInfo di = fsi as DirectoryInfo;

				if (fi != null && fi.Exists)
				{
					var prevAttributes = fi.Attributes;
					//be sure to restore the attributes incase exception so the state is the same before update...
					try
					{
						//ffs, even unreverted, just deleted items have read only... have to manually remove the readonly flag before we delete the files.
						fi.Attributes &= ~FileAttributes.ReadOnly;
						fi.Attributes &= ~FileAttributes.System;
						fi.Attributes &= ~FileAttributes.Hidden;
						fi.Refresh();
						fi.Delete();
					}
					catch (Exception e)
					{
						Log.Exception(e);
						fi.Attributes = prevAttributes;
						fi.Refresh();
						throw;
					}
				}
				else if (di != null && di.Exists)
				{
					var prevAttributes = di.Attributes;
					try
					{
						//ffs, even unreverted, just deleted items have read only... have to manually remove the readonly flag before we delete the files.
						di.Attributes &= ~FileAttributes.ReadOnly;
						di.Attributes &= ~FileAttributes.System;
						di.Attributes &= ~FileAttributes.Hidden;
						di.Refresh();
						di.Delete(true);
					}
					catch (Exception e)
					{
						Log.Exception(e);
						di.Attributes = prevAttributes;
						di.Refresh();
						throw;
					}
				}
			}
		}

        public class Error
		{
			public Error(string description)
			{
				Description = description;
			}

			public Error(string description, Exception exception)
			{
				Description = description;
				Exception = exception;
			}

			public string Description { get; set; }
			public Exception Exception { get; set; }

			public bool Shown { get; set; }

			public override string ToString()
			{
				if (Exception != null)
					return Description + System.Environment.NewLine + Exception;
				return Description;
			}

			public static implicit operator string(Error i) { return i.ToString(); }
			public static implicit operator Error(string s) { return new Error(s); }
		}

		public class Warning
		{
			public Warning(string description)
			{
				Description = description;
			}

			public string Description { get; set; }

			public bool Approved { get; set; }

			public override string ToString()
			{
				return Description;
			}

			public static implicit operator string(Warning i) { return i.ToString(); }
			public static implicit operator Warning(string s) { return new Warning(s); }
		}

		public class Message
		{
			public Message(string description)
			{
				Description = description;
			}

			public string Description { get; set; }

			public bool Shown { get; set; }

			public override string ToString()
			{
				return Description;
			}

			public static implicit operator string(Message i) { return i.ToString(); }
			public static implicit operator Message(string s) { return new Message(s); }
		}

		internal string BeginTransactionMethodName { get; set; }

		private static string GetCaller()
		{
			var trace = new StackTrace();
			int i = 3;
			while (trace.GetFrame(i).GetMethod().DeclaringType.Name == "Connection")
				i++;

			var stackFrame = trace.GetFrame(i);
			string fullName = stackFrame.GetMethod().DeclaringType.FullName;
			var match = new Regex(@"(.*)\+.*").Match(fullName);
			if (match.Success)
				fullName = match.Groups[1].Value;

			string methodName = stackFrame.GetMethod().Name;
			match = new Regex(@"<(.*)>").Match(methodName);
			if (match.Success)
				methodName = match.Groups[1].Value;
			return string.Format("{0}.{1}", fullName, methodName);
		}
	}
}
