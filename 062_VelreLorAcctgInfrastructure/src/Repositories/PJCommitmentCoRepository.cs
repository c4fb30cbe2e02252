using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using VelreLor.AcctgInfrastructure.DataMappers;

namespace VelreLor.AcctgInfrastructure.Repositories
{
	/// <summary>
	/// Deals with the database operations associated with <see cref="VelreLor.AccountingCore.Entities.PJCommitmentCo"/> Entity
	/// </summary> 
	public class PJCommitmentCoRepository : RepositoryBase<PJCommitmentCo, PJCommitmentCoKey>, IPJCommitmentCoRepository
	{
		/// <summary> 
		/// Qualified name of PJCommitmentCoRepository
		/// </summary>		
		private const string QName = "VelreLor.AcctgInfrastructure.Repositories.PJCommitmentCoRepository";
		/// <summary> 
		/// Record number of DOCUMENT.PJD COMMITMENT.COR record 
		/// </summary>
		private const int RecordNum = 24;
		/// <summary>
		/// Data Mapper
		/// </summary>
		private PJCommitmentCoDataMapper _dataMapper;

		/// <summary>
		/// Gets the Entity based on the given Key
		/// </summary>
		/// <param name="key">Entity index</param>
		/// <returns><see cref="VelreLor.AccountingCore.Entities.PJCommitmentCo"/> Entity if Found , else null</returns>
		public PJCommitmentCo Get(double key)
		{
			// A file number of 0 means no session is open; every operation then returns null,
			// false, an empty value or does nothing, and does not throw.
			if (_fileNum != 0)
			{
				//Open data record
				var newData = new GenericRecord<PJCommitmentCo>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PJCommitmentCo { CommitmentCOIndex = key } };

				//Retrieve data
				if (newData.FetchEQ(doLock: false))
				{
					// Entities that are read are stamped with this repository's name, so that
					// later saves can be routed back here.
					newData.Data.RepositoryQualifiedName = QName;
					return newData.Data;
				}
			}
			return null;
		}

