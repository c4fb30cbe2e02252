using VelreLor.AcctgInfrastructure.DataMappers;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using System;
using System.Collections.Generic;
using System.Data;

namespace VelreLor.AcctgInfrastructure.Repositories
{
	/// <summary>
	/// Implements a <see cref="IRepository{TEntity,TKey}" /> for <see cref="PJJobContactList" /> entities using a Pervasive.SQL record manager.
	/// </summary>
	public class PJJobContactListRepository : RepositoryBase<PJJobContactList, PJJobContactListKey>, IPJJobContactListRepository
	{
		/// <summary>
		/// Repository for job contact records kept in master.PJM.
		/// </summary>
		private const string QName = "VelreLor.AcctgInfrastructure.Repositories.PJJobContactListRepository";
		/// <summary>
		/// Record type within master.PJM for job contact list rows.
		/// </summary>
		private const int RecordNum = 2;
		private PJJobContactListDataMapper _dataMapper;

		/// <summary>
		/// Represents a property description mapping.
		/// </summary>
		public readonly Dictionary<string, string> PropertyDescriptionMappingDictionary =
			new Dictionary<string, string>
			{
				{ "Job_Index", "Job Index" },
				{ "Contact_Sequence", "Contact Sequence" },
				{ "Contact_ID", "Contact ID" },
				{ "Title", "Title" },
				{ "Role", "Role" },
				{ "Phone", "Phone" },
				{ "Mobile_Phone", "Mobile Phone" },
				{ "Fax", "Fax" },
				{ "Spec_Section", "Spec. Section" },
				{ "Job_Number", "Job Number" },
				{ "Operator_Stamp", "Operator Stamp" },
				{ "Row_ID", "Row ID" },
				{ "Row_Version", "Row Version" },
			};

		/// <summary>
		/// Constructor.
		/// </summary>
		public PJJobContactListRepository()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PJJobContactListRepository" /> class with Pervasive.SQL connection information.
		/// </summary>
		public PJJobContactListRepository(IPervasiveConnect connection)
		{
			OpenSession(connection.dataFolder, connection.GetFileNum("master.PJM"));
		}

		/// <summary>
		/// Lets the caller supply the data folder directly instead of building one from a path.
		/// Both arguments are required.
		/// </summary>
		public PJJobContactListRepository(IPervasiveConnect connect, IVirtualDataFolder dataFolder)
		{
			if (connect == null)
				throw new ArgumentNullException(nameof(connect));
			_fileNum = connect.GetFileNum("master.PJM");
			_dataFolder = dataFolder ?? throw new ArgumentNullException(nameof(dataFolder));
		}

		/// <summary>
		/// Opens a session to the specified data folder and Pervasive.SQL file.
		/// </summary>
		/// <param name="dataFolder"></param>
		/// <param name="fileNum"></param>
		public override void OpenSession(string dataFolder, int fileNum)
		{
			_dataFolder = new DataFolder(dataFolder);
			_fileNum = fileNum;
		}

		public override PJJobContactList Get(PJJobContactListKey key)
		{
			if (0 != _fileNum)
			{
				var rec =
					new GenericRecord<PJJobContactList>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PJJobContactList { PrimaryKey = key } };

				// NOTE!! The occurrence of the index (first arg) must match the index (zero-based) in the CreateDataModel method
				var docFound = rec.FetchEQ(0 /* Key1 */);
				if (docFound)
				{
					rec.Data.RepositoryQualifiedName = QName;
					return rec.Data;
				}
			}
			return null;
		}

