using System;
using System.Data;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
	/// <summary>
	/// Repository for each job's latest minutes number, stored as record 16. Operations do nothing
	/// until OpenSession sets a nonzero file number.
	/// </summary>
	public class PJDMostRecentMeetingMinutesRepository : RepositoryBase<PJDMostRecentMeetingMinutes, PJDMostRecentMeetingMinutesKey>, IPJDMostRecentMeetingMinutesRepository
	{
		private const string QName = "VelreLor.AcctgInfrastructure.Repositories.PJDMostRecentMeetingMinutesRepository";
		private const int RecordNum = 16;

		#region Data Mapper Clean Up

		private PJDMostRecentMeetingMinutesDataMapper _dataMapper;

		/// <summary>
		/// Created on first use. Unlike the items mapper, this one takes no field definition
		/// callback.
		/// </summary>
		private PJDMostRecentMeetingMinutesDataMapper DataMapper =>
			_dataMapper ?? (_dataMapper = new PJDMostRecentMeetingMinutesDataMapper());
		
		#endregion

		#region Repository Methods

		/// <summary>
		/// Override the base so we can initialize _fileNum and _dataFolder.
		/// </summary>
		public override void OpenSession(string dataFolder, int fileNum)
		{
			// A forward-only cursor is enough for the keyed fetches on key 0 used here.
			_dataFolder = new DataFolder(dataFolder, CursorMode.ForwardOnly);
			_fileNum = fileNum;
		}

		/// <summary>
		/// Get a PJDMostRecentMeetingMinutes by PJDMostRecentMeetingMinutesKey.
		/// </summary>
		public override PJDMostRecentMeetingMinutes Get(PJDMostRecentMeetingMinutesKey key)
		{
			// Return null if OpenSession was never called.
			if (_fileNum == 0)
			{
				return null;
			}

			var record = new GenericRecord<PJDMostRecentMeetingMinutes>(_fileNum, _dataFolder, RecordNum, DataMapper) {Data = new PJDMostRecentMeetingMinutes { PrimaryKey = key}};

			// Find the PJDMostRecentMeetingMinutes for a PJDMostRecentMeetingMinutesKey and return it.
			if (record.FetchEQ(0))
			{
				record.Data.RepositoryQualifiedName = QName;
				return record.Data;
			}
			
			// PJDMostRecentMeetingMinutes not found.
			return null;
		}

		/// <summary>
		/// Insert a new PJDMostRecentMeetingMinutes.
		/// </summary>
		/// <param name="entity">A PJDMostRecentMeetingMinutes to add to underlying data store.</param>
		public override void Add(PJDMostRecentMeetingMinutes entity)
		{
			// There is no underlying data store, so do nothing.
			if (_fileNum == 0)
			{
				return;
			}

			// Unlike the items repository, Row_ID is not cleared before the insert.
			var record = new GenericRecord<PJDMostRecentMeetingMinutes>(_fileNum, _dataFolder, RecordNum, DataMapper)
			{
				Data = entity
			};

			record.Insert();

			// Confirms the new row can be read back by key. If not, the add is reported as a
			// conflict.
			if (!record.FetchEQ(0))
			{
				throw new DataException($"Data Conflict: PJDMostRecentMeetingMinutes could not be added.");
			}
		}

		/// <summary>
		/// Remove a PJDMostRecentMeetingMinutes from the underlying data store.
		/// </summary>
		/// <param name="key">A PJDMostRecentMeetingMinutesKey associated with the entity to remove from the underlying data store.</param>
		public override void Remove(PJDMostRecentMeetingMinutesKey key)
		{
			// Return if OpenSession was never called.
			if (_fileNum == 0)
			{
				return;
			}

			var record = new GenericRecord<PJDMostRecentMeetingMinutes>(
				_fileNum, _dataFolder, RecordNum, DataMapper){Data = new PJDMostRecentMeetingMinutes { PrimaryKey = key}};

			// Fetches with a lock before deleting. A missing key is ignored without error.
			if (record.FetchEQ(0, true))
			{
				record.Delete();
			}
		}

		/// <summary>
		/// Update the specified PJDMostRecentMeetingMinutes.
		/// </summary>
		/// <param name="entity">A PJDMostRecentMeetingMinutes to update in the underlying data store.</param>
		public override void Update(PJDMostRecentMeetingMinutes entity)
		{
			// Return if OpenSession was never called.
			if (_fileNum == 0)
			{
				return;
			}

			var record = new GenericRecord<PJDMostRecentMeetingMinutes>(
				_fileNum, _dataFolder, RecordNum, DataMapper)
			{ Data = new PJDMostRecentMeetingMinutes { PrimaryKey = entity.PrimaryKey } };

			// Find the PJDMostRecentMeetingMinutes for the PJDMostRecentMeetingMinutesKey, lock, and update it.
			if (record.FetchEQ(0, true))
			{
				// Make sure the DateTimeStamp that's in the database still matches the DateTimeStamp that came in with this data. Detect stale data.
				if(record.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
				{
					record.Data = entity;
					record.Update();
					// Re-reads the record after the update, but the result is not used.
					record.FetchEQ(0);
				}
				else
				{
					record.UnlockAllRecords();
					throw new DataConflictWithObjectException($"Data Conflict:  PJDMostRecentMeetingMinutes has changed.", record.Data);
				}
			}
			else
			{
				// PJDMostRecentMeetingMinutes was not found in underlying data store.
				throw new DataConflictWithObjectException($"Data Conflict:  PJDMostRecentMeetingMinutes has changed.");
			}
		}

		#endregion

		#region Helper Methods

		public override void Initialize(PJDMostRecentMeetingMinutes entity)
		{
			entity.RepositoryQualifiedName = this.QualifiedName;
			entity.EditedState = EditedState.Unedited;
		}

		#endregion

		#region Required Methods

		public override string QualifiedName => QName;

		#endregion
	}
}
