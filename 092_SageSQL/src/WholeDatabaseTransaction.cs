using System;
using System.IO;
using System.Globalization;
using Sage.Diagnostics;
using Sage.ExtensionMethods;
using Sage.PersistentStorage.Interfaces;

namespace Sage.SQL
{
	/// <summary>
	/// An IDisposable class that encapsulates an entire database that can be rolled back or committed. If not committed it will rollback when disposed
	/// by reverting to the original database state or deleting the temp database if there wasn't a prior version of the database.
	/// </summary>
	public sealed class WholeDatabaseTransaction
		: IDisposable
	{
		/// <summary>
		/// Gets the database being worked upon (ie, the working/transient database).
		/// </summary>
		public Database GetDatabase()
		{
			// All work is done on the temporary database until Commit copies it back over the
			// original.
			return this.Server.GetDatabase(this.TempDatabaseName);
		}

		/// <summary>
		/// Gets the original database being managed.
		/// </summary>
		public Database GetOriginalDatabase()
		{
			return this.Server.GetDatabase(this.Name);
		}

		/// <summary>
		/// Commits the transcation, ie. restores the database from the transaction if the database has not been rolled back.
		/// </summary>
		public void Commit()
		{
			// Calling it again after a commit or rollback does nothing.
			if (!this.Committed && !this.RolledBack)
			{
				// Backup the temp database
				string backupName = String.Format(CultureInfo.InvariantCulture, "{0}_ReadyForRestore", this.TempDatabaseName);
				string backupFile = Path.Combine(this.Server.DetermineDefaultBackupFileLocation(), (backupName).FileSystemClean() + ".bak");
				// Backup may return a different path from the one requested, so that returned path
				// is the one restored and deleted.
				backupFile = this.Server.GetDatabase(this.TempDatabaseName).Backup(backupFile, backupName);

				// Restore the temp database to the actual name
				string dataFilepath = this.Server.DetermineDefaultDataFileLocation();
				string logFilepath = this.Server.DetermineDefaultLogFileLocation();
				// The original is overwritten by the temp copy; if this fails, Committed stays
				// false and Dispose rolls back.
				this.Server.RestoreDatabase(backupFile, this.Name, dataFilepath, logFilepath, true, true, true);
				this.Committed = true;

				// Delete the TempDatabase
				this.Server.DropDatabase(this.TempDatabaseName, true, true, false);

				// Delete the backup file
				this.DeleteBackupFiles(backupFile);
			}
		}

		/// <summary>
		/// Rollback the database to what it was when the transaction was created.
		/// </summary>
		public void Rollback()
		{
			if (!this.Committed && !this.RolledBack)
			{
				// Rollback only drops databases; it never restores the original from the backup
				// taken at construction.
				if (this.Server.DoesDatabaseExist(this.TempDatabaseName))
				{
					this.Server.DropDatabase(this.TempDatabaseName, true, true, false);
				}

				// The original is dropped only if this transaction created it.
				if (this.CreateOriginal && this.Server.DoesDatabaseExist(this.Name))
				{
					this.Server.DropDatabase(this.Name, true, true, false);
				}

				this.DeleteBackupFiles(null);

				this.RolledBack = true;
			}
		}

		/// <summary>
		/// Disposal causes rollback unless Commit has already been called successfully.
		/// </summary>
		public void Dispose()
		{
			// After a successful Commit, this call does nothing.
			this.Rollback();
		}

		#region IServer Members

		/// <summary>
		/// The Sage.PersistentStorage.Interfaces.IServer object this belongs to.
		/// </summary>
		private IServer IServer
		{
			get { return this.Server; }
		}

		#endregion IServer Members

		/// <summary>
		/// The Server object this belongs to.
		/// </summary>
		private Server Server { get; set; }

		/// <summary>
		/// The original database name.
		/// </summary>
		private string Name { get; set; }

		/// <summary>
		/// The backup name used to backup/restore the database.
		/// </summary>
		private string BackupName { get; set; }

		/// <summary>
		/// The original database backup file name used to restore the database.
		/// </summary>
		private string BackupFile { get; set; }

		/// <summary>
		/// True if committed and the database has been restored, otherwise false.
		/// </summary>
		private bool Committed { get; set; }

		/// <summary>
		/// True if rolled back and the database has been restored, otherwise false.
		/// </summary>
		private bool RolledBack { get; set; }

		/// <summary>
		/// TruE if the original database had to be created when the transaction object was created.
		/// </summary>
		private bool CreateOriginal { get; set; }

		/// <summary>
		/// The temporary database used to isolate the original database from data manipulation unless committed.
		/// </summary>
		private string TempDatabaseName { get; set; }

		/// <summary>
		/// Deletes the created backup and restore files (temp backup, temp MDF, and temp LDF) if running on the local database.
		/// </summary>
		/// <param name="backupFileName">The temp restore database file name.</param>
		private void DeleteBackupFiles(string backupFileName)
		{
			// Backup files are removed only when the server is local, because a remote server's
			// paths are not reachable through File.
			if (this.Server.IsServerLocal())
			{
				if (!String.IsNullOrEmpty(backupFileName) && File.Exists(backupFileName))
				{
					try
					{
						File.Delete(backupFileName);
					}
					catch (Exception e)
					{
						// Failures to delete are logged and do not stop the commit or rollback.
						Log.Exception(e);
					}
				}

				if (!String.IsNullOrEmpty(this.BackupFile) && File.Exists(this.BackupFile))
				{
					try
					{
						File.Delete(this.BackupFile);
					}
					catch (Exception e)
					{
						Log.Exception(e);
					}
				}
			}
		}

		/// <summary>
		/// Creates a WholeDatabaseTransaction object.
		/// </summary>
		/// <param name="server">The Database.Server this transaction is based upon.</param>
		/// <param name="name">The database name to guard.</param>
		/// <param name="tempDatabaseName">The temporary database name to create for this transaction.</param>
		/// <param name="copyOriginalDatabase">If the temp database should be a copy of the original database, or just an empty database.</param>
		internal WholeDatabaseTransaction(Server server, string name, string tempDatabaseName, bool copyOriginalDatabase)
		{
			this.Committed = false;
			this.Server = server;
			this.Name = name;
			this.TempDatabaseName = tempDatabaseName;

			// A missing original is created empty so that it can be backed up, and is then dropped
			// on rollback.
			if (!this.Server.DoesDatabaseExist(this.Name))
			{
				this.Server.CreateDatabase(this.Name);
				this.CreateOriginal = true;
			}

			this.BackupName = String.Format(CultureInfo.InvariantCulture, "{0}_LastKnownGoodState", this.Name);
			this.BackupFile = Path.Combine(this.Server.DetermineDefaultBackupFileLocation(), (this.BackupName).FileSystemClean() + ".bak");
			// The original is backed up before the temp database is replaced, so the temp copy
			// reflects the state at construction.
			this.BackupFile = this.Server.GetDatabase(this.Name).Backup(this.BackupFile, this.BackupName);

			if (this.Server.DoesDatabaseExist(this.TempDatabaseName))
			{
				// Any leftover temp database from an earlier run is dropped first so that the
				// restore or create below does not collide.
				this.Server.DropDatabase(this.TempDatabaseName, true);
			}

			// NOTE: This isn't using the IsServerLocal flag since it applies when this is being called as much as whether you can work from there.
			if (copyOriginalDatabase)
			{
				string dataFilepath = this.Server.DetermineDefaultDataFileLocation();
				string logFilepath = this.Server.DetermineDefaultLogFileLocation();

				this.Server.RestoreDatabase(this.BackupFile, this.TempDatabaseName, dataFilepath, logFilepath, true, true, true);
			}
			else
			{
				this.Server.CreateDatabase(this.TempDatabaseName);
			}
		}
	}
}
