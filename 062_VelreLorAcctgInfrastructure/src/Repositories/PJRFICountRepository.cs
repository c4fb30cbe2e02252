/*
 * Reads and writes PJRFICount records in a data file through a GenericRecord cursor that each call
 * builds fresh, sharing one lazily created data mapper. OpenSession must run first to set the
 * folder and file number. While the file number is 0, writes do nothing and reads return null.
 * Records read by key or in full are tagged with QName. Update uses the stored DateTimeStamp as an
 * optimistic concurrency check.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using System.Collections.Generic;
using System.Data;


namespace VelreLor.AcctgInfrastructure.Repositories
{
	public class PJRFICountRepository : RepositoryBase<PJRFICount, double>, IPJRFICountRepository
	{
		private const string QName = "VelreLor.AcctgInfrastructure.Repositories.PJRFICountRepository";
		private const int RecordNum = 4;

		private PJRFICountDataMapper _dataMapper;

		public override void OpenSession(string dataFolder, int fileNum)
		{
			_dataFolder = new DataFolder(dataFolder, CursorMode.Read, "", string.Empty);
			_fileNum = fileNum;
		}

		public override PJRFICount Get(double key)
		{
			if (_fileNum != 0)
			{
				var genericRecord = new GenericRecord<PJRFICount>(_fileNum, _dataFolder, RecordNum, DataMapper, null) { Data = new PJRFICount() { PrimaryKey = key } };

				if (genericRecord.FetchEQ())
				{
					genericRecord.Data.RepositoryQualifiedName = QName;
					return genericRecord.Data;
				}
			}
			return null;
		}

		public override void Add(PJRFICount entity)
		{
			if (_fileNum != 0)
			{
				var genericRecord = new GenericRecord<PJRFICount>(_fileNum, _dataFolder, RecordNum, DataMapper, null) { Data = entity };

				genericRecord.Insert();

				// Re-reads the record by its key after Insert. If it cannot be found, a
				// DataException is raised.
				if (!genericRecord.FetchEQ())
				{
					throw new DataException($"Data Conflict: PJRFICount could not be added.");
				}
			}
		}
		/// <summary>
		/// Walks the whole file from FetchFirst through FetchNext. Returns null, not an empty list,
		/// when no file is set.
		/// </summary>
		public IEnumerable<PJRFICount> Get()
		{
			if (_fileNum == 0)
			{
				return null;
			}
			var entities = new List<PJRFICount>();

			var genericRecord = new GenericRecord<PJRFICount>(_fileNum, _dataFolder, RecordNum, DataMapper, null) { Data = new PJRFICount() };
			var found = genericRecord.FetchFirst();

			while (found)
			{
				genericRecord.Data.RepositoryQualifiedName = QName;
				entities.Add(genericRecord.Data);
				// A new PJRFICount must be assigned before each FetchNext, or the next fetch would
				// overwrite entities already added to the list.
				genericRecord.Data = new PJRFICount();
				found = genericRecord.FetchNext();
			}
			return entities;
		}

		/// <summary>
		/// Starts at the first key greater than or equal to key and returns at most take records
		/// whose key equals key. For example, with take 2 and three matching records, two are
		/// returned. The scan stops at the first record with a different key.
		/// </summary>
		public IEnumerable<PJRFICount> Get(double key, int take)
		{
			if (_fileNum == 0 || take <= 0) { return null; }

			var entities = new List<PJRFICount>();
			var genericRecord = new GenericRecord<PJRFICount>(_fileNum, _dataFolder, RecordNum, DataMapper, null) { Data = new PJRFICount { PrimaryKey = key } };
			var fetchGE = genericRecord.FetchGE();

			while (fetchGE && take-- > 0 && genericRecord.Data.PrimaryKey.Equals(key))
			{
				entities.Add(genericRecord.Data);
				genericRecord.Data = new PJRFICount();
				fetchGE = genericRecord.FetchNext();

			}
			return entities;
		}
		public override void Remove(double key)
		{
			if (_fileNum != 0)
			{
				var genericRecord = new GenericRecord<PJRFICount>(_fileNum, _dataFolder, RecordNum, DataMapper, null) { Data = new PJRFICount() { PrimaryKey = key } };

				// If no record has this key, Remove does nothing.
				if (genericRecord.FetchEQ(0, true))
				{
					genericRecord.Delete();
				}
			}
		}

		public override void Update(PJRFICount entity)
		{
			if (_fileNum != 0)
			{
				var genericRecord = new GenericRecord<PJRFICount>(_fileNum, _dataFolder, RecordNum, DataMapper, null) { Data = new PJRFICount { PrimaryKey = entity.PrimaryKey } };

				if (genericRecord.FetchEQ(0, true))
				{
					// The write goes through only if the stored timestamp matches the caller's
					// copy. Otherwise the stored record is attached to the exception. A missing
					// record throws with null.
					if (genericRecord.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
					{
						genericRecord.Data = entity;
						genericRecord.Update();
						genericRecord.FetchEQ();
					}
					else
					{
						genericRecord.UnlockAllRecords();
						throw new DataConflictWithObjectException($"Data Conflict:  PJRFICount has changed.", genericRecord.Data);
					}
				}
				else
				{
					throw new DataConflictWithObjectException($"Data Conflict:  PJRFICount has changed.", null);
				}
			}
		}

		public override void Initialize(PJRFICount entity)
		{
			// Marks an entity as newly added before it is saved.
			entity.RepositoryQualifiedName = QualifiedName;
			entity.EditedState = EditedState.cuAdded;
		}

		public override string QualifiedName { get { return (QName); } }

		/// <summary>
		/// The mapper is created on first use and reused afterwards.
		/// </summary>
		private PJRFICountDataMapper DataMapper { get { return _dataMapper ?? (_dataMapper = new PJRFICountDataMapper()); } }
	}
}
