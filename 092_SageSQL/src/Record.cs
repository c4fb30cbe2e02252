using System;
using Newtonsoft.Json;
using Sage.PersistentStorage.Interfaces;

namespace Sage.SQL
{
	/// <summary>
	/// Base class for persisted records
	/// </summary>
	public class Record
		: IRecord
	{
		#region Dirty Object Tracking (+RecordCacheInfo)...

		/// <summary>
		/// Starts as an 8-byte zero array, the same size as a SQL Server rowversion, so a new
		/// record has a value before its first load.
		/// </summary>
		private byte[] rowVersion = new byte[8];

		public byte[] _RowVersion
		{
			get { return this.rowVersion; }
			set
			{
				this.rowVersion = value;
				// Setting the row version counts as a change, so the record reads as dirty until
				// the next commit.
				this._Modified = DateTime.UtcNow;
			}
		}

		/// <summary>
		/// A property that accesses the modified field to notify if a record has been modified or not.
		/// </summary>
		/// <value>A System.DateTime object object if modified at least once, otherwise null.</value>
		public DateTime? _Modified
		{
			get
			{
				return this.modified;
			}
			protected set
			{
				this.modified = value;

				// HACK: This fixes a potential issue after storing then deleting a record, where the values at the DateTime.Ticks level causes issues with the persisted record test.
				if (this.persisted.HasValue && this.modified.HasValue && this.modified.Value == this.persisted.Value)
				{
					// Make the modified value newer than the persisted value.
					this.modified = this.modified.Value.AddMilliseconds(1);
				}
			}
		}
		private DateTime? modified;

		public void _Touch()
		{
			// Marks the record as changed without altering any field.
			this._Modified = DateTime.UtcNow;
		}

		/// <summary>
		/// A property that stores whether the record has been successfully persisted to permanent storage, even if there are attempted/failed subsequent changes..
		/// </summary>
		/// <value>A System.DateTime object if persisted at least once, otherwise null.</value>
		public DateTime? _Persisted
		{
			get
			{
				return this.persisted;
			}

			internal set
			{
				this.persisted = value;
			}
		}
		private DateTime? persisted;

		/// <summary>
		/// Property that returns whether the record has been modified since it was last Persisted or Committed.
		/// </summary>
		[JsonIgnore()]
		public bool _Dirty
		{
			get
			{
				// A record that has never been persisted always counts as dirty.
				if (!this._Persisted.HasValue)
					return true;

				// Dirty only when modified is strictly later than persisted; a change stamped at
				// the same instant as the commit would read as clean.
				if (this._Modified.HasValue && this._Modified > this._Persisted)
				{
					return true;
				}

				return false;
			}
		}

		#endregion Dirty Object Tracking...

		#region IRecord Members

		/// <summary>
		/// The current/last Database this record has been processed by.
		/// </summary>
		[JsonIgnore()]
		public IDatabase IDatabase
		{
			get { return this.Database; }
		}

		/// <summary>
		/// The current/last Database this record has been processed by.
		/// </summary>
		[JsonIgnore()]
		public Database Database { get; set; }

		/// <summary>
		/// Called when a transaction rolled back; does nothing by default.
		/// </summary>
		/// <remarks>
		/// This is called from the transaction object for each registered member in reverse order.
		/// </remarks>
		/// <param name="transaction">The Sage.SQL.Transaction object to Rollback</param>
		public virtual void Rollback(Transaction transaction)
		{
		}

		/// <summary>
		/// A transaction was commited, copy over the commit time so that Dirty() returns the right value.
		/// </summary>
		/// <remarks>
		/// This is called from the transaction object for each registered member in the order registered.
		/// </remarks>
		/// <param name="transaction">The Sage.SQL.Transaction object committed</param>
		public virtual void Commit(Transaction transaction)
		{
			// A null transaction leaves the persisted time unchanged.
			if (transaction != null)
			{
				// Writes the field directly, so the internal setter is bypassed and no adjustment
				// to modified takes place.
				this.persisted = transaction.CommitTime;
			}
		}

		#endregion IRecord Members
	}
}
