#pragma warning disable 1591

namespace VelreLor.AcctgInfrastructure.Repositories
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using VelreLor.AcctgInfrastructure.DataMappers;
	using VelreLor.AccountingCore.Entities;
	using VelreLor.AccountingCore.Interfaces;
	using Sage.Data.CRE;
	using Sage.Data.CRE.Transactional;

	/// <summary>
	/// There are no comments for Repository in the schema.
	/// </summary>
	public class PJDCRChangeRequestTabRepository: RepositoryBase<PJDCRChangeRequestTab, PJDCRChangeRequestTabKey>, IPJDCRChangeRequestTabRepository
	{
		private const string QName = "VelreLor.AcctgInfrastructure.Repositories.PJDCRChangeRequestTabRepository";
		private const int RecordNum = 18;

		private PJDCRChangeRequestTabDataMapper _dataMapper;
		private readonly Dictionary<string, FieldDef> _fieldDefs = new Dictionary<string, FieldDef>();

		/// <summary>
		/// Map of property names and their respective names as given in the schema, or the readable version of their property names.
		/// </summary>
		public readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>
			{
				{"Change_Request_Index", "Change Request Index"},
		{"Type", "Type"},
		{"Job", "Job"},
		{"Change_Order_Index", "Change Order Index"},
		{"Number", "Number"},
		{"Description", "Description"},
		{"Date", "Date"},
		{"Source_Type", "Source Type"},
		{"Source_Type_Number", "Source Type Number"},
		{"Schedule_Impact", "Schedule Impact"},
		{"Scope", "Scope"},
		{"Status", "Status"},
		{"Prelink_Status", "Prelink Status"},
		{"Actual_Revenue_Status", "Actual Revenue Status"},
		{"Preapproved_Rev_Status", "Preapproved Rev Status"},
		{"Approved_Price", "Approved Price"},
		{"Prelink_Est_Sent_Date", "Prelink Est Sent Date"},
		{"Cc", "Cc"},
		{"Operator_Stamp", "Operator Stamp"},
		{"Row_ID", "Row ID"},
		{"Row_Version", "Row Version"},
			};

		/// <summary>
		/// Creates a new repository for PJDCRChangeRequestTab when OpenSession() is called.
		/// </summary>
		public PJDCRChangeRequestTabRepository()
		{
		}

		/// <summary>
		/// Creates a new repository for PJDCRChangeRequestTab for the specified connection.
		/// </summary>
		/// <param name="connection">IPervasiveConnect containing the connection information for the data source.</param>
		public PJDCRChangeRequestTabRepository(IPervasiveConnect connection)
		{
			// The session opens on the file that the connection maps to DOCUMENT.PJD; a file
			// number of zero disables every operation.
			this.OpenSession(connection.dataFolder, connection.GetFileNum(@"DOCUMENT.PJD"));
		}

		/// <summary>
		/// OpenSession allows you to start the session at a later time.
		/// </summary>
		/// <param name="dataFolder">Data_Folder_information</param>
		/// <param name="fileNum">file_number to open</param>
		public override void OpenSession(string dataFolder, Int32 fileNum)
		{
			// This only records where to look; no file is opened until a record is built.
			_dataFolder = new DataFolder(dataFolder);
			_fileNum = fileNum;
		}

		/// <summary>
		/// Existence checking covers all valid index and primary keys.
		/// </summary>
		/// <param name="key">primary key of PJDCRChangeRequestTab</param>
		/// <returns>true if PJDCRChangeRequestTab exists</returns>
		public bool Exists(PJDCRChangeRequestTabKey key)
		{
			// A file number of zero means no session was opened, and every operation then acts as
			// if the table were empty.
			if (_fileNum == 0)
			{
				return false;
			}

			var transRecord = new GenericRecord<PJDCRChangeRequestTab>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PJDCRChangeRequestTab{PrimaryKey = key} };
			// Index 0 is the primary key index, so only the key fields set on Data take part in
			// the lookup.
			return transRecord.Exists(0);
		}

		/// <summary>
		/// Retrieval covers all valid index and primary keys.
		/// </summary>
		/// <param name="key">primary key of PJDCRChangeRequestTab</param>
		/// <returns>PJDCRChangeRequestTab</returns>
		public override PJDCRChangeRequestTab Get(PJDCRChangeRequestTabKey key)
		{
			if (_fileNum != 0)
			{
				var transRecord = new GenericRecord<PJDCRChangeRequestTab>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PJDCRChangeRequestTab{PrimaryKey = key} };
				if (transRecord.FetchEQ(0))
				{
					// The returned entity is tagged with this repository's name so later saves can
					// find their way back here.
					transRecord.Data.RepositoryQualifiedName = QName;
					return transRecord.Data;
				}
			}
			return null;
		}

		/// <summary>
		/// Saves a new PJDCRChangeRequestTab. The values of the Entity are written to the data source, and the entity is rebound to the data source.
		/// </summary>
		/// <param name="entity">PJDCRChangeRequestTab to be added</param>
		public override void Add(PJDCRChangeRequestTab entity)
		{
			// Without an open file the add is silently skipped, so callers get no error.
			if (_fileNum == 0)
			{
				return;
			}

			// Row_ID is cleared so the insert does not carry the identity of an existing row, for
			// example when an entity is copied from a loaded record.
			entity.Row_ID = null; // New record needs to have this reset.
			var transRecord = new GenericRecord<PJDCRChangeRequestTab>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = entity };
			transRecord.Insert();

			// Reading the record back by index 0 confirms the insert really landed; a failed read
			// is treated as a conflict.
			if (!transRecord.FetchEQ(0))
			{
				throw new DataException(string.Format("Data Conflict: PJDCRChangeRequestTab could not be added."));
		    }
		}

		/// <summary>
		/// Delete a PJDCRChangeRequestTab.
		/// </summary>
		/// <param name="key">primary key of PJDCRChangeRequestTab to be deleted</param>
		public override void Remove(PJDCRChangeRequestTabKey key)
		{
			if (_fileNum != 0)
			{
				var transRecord = new GenericRecord<PJDCRChangeRequestTab>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PJDCRChangeRequestTab{PrimaryKey = key} };
				// The existence check also locks the record, so the delete acts on the same row
				// that was just found.
				if (transRecord.Exists(0, true))
				{
					transRecord.Delete();
				}
			}
		}

		/// <summary>
		/// Saves an existing PJDCRChangeRequestTab. Existance validation is done using the primary key of the PJDCRChangeRequestTab that is given. The values of the Entity are written to the data source, and the entity is rebound to the data source.
		/// </summary>
		/// <param name="entity">PJDCRChangeRequestTab to be updated</param>
		public override void Update(PJDCRChangeRequestTab entity)
		{
			if (_fileNum == 0)
			{
				return;
			}

			var transRecord = new GenericRecord<PJDCRChangeRequestTab>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PJDCRChangeRequestTab{PrimaryKey = entity.PrimaryKey} };
			if (transRecord.FetchEQ(0, true))
			{
				// Optimistic concurrency: the stored stamp must equal the one the caller read,
				// otherwise another edit landed in between and this update would overwrite it.
				if (!transRecord.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
				{
					// The record was fetched with a lock, so every refusal path releases it before
					// throwing; without this the record stays locked for other users.
					transRecord.UnlockAllRecords();
					throw new DataConflictWithObjectException(string.Format("Data Conflict:  DateTimeStamp has changed."), transRecord.Data);
				}
		    	// Row_ID identifies the stored row; an entity carrying a different Row_ID would
		    	// overwrite one record with data that belongs to another.
		    	if (!transRecord.Data.Row_ID.Equals(entity.Row_ID))
		    	{
					transRecord.UnlockAllRecords();
		    		throw new DataConflictWithObjectException(string.Format("Data Conflict:  Row_ID cannot be changed."), transRecord.Data);
		    	}

				transRecord.Data = entity;
				transRecord.Update();
				// Re-reading after the write refreshes transRecord.Data from the file; its result
				// is not checked.
				transRecord.FetchEQ(0);
			}
			else
			{
				// A missing record is reported as a conflict with no current object, since there
				// is nothing to hand back to the caller.
				throw new DataConflictWithObjectException(string.Format("Data Conflict:  PJDCRChangeRequestTab does not exist."), null);
			}
		}

		/// <summary>
		/// Gets the maximum field length of a mapped property.
		/// </summary>
		/// <param name="propertyName">a string of the name of the property</param>
		/// <returns>returns the maximum field length of a mapped property.</returns>
		public ushort GetFieldLength(string propertyName)
		{
			// The cast truncates any length above 65535; an unmapped property yields the length of
			// an empty FieldDef.
			return (ushort)this.GetFieldDef(propertyName).FieldLength;
		}

		/// <summary>
		/// Gets the FieldDef of a mapped property.
		/// </summary>
		/// <param name="propertyName">a string of the name of the property</param>
		/// <returns>returns the FieldDef of a mapped property.</returns>
		public FieldDef GetFieldDef(string propertyName)
		{
			FieldDef fieldDef;

			// if the fieldDef has already been created...
			if (_fieldDefs.ContainsKey(propertyName))
			{
				// Field definitions are cached per property name; only successful lookups are
				// stored, so a failed one is tried again on the next call.
				return _fieldDefs[propertyName];    // return it
			}

			// create the fieldDef
			fieldDef = new FieldDef();

			// if the file number is not equal to zero...
			if (_fileNum != 0)
			{
				// we go about trying to create the fieldDef
				try
				{
					// First we create a record
					var genericRecord = new GenericRecord<PJDCRChangeRequestTab>(_fileNum, _dataFolder, RecordNum, DataMapper);

					// then we get the field mapping name
					string fieldMapping = this.DataMapper.GetFieldMapping(propertyName);

					// using the field mapping name, we get the field number
					int fieldNum = genericRecord.Dictionary.GetFieldNum(fieldMapping);

					// using the field number, we get the field definition
					fieldDef = genericRecord.Dictionary.GetFieldDef(fieldNum);

					// then we add it to the dictionary for future refrence...
					_fieldDefs.Add(propertyName, fieldDef);
				}
				catch (Exception)
				{
				}
			}

			// On an unknown property, a closed file or a dictionary failure, an empty FieldDef
			// comes back instead of an exception.
			return fieldDef;
		}

		/// <summary>
		/// Gets the ItemAlpha of a mapped property.
		/// </summary>
		/// <param name="propertyName">a string of the name of the property</param>
		/// <param name="itemNumber">The one-based item number of the choice/combo/items/lookup field.</param>
		/// <returns>returns the ItemAlpha of a specific item of a mapped property.</returns>
		public ItemAlpha GetItemAlpha(string propertyName, int itemNumber)
		{
			ItemAlpha itemAlpha;

			itemAlpha = new ItemAlpha();

			if (_fileNum != 0)
			{
				// Any failure, such as an unmapped property or an out-of-range item number, is
				// swallowed and leaves an empty ItemAlpha.
				try
				{
					var genericRecord = new GenericRecord<PJDCRChangeRequestTab>(_fileNum, _dataFolder, RecordNum, DataMapper);

					string fieldMapping = this.DataMapper.GetFieldMapping(propertyName);
					int fieldNum = genericRecord.Dictionary.GetFieldNum(fieldMapping);
					itemAlpha = genericRecord.Dictionary.GetItemAlpha(fieldNum, itemNumber);
					// The ids are stamped on so the caller can tell which file, field and item the
					// value came from.
					itemAlpha.FieldID = fieldNum;
					itemAlpha.FileID = _fileNum;
					itemAlpha.ItemID = itemNumber;
				}
				catch (Exception)
				{
				}
			}

			return itemAlpha;
		}

		/// <summary>
		/// Gets the available values of a choice/combo/items/lookup field.
		/// </summary>
		/// <param name="propertyName">A string of the name of the property</param>
		/// <returns>Returns the values of a choice/combo/items/lookup field.</returns>
		public IEnumerable<ItemAlpha> GetComboItems(string propertyName)
		{
			var itemAlphas = new List<ItemAlpha>();

			if (_fileNum != 0)
			{
				// If any item fails, the items already read are kept and the rest are dropped
				// without an error.
				try
				{
					var genericRecord = new GenericRecord<PJDCRChangeRequestTab>(_fileNum, _dataFolder, RecordNum, DataMapper);

					string fieldMapping = this.DataMapper.GetFieldMapping(propertyName);
					int fieldNum = genericRecord.Dictionary.GetFieldNum(fieldMapping);
					var fd = genericRecord.Dictionary.GetFieldDef(fieldNum);
					// Item numbers are one-based, so a field with 3 items is read as items 1, 2
					// and 3.
					for (int i = 1; i <= fd.NumItems; i++)
					{
						var itemAlpha = genericRecord.Dictionary.GetItemAlpha(fieldNum, i);
						itemAlpha.FieldID = fieldNum;
						itemAlpha.FileID = _fileNum;
						itemAlpha.ItemID = i;
						itemAlphas.Add(itemAlpha);
					}
				}
				catch (Exception)
				{
				}
			}

			return itemAlphas;
		}

		/// <summary>
		/// Gets the readable version of a property's name.
		/// </summary>
		/// <param name="propertyName">a string of the name of the property</param>
		/// <returns>returns the readable version of the property's name</returns>
		public string GetHumanReadableDescription(string propertyName)
		{
            if (propertyName == null)
            {
                throw new ArgumentNullException(@"propertyName");
            }

			string description;

			// An unknown name leaves description null, so the caller gets null rather than an
			// exception.
			PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out description);

			return description;
		}


		/// <summary>
		/// Initializes a new PJDCRChangeRequestTab with default values.
		/// </summary>
		/// <param name="entity">The entity to be initialized.</param>
		public override void Initialize(PJDCRChangeRequestTab entity)
		{
			// Initialized entities carry the same qualified name as fetched ones.
			entity.RepositoryQualifiedName = QualifiedName;
			entity.EditedState = EditedState.Initialized;
		}

		/// <summary>
		/// Gets the field name in the data source of a mapped property. An empty string is returned if the property is not mapped.
		/// </summary>
		/// <param name="propertyName"></param>
		/// <returns>field name as specified in the schema, or an empty string if the corresponding property is not mapped.</returns>
		public string GetFieldNameForProperty(string propertyName)
		{
			return this.DataMapper.GetFieldMapping(propertyName);
		}

		/// <summary>
		/// What this repository models in the data source.
		/// </summary>
		public override string QualifiedName => QName;

		/// <summary>
		/// The mapper is built on first use and handed GetFieldDef, so the two refer to each other;
		/// GetFieldDef itself reaches DataMapper, so nothing here may run before the repository
		/// exists.
		/// </summary>
		private PJDCRChangeRequestTabDataMapper DataMapper => _dataMapper ?? (_dataMapper = new PJDCRChangeRequestTabDataMapper(this.GetFieldDef));
	}
}

#pragma warning restore 1591
