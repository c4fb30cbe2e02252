/*
 * Streams rows from a data reader into a SQL Server table through a SqlBulkCopy that this class
 * owns for its lifetime. The constructor opens the copier on its own connection string, taken from
 * the Connection's database, and sets defaults. Timeout, BatchSize and DestinationTable pass
 * straight through to the copier. DestinationTable must be set before either Copy overload runs,
 * since SqlBulkCopy refuses to write without a destination.
 */
using System;
using System.Data.SqlClient;
using System.Data;

namespace Sage.SQL
{
	public sealed class BulkCopier : IDisposable
	{
		public int Timeout
		{
			get
			{
				return this.SqlBulkCopier.BulkCopyTimeout;
			}
			set
			{
				this.SqlBulkCopier.BulkCopyTimeout = value;
			}
		}

		public int BatchSize
		{
			get
			{
				return this.SqlBulkCopier.BatchSize;
			}
			set
			{
				this.SqlBulkCopier.BatchSize = value;
			}
		}

		public string DestinationTable
		{
			get
			{
				return this.SqlBulkCopier.DestinationTableName;
			}
			set
			{
				this.SqlBulkCopier.DestinationTableName = value;
			}
		}

		/// <summary>
		/// A SqlException from the server is rethrown as the library's own exception, built by
		/// SQLExceptionFactory with this copier's Connection as context.
		/// </summary>
		public void Copy(IDataReader reader)
		{
			try
			{
				this.SqlBulkCopier.WriteToServer(reader);
			}
			catch (SqlException e)
			{
				throw Exceptions.SQLExceptionFactory.CreateException(e, null, this.Connection, null);
			}
		}

		/// <summary>
		/// Hands the wrapped SqlDataReader to SqlBulkCopy directly. Unlike the IDataReader
		/// overload, a SqlException leaves here untranslated.
		/// </summary>
		public void Copy(Reader reader)
		{
			this.SqlBulkCopier.WriteToServer(reader.SqlDataReader);
		}

		public void Dispose()
		{
			if (this.SqlBulkCopier != null)
			{
				((IDisposable)this.SqlBulkCopier).Dispose();
				// Nulling the copier makes a second Dispose a no-op.
				this.SqlBulkCopier = null;
			}
		}

		public SqlBulkCopy SqlBulkCopier { get; set; }

		public Connection Connection { get; set; }

		internal BulkCopier(Connection connection, SqlBulkCopyOptions bulkCopyOptions)
		{
			this.Connection = connection;
			SqlConnectionStringBuilder constructorBuilder = this.Connection.Database.ConnectionStringBuilder.Clone();
			// Built from a connection string, SqlBulkCopy opens and closes its own connection,
			// apart from the Connection's open one and any transaction on it.
			this.SqlBulkCopier = new SqlBulkCopy(constructorBuilder.ConnectionString, bulkCopyOptions);

			// Rows go to the server in batches of 10000 and progress notifications fire every 1000
			// rows. A timeout of zero lets SqlBulkCopy wait without limit.
			this.SqlBulkCopier.NotifyAfter = 1000;
			this.SqlBulkCopier.BulkCopyTimeout = 0;
			this.SqlBulkCopier.BatchSize = 10000;
		}
	}
}