		/// <summary>
		/// Unlike the submittal repository, Row_ID is not cleared here, so whatever the entity
		/// carries is inserted.
		/// </summary>
		public override void Add(PJJobContactList entity)
		{
			if (0 != _fileNum)
			{
				var newRecord = new GenericRecord<PJJobContactList>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = entity };
				newRecord.Insert();

				// Reading the record back by key confirms that the insert stored it.
				if (!newRecord.FetchEQ(0)) throw new DataException($"Data Conflict: PJJobContactList could not be added.");
			}
		}

		public override void Remove(PJJobContactListKey key)
		{
			if (0 != _fileNum)
			{
				var rec =
					new GenericRecord<PJJobContactList>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PJJobContactList { PrimaryKey = key } };

				// NOTE!! The occurrence of the index (first arg) must match the index (zero-based) in the CreateDataModel method
				if (rec.FetchEQ(0 /* Key1 */, true))
				{
					rec.Delete();
				}
			}
		}

		/// <summary>
		/// Optimistic concurrency: the update proceeds only when the stored DateTimeStamp equals
		/// the caller's copy. Otherwise the lock is released and the current record is returned in
		/// the exception.
		/// </summary>
		public override void Update(PJJobContactList entity)
		{
			if (0 != _fileNum)
			{
				var rec = new GenericRecord<PJJobContactList>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PJJobContactList { PrimaryKey = entity.PrimaryKey } };

				// NOTE!! The occurrence of the index (first arg) must match the index (zero-based) in the CreateDataModel method
				var docFound = rec.FetchEQ(0 /* Key1 */, true);
				if (docFound)
				{
					if (rec.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
					{
						rec.Data = entity;

						rec.Update();
						// The re-read refreshes the data after the update, including the new
						// DateTimeStamp.
						rec.FetchEQ(0 /* Key1 */);
					}
					else
					{
						// Releases the lock taken by FetchEQ(0, true) before throwing.
						rec.UnlockAllRecords();
						throw new DataConflictWithObjectException($"Data Conflict:  PJJobContactList has changed.", rec.Data);
					}
				}
				else
				{
					// A missing record is reported with the same message as a stamp mismatch, with
					// no current object attached.
					throw new DataConflictWithObjectException($"Data Conflict:  PJJobContactList has changed.", null);
				}
			}
		}

		/// <summary>
		/// Returns 0 when no session is open or the field cannot be resolved. Results are not
		/// cached, so each call reads the dictionary again.
		/// </summary>
		public ushort GetFieldLength<PJJobContactList>(string propertyName)
		{
			ushort length = 0;
			if (0 != _fileNum)
			{
				try
				{
					var rec = new GenericRecord<PJJobContactList>(_fileNum, _dataFolder, RecordNum, DataMapper);
					var fieldName = DataMapper.GetFieldMapping(propertyName);
					var fieldNum = rec.Dictionary.GetFieldNum(fieldName);
					length = (ushort)rec.Dictionary.GetFieldDef(fieldNum).FieldLength;
				}
				catch (Exception)
				{ }
			}
			return length;
		}

		public string GetHumanReadableDescription(string propertyName)
		{
			if (propertyName == null)
				throw new ArgumentNullException(nameof(propertyName));

			PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out var description);
			return description;
		}

		public override void Initialize(PJJobContactList entity)
		{
			entity.RepositoryQualifiedName = QualifiedName;
			entity.EditedState = EditedState.New;
		}

		public override string QualifiedName => QName;

		private PJJobContactListDataMapper DataMapper => _dataMapper ?? (_dataMapper = new PJJobContactListDataMapper());

		/// <summary>
		/// Gets the first contact for the specified job index and contact ID.
		/// </summary>
		/// <param name="jobIndex"></param>
		/// <param name="abContactID"></param>
		/// <returns></returns>
		public PJJobContactList GetByJobAndContact(double jobIndex, string abContactID)
		{
			// Index values of zero or below are rejected, even though the exception type thrown
			// names a null argument.
			if (jobIndex <= 0)
				throw new ArgumentNullException(nameof(jobIndex));
			if (abContactID == null)
				throw new ArgumentNullException(nameof(abContactID));

			if (0 != _fileNum)
			{
				var rec = new GenericRecord<PJJobContactList>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PJJobContactList { Job_Index = jobIndex, Contact_ID = abContactID } };
				// NOTE!! The occurrence of the index (first arg) must match the index (zero-based) in the CreateDataModel method
				var docFound = rec.FetchEQ(3, false);
				if (docFound)
				{
					rec.Data.RepositoryQualifiedName = QName;
					return rec.Data;
				}
			}
			return null;
		}
	}
}