		/// <summary>
		/// Removes (logically deletes) the Entity based on the given Key
		/// </summary>
		/// <param name="key">Entity index</param>
		public void Remove(double key)
		{
			// Unlike the key-based Remove, this overload fetches the record with a lock before
			// deleting it; a missing index is ignored without error.
			if (_fileNum != 0)
			{
				//Open data record
				var entity = new GenericRecord<PJCommitmentCo>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PJCommitmentCo { CommitmentCOIndex = key } };

				//Retrieve data
				if (entity.FetchEQ(doLock: true))
					entity.Delete();
			}
		}

		/// <summary> 
		/// Dictionary of FieldDef
		/// </summary> 
		private readonly Dictionary<string, FieldDef> _fieldDefs = new Dictionary<string, FieldDef>();
		/// <summary>
		/// Dictionary to Map Properties and their descriptions
		/// </summary>
		public readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>
		{
			{"CommitmentCOIndex",  "Commitment CO Index"},
			{"JobIndex",  "Job Index"},
			{"Job",  "Job"},
			{"CommitmentIndex",  "Commitment Index"},
			{"Commitment",  "Commitment"},
			{"Vendor",  "Vendor"},
			{"Description",  "Description"},
			{"Number",  "Number"},
			{"NumberSortKey",  "Number Sort Key"},
			{"Date",  "Date"},
			{"ScheduleImpact",  "Schedule Impact"},
			{"RevisedCompletionDate",  "Revised Completion Date"},
			{"Scope",  "Scope"},
			{"SignedDate",  "Signed Date"},
			{"MiscText", "Misc. Text"},
			{"Status",  "Status"},
			{"ReleasetoAccounting",  "Release to Accounting"},
			{"ReviseCommitment",  "Revise Commitment"},
			{"Total",  "Total"},
			{"RevisedCommitmentDate",  "Revised Commitment Date"},
			{"RevisedCommitmentTime",  "Revised Commitment Time"},
			{"NotIssuedAmount",  "Not Issued Amount"},
			{"PendingAmount",  "Pending Amount"},
			{"ApprovedAmount",  "Approved Amount"},
			{"PrevApprovedStatus",  "Prev. Approved Status"},
			{"ActualStatus",  "Actual Status"},
			{"Row_ID",  "Row ID"},
			{"Row_Version",  "Row Version"},
		};

		/// <summary>
		/// Initializes PJCommitmentCoRepository
		/// </summary>
		public PJCommitmentCoRepository()
		{			
		}

		/// <summary>
		/// Initializer taking an <see cref="IPervasiveConnect"/> parameter
		/// </summary>
		/// <param name="connection"><see cref="IPervasiveConnect"/> implementation that generates a connection to Pervasive</param>
		public PJCommitmentCoRepository(IPervasiveConnect connection)
		{ 
			// This overload assumes a non-null connection, and the data folder path comes from the
			// connection itself.
			OpenSession(connection.dataFolder, connection.GetFileNum("DOCUMENT.PJD", 0));
		}

		/// <summary>
		/// Initializer taking an <see cref="IPervasiveConnect"/> parameter and <see cref="IVirtualDataFolder"/> parameter
		/// </summary>
		/// <param name="connect"><see cref="IPervasiveConnect"/> implementation that generates a connection to Pervasive</param>
		/// <param name="dataFolder"><see cref="IVirtualDataFolder"/> to source data</param>
		public PJCommitmentCoRepository(IPervasiveConnect connect, IVirtualDataFolder dataFolder)
		{
			// Unlike the other constructor, both arguments are checked here and the supplied data
			// folder is used as given.
			if (connect == null)
				throw new ArgumentNullException("connect");
			_fileNum = connect.GetFileNum("DOCUMENT.PJD", 0);
			_dataFolder = dataFolder ?? throw new ArgumentNullException("dataFolder");
		}

		/// <summary>
		/// Opens a session with given dataFolder(_dataFolder) and sets the fileNum(_fileNum)
		/// </summary>
		/// <param name="dataFolder">dataFolder(_dataFolder)</param>
		/// <param name="fileNum">fileNum(_fileNum)</param>
		public override void OpenSession(string dataFolder, int fileNum)
		{
			// Replaces the folder and file number, so every later call works against the new
			// session.
			_dataFolder = new DataFolder(dataFolder);
			_fileNum = fileNum;
		}

		/// <summary>
		/// Checks whether an <see cref="VelreLor.AccountingCore.Entities.PJCommitmentCo"/> record exists with the given <paramref name="key"/>
		/// </summary>
		/// <param name="key"><see cref="VelreLor.AccountingCore.Entities.PJCommitmentCoKey"/> to check if <see cref="VelreLor.AccountingCore.Entities.PJCommitmentCo"/> exists for it</param>
		/// <returns>true if <see cref="VelreLor.AccountingCore.Entities.PJCommitmentCo"/> exists with the given <paramref name="key"/>, else false</returns>
		public bool Exists(PJCommitmentCoKey key)
		{
			// With no open file, the check answers false without touching the data store.
			if (_fileNum == 0) return false;
			var data = new GenericRecord<PJCommitmentCo>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PJCommitmentCo { PrimaryKey = key } };

			return data.Exists(doLock: false);
		}

		/// <summary>
		/// Gets the Entity based on the given Key
		/// </summary>
		/// <param name="key">Entity key</param>
		/// <returns><see cref="VelreLor.AccountingCore.Entities.PJCommitmentCo"/> Entity if Found , else null</returns>
		public override PJCommitmentCo Get(PJCommitmentCoKey key)
		{
			if (_fileNum != 0)
			{
				//Open data record
				var newData = new GenericRecord<PJCommitmentCo>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PJCommitmentCo { PrimaryKey = key } };

				//Retrieve data
				if (newData.FetchEQ(doLock: false))
				{
					newData.Data.RepositoryQualifiedName = QName;                    
                    return newData.Data;
				}
			}
			return null;
		}

		/// <summary>
		/// Adds an <see cref="VelreLor.AccountingCore.Entities.PJCommitmentCo"/> instance to the Database
		/// </summary>
		/// <param name="entity"><see cref="VelreLor.AccountingCore.Entities.PJCommitmentCo"/> to be added</param>
		public override void Add(PJCommitmentCo entity)
		{
			if (_fileNum == 0) return;
			// Row_ID is cleared so that the insert does not carry over a value from a copied
			// entity.
			entity.Row_ID = null;
			var newData = new GenericRecord<PJCommitmentCo>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = entity };
			newData.Insert();
			// The insert is confirmed by reading the record back by key; if the read fails, the
			// add is treated as a conflict.
			if (!newData.FetchEQ(doLock: false))
				throw new DataException(String.Format("Data Conflict: PJCommitmentCo could not be added."));
		}

		/// <summary>
		/// Removes (logically deletes) the Entity based on the given Key
		/// </summary>
		/// <param name="key">Entity key</param>
		public override void Remove(PJCommitmentCoKey key)
		{
			if (_fileNum != 0)
			{
				//Open data record
				var entity = new GenericRecord<PJCommitmentCo>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PJCommitmentCo { PrimaryKey = key } };

				//Retrieve data
				if (entity.Exists(doLock: true))
					entity.Delete();
			}
		}

		/// <summary>
		/// Updates the DOCUMENT.PJD COMMITMENT.COR record represented by the passed in <see cref="VelreLor.AccountingCore.Entities.PJCommitmentCo"/> Entity
		/// </summary>
		/// <param name="entity"><see cref="VelreLor.AccountingCore.Entities.PJCommitmentCo"/> to be updated in the datastore</param>
		public override void Update(PJCommitmentCo entity)
		{
			if (_fileNum == 0) return;
			//Open data record
			var newData = new GenericRecord<PJCommitmentCo>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PJCommitmentCo { PrimaryKey = entity.PrimaryKey } };
			//Retrieve data
			if (newData.FetchEQ(doLock: true))
			{
				// The stamp read under a lock must match the one the caller loaded; a mismatch
				// means someone else saved in between, so the lock is released before throwing and
				// the stored copy is handed back for the caller to compare.
				if (!newData.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
				{
					newData.UnlockAllRecords();
					throw new DataConflictWithObjectException(String.Format("Data Conflict:  DateTimeStamp has changed."), newData.Data);
				}
				// Row_ID belongs to the stored record and is not taken from the caller; an entity
				// carrying another Row_ID is refused rather than written over the record fetched
				// by its key.
				if (!newData.Data.Row_ID.Equals(entity.Row_ID))
				{
					newData.UnlockAllRecords();
					throw new DataConflictWithObjectException(String.Format("Data Conflict:  Row_ID cannot be changed."), newData.Data);
				}
				// The caller's entity replaces the fetched copy only after both checks pass, so a
				// rejected update never writes.
				newData.Data = entity;
				newData.Update();
				// A re-read after the write refreshes the entity held by the record object; its
				// result is not checked.
				newData.FetchEQ(doLock: false);
			}
			else
			{
				// A missing record is reported as a conflict with no stored copy, since it was
				// most likely removed after the caller read it.
				throw new DataConflictWithObjectException(String.Format("Data Conflict:  PJCommitmentCo does not exist."), null);
			}
		}

		/// <summary>
		/// Gets the length of the field mapped to the property <param name="propertyName"></param>
		/// </summary>
		/// <param name="propertyName">Name of the property</param>
		/// <returns>Length of the field</returns> 
		public ushort GetFieldLength(string propertyName)
		{
			// A failed lookup returns a default FieldDef, so this gives that FieldDef's length
			// instead of throwing.
			return (ushort)GetFieldDef(propertyName).FieldLength;
		}

		/// <summary>
		/// Returns the field definition for the property <paramref name="propertyName"/> of the same file defined for the repository
		/// </summary>
		/// <param name="propertyName">Name of the property</param>
		/// <returns><see cref="Sage.Data.CRE.Transactional.FieldDef"/> for the property <paramref name="propertyName"/> </returns>
		public FieldDef GetFieldDef(string propertyName)
		{
			// Field definitions are cached per property name for the life of the repository, so
			// the dictionary is read only once for each property.
			if (_fieldDefs.ContainsKey(propertyName))
				return _fieldDefs[propertyName];

			var fieldDef = new FieldDef();
			if (_fileNum != 0)
			{
				// Any failure, such as an unmapped property or an unknown field, ends up returning
				// an empty FieldDef that is not cached, so the lookup runs again on the next call.
				try
				{
					//Open data record
					var data = new GenericRecord<PJCommitmentCo>(_fileNum, _dataFolder, RecordNum, DataMapper);
					//Get field name from data mapper
					string fieldName = DataMapper.GetFieldMapping(propertyName);
					//Get field number
					int fieldNum = data.Dictionary.GetFieldNum(fieldName);
					//Get Field definition
					fieldDef = data.Dictionary.GetFieldDef(fieldNum);
					//Add to dictionary
					_fieldDefs.Add(propertyName, fieldDef);
				}
				catch (Exception)
				{ }
			}
			return fieldDef;
		}

		/// <summary>   
		/// Getting a specific item from a combo-box
		/// </summary>
		/// <param name="propertyName">Property name </param>
		/// <param name="itemNumber">The item number to retrieve</param>
		/// <returns>A <see cref="Sage.Data.CRE.Transactional.ItemAlpha"/> object</returns>
		public ItemAlpha GetItemAlpha(string propertyName, int itemNumber)
		{
			var combo = new ItemAlpha();
			if (_fileNum != 0)
			{
				try
				{
					//Open data record
					var data = new GenericRecord<PJCommitmentCo>(_fileNum, _dataFolder, RecordNum, DataMapper);
					//Get field name from data mapper
					string fieldName = DataMapper.GetFieldMapping(propertyName);
					//Get field number
					int fieldNum = data.Dictionary.GetFieldNum(fieldName);
					//Get item combos
					combo = data.Dictionary.GetItemAlpha(fieldNum, itemNumber);
					// The ids are set only after a successful read; on failure the empty ItemAlpha
					// is returned untagged.
					combo.FieldID = fieldNum;
					combo.FileID = _fileNum;
					combo.ItemID = itemNumber;
				}
				catch (Exception)
				{ }
			}
			return combo;
		}

		/// <summary>   
		/// Getting the combo-box labels from the DOCUMENT.PJD COMMITMENT.COR record
		/// </summary>
		/// <param name="propertyName">Property name</param>
		/// <returns><see cref="Sage.Data.CRE.Transactional.ItemAlpha"/> objects</returns>
		public IEnumerable<ItemAlpha> GetComboItems(string propertyName)
		{
			var items = new List<ItemAlpha>();
			if (_fileNum != 0)
			{
				try
				{
					//Open data record
					var data = new GenericRecord<PJCommitmentCo>(_fileNum, _dataFolder, RecordNum, DataMapper);
					//Get field name from data mapper
					string fieldName = DataMapper.GetFieldMapping(propertyName);
					//Get field number
					int fieldNum = data.Dictionary.GetFieldNum(fieldName);
					//Get combo items
					var fieldDef = data.Dictionary.GetFieldDef(fieldNum);
					// Combo items are numbered from 1 up to NumItems inclusive; a field with no
					// items gives an empty list.
					for (int i = 1; i <= fieldDef.NumItems; i++)
					{
						// Each item is tagged with its field, file and item number so that the
						// caller can tell where a label came from.
						var combo = data.Dictionary.GetItemAlpha(fieldNum, i);
						combo.FieldID = fieldNum;
						combo.FileID = _fileNum;
						combo.ItemID = i;
						items.Add(combo);
					}
				}
				catch (Exception)
				{ }
			}
			return items;
		}

		/// <summary>
		/// Gets the description for the property <paramref name="propertyName"/> of <see cref="VelreLor.AccountingCore.Entities.PJCommitmentCo"/> entity
		/// </summary>
		/// <param name="propertyName">Name of the property</param>
		/// <returns>Human readable description for the property from the mapping dictionary <paramref name="PropertyDescriptionMappingDictionary"/></returns>
		/// <exception cref="ArgumentNullException">propertyName is null</exception>
		public string GetHumanReadableDescription(string propertyName)
		{
			if (propertyName == null) throw new ArgumentNullException("propertyName");
			string retval;
			// An unknown property name gives null, not an exception.
			PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out retval);
			return retval;
		}

		/// <summary>
		/// Initializes the <see cref="PJCommitmentCo"/> properties to their default values		
		/// </summary>
		/// <param name="entity"><see cref="PJCommitmentCo"/> to be initialized</param>
		public override void Initialize(PJCommitmentCo entity)
		{
			// New entities are marked ADDED and tied to this repository before they are first
			// saved.
			entity.RepositoryQualifiedName = QualifiedName;
			entity.EditedState = EditedState.ADDED;
		}

		/// <summary>
		/// Returns the field name that is mapped for the property with name <param name="propertyName"/>
		/// </summary>
		/// <param name="propertyName">Name of the property</param>
		/// <returns>Field name that is mapped to the property</returns>
		public string GetFieldNameForProperty(string propertyName)
		{
			return DataMapper.GetFieldMapping(propertyName);
		}

		/// <summary>
		/// Qualified Name of the PJCommitmentCo Repository
		/// </summary>
		public override string QualifiedName
		{
			get { return QName; }
		}
		/// <summary> 
		/// Data Mapper property. Will return an instance of the Data Mapper
		/// </summary>
		private PJCommitmentCoDataMapper DataMapper 
		{
			// The mapper is built on first use and is given GetFieldDef, so it can look up field
			// definitions through this repository's cache.
			get { return _dataMapper ?? (_dataMapper = new PJCommitmentCoDataMapper(GetFieldDef)); }
		}
	}
}
