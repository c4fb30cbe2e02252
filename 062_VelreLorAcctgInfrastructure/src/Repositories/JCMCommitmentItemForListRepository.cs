/*
 * Reads and writes commitment list items, stored as record type 13 in the MASTER.JCM file, through
 * GenericRecord, with the data mapper converting between records and entities. OpenSession or the
 * connection constructor sets the data folder and file number that every other method uses. While
 * the file number is 0, Get returns null, the writes do nothing and the list query throws. Update
 * uses the entity's DateTimeStamp as an optimistic concurrency check, and the list query walks key
 * 0 forward from the first matching commitment.
 */
using System;
using System.Collections.Generic;
using System.Data;

using VelreLor.AcctgInfrastructure.DataMappers;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
	public class JCMCommitmentItemForListRepository : RepositoryBase<JCMCommitmentItemForList, JCMCommitmentItemForListKey>, IJCMCommitmentItemForListRepository
	{
		private const string QName = "VelreLor.AcctgInfrastructure.Repositories.JCMCommitmentItemForListRepository";

		private const int RecordNum = 13;

		private JCMCommitmentItemForListDataMapper _dataMapper;

		public override void OpenSession(string dataFolder, int fileNum)
		{
			_dataFolder = new DataFolder(dataFolder);
			_fileNum = fileNum;
		}

		public override JCMCommitmentItemForList Get(JCMCommitmentItemForListKey key)
		{
			if (_fileNum != 0)
			{
				GenericRecord<JCMCommitmentItemForList> genericRecord = new GenericRecord<JCMCommitmentItemForList>(_fileNum, _dataFolder, 13, DataMapper)
				{
					Data = new JCMCommitmentItemForList
					{
						PrimaryKey = key
					}
				};
				// FetchEQ on key 0 loads the record whose key equals PrimaryKey into Data; a miss
				// returns null.
				if (genericRecord.FetchEQ(0))
				{
					genericRecord.Data.RepositoryQualifiedName = "VelreLor.AcctgInfrastructure.Repositories.JCMCommitmentItemForListRepository";
					return genericRecord.Data;
				}
			}
			return null;
		}

		public override void Add(JCMCommitmentItemForList entity)
		{
			if (_fileNum != 0)
			{
				GenericRecord<JCMCommitmentItemForList> genericRecord = new GenericRecord<JCMCommitmentItemForList>(_fileNum, _dataFolder, 13, DataMapper)
				{
					Data = entity
				};
				genericRecord.Insert();
				// Reading the record back by key after Insert confirms that it was stored; a
				// failed read is raised as a DataException instead of passing silently.
				if (!genericRecord.FetchEQ(0))
				{
					throw new DataException(string.Format("Data Conflict: {0} could not be added.", "JCMCommitmentItemForList"));
				}
			}
		}

		public override void Remove(JCMCommitmentItemForListKey key)
		{
			if (_fileNum != 0)
			{
				GenericRecord<JCMCommitmentItemForList> genericRecord = new GenericRecord<JCMCommitmentItemForList>(_fileNum, _dataFolder, 13, DataMapper)
				{
					Data = new JCMCommitmentItemForList
					{
						PrimaryKey = key
					}
				};
				// The record is locked when fetched so it can be deleted; a key with no record is
				// ignored without error.
				if (genericRecord.FetchEQ(0, doLock: true))
				{
					genericRecord.Delete();
				}
			}
		}

		public override void Update(JCMCommitmentItemForList entity)
		{
			if (_fileNum == 0)
			{
				return;
			}
			GenericRecord<JCMCommitmentItemForList> genericRecord = new GenericRecord<JCMCommitmentItemForList>(_fileNum, _dataFolder, 13, DataMapper)
			{
				Data = new JCMCommitmentItemForList
				{
					PrimaryKey = entity.PrimaryKey
				}
			};
			if (genericRecord.FetchEQ(0, doLock: true))
			{
				// The write goes ahead only if the stored DateTimeStamp still equals the one the
				// caller read, so a change made by someone else in between is detected instead of
				// overwritten.
				if (genericRecord.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
				{
					genericRecord.Data = entity;
					genericRecord.Update();
					genericRecord.FetchEQ(0);
					return;
				}
				// The lock taken by the fetch is released before throwing, and the exception
				// carries the stored version.
				genericRecord.UnlockAllRecords();
				throw new DataConflictWithObjectException(string.Format("Data Conflict:  {0} has changed.", "JCMCommitmentItemForList"), genericRecord.Data);
			}
			// No record with this key exists, so this is reported as a conflict with no stored
			// object.
			throw new DataConflictWithObjectException(string.Format("Data Conflict:  {0} has changed.", "JCMCommitmentItemForList"), null);
		}

		public ushort GetFieldLength<JCMCommitmentItemForList>(string propertyName)
		{
			ushort result = 0;
			if (_fileNum != 0)
			{
				try
				{
					GenericRecord<JCMCommitmentItemForList> genericRecord = new GenericRecord<JCMCommitmentItemForList>(_fileNum, _dataFolder, 13, DataMapper);
					// The property name is mapped to the record's field name, whose number and
					// definition come from the file dictionary; any failure along the way yields
					// 0.
					string fieldMapping = DataMapper.GetFieldMapping(propertyName);
					int fieldNum = genericRecord.Dictionary.GetFieldNum(fieldMapping);
					return (ushort)genericRecord.Dictionary.GetFieldDef(fieldNum).FieldLength;
				}
				catch (Exception)
				{
				}
			}
			return result;
		}

		public override void Initialize(JCMCommitmentItemForList entity)
		{
			entity.RepositoryQualifiedName = QualifiedName;
			entity.EditedState = EditedState.User;
		}

		public override string QualifiedName
		{
			get
			{
				return "VelreLor.AcctgInfrastructure.Repositories.JCMCommitmentItemForListRepository";
			}
		}

		private JCMCommitmentItemForListDataMapper DataMapper => _dataMapper ?? (_dataMapper = new JCMCommitmentItemForListDataMapper());

		public JCMCommitmentItemForListRepository()
		{
		}

		public JCMCommitmentItemForListRepository(IPervasiveConnect connection)
		{
			OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.JCM"));
		}

		public IEnumerable<JCMCommitmentItemForList> GetListByCommitment(string commitment)
		{
			return GetListByCommitment(commitment, null);
		}

		private IEnumerable<JCMCommitmentItemForList> GetListByCommitment(string commitment, int? take)
		{
			if (_fileNum == 0)
			{
				throw new NotImplementedException();
			}
			List<JCMCommitmentItemForList> list = new List<JCMCommitmentItemForList>();
			GenericRecord<JCMCommitmentItemForList> genericRecord = new GenericRecord<JCMCommitmentItemForList>(_fileNum, _dataFolder, 13, DataMapper)
			{
				Data = new JCMCommitmentItemForList
				{
					Commitment = commitment
				}
			};
			bool found = genericRecord.FetchGE(0);
			while (found)
			{
				// take counts down once per record read: with take = 2 the check sees 2 and then 1
				// and passes, then sees 0 and stops, so at most two items are returned; null means
				// no limit.
				if (take.HasValue && !(take-- > 0))
				{
					break;
				}
				// The scan relies on key 0 keeping each commitment's records together, so the
				// first different commitment ends it.
				if (!genericRecord.Data.Commitment.Equals(commitment))
				{
					break;
				}
				list.Add(genericRecord.Data);
				// A fresh object keeps the next fetch from filling the item already in the list.
				genericRecord.Data = new JCMCommitmentItemForList();
				found = genericRecord.FetchNext(0);
			}
			return list;
		}
	}
}
