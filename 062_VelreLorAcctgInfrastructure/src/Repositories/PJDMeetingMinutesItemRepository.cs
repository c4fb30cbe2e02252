using System;
using System.Collections.Generic;
using System.Data;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using VelreLor.AcctgInfrastructure.DataMappers;

namespace VelreLor.AcctgInfrastructure.Repositories
{
	/// <summary>
	/// Repository for meeting minutes items stored as record 13 of the DOCUMENT.PJD file. Every
	/// data method is a no-op (returns false, null or nothing) until OpenSession sets a nonzero
	/// file number.
	/// </summary>
	public class PJDMeetingMinutesItemRepository : RepositoryBase<PJDMeetingMinutesItem, PJDMeetingMinutesItemKey>, IPJDMeetingMinutesItemRepository
	{
		private const string QName = "VelreLor.AcctgInfrastructure.Repositories.PJDMeetingMinutesItemRepository";
		private const int RecordNum = 13;

		#region Private Fields

		/// <summary>
		/// Caches field definitions by property name. Only lookups that succeed are cached, so a
		/// failed lookup is retried on every call.
		/// </summary>
		private readonly Dictionary<string, FieldDef> _fieldDefs = new Dictionary<string, FieldDef>();

		#endregion

		#region Public Fields

		/// <summary>
		/// Property name to label text for column headers and control labels. Keys must match the
		/// entity's property names exactly, because lookup is case-sensitive.
		/// </summary>
		public readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>
		{
			{ "MeetingMinutesIndex", "Meeting Minutes Index" },
			{ "MeetingMinutesItmSeqnc", "Meeting Minutes Itm Seqnc" },
			{ "MeetingMinutesItemIndx", "Meeting Minutes Item Indx" },
			{ "JobIndex", "Job Index" },
			{ "MeetingMinutesNumber", "Meeting Minutes Number" },
			{ "Topic", "Topic" },
			{ "SpecSection", "Spec. Section" },
			{ "Subject", "Subject" },
			{ "Description", "Description" },
			{ "Urgency", "Urgency" },
			{ "Misc", "Misc." },
			{ "OpenDate", "Open Date" },
			{ "DueDate", "Due Date" },
			{ "Closed", "Closed" },
			{ "ClosedDate", "Closed Date" },
			{ "NewItem", "New Item" },
			{ "Row_ID", "Row ID" },
			{ "Row_Version", "Row Version" }
		};

		#endregion

		#region Data Mapper Clean Up

		private PJDMeetingMinutesItemDataMapper _dataMapper;

		/// <summary>
		/// Created on first use. The mapper is given GetFieldDef so it can ask this repository for
		/// field definitions.
		/// </summary>
		private PJDMeetingMinutesItemDataMapper DataMapper =>
			_dataMapper ?? (_dataMapper = new PJDMeetingMinutesItemDataMapper(GetFieldDef));

		#endregion

		#region Constructors

		/// <summary>
		/// Leaves the file number at zero, so every operation is a no-op until OpenSession is
		/// called.
		/// </summary>
		public PJDMeetingMinutesItemRepository()
		{
		}

		public PJDMeetingMinutesItemRepository(IPervasiveConnect connection)
		{
			OpenSession(connection.dataFolder, connection.GetFileNum("DOCUMENT.PJD"));
		}

		#endregion

		#region Repository Methods

		/// <summary>
		/// Override the base to initialize the _fileNum and _dataFolder.
		/// </summary>
		public override void OpenSession(string dataFolder, int fileNum)
		{
			// A forward-only cursor is enough because every read here is a keyed fetch on key 0.
			_dataFolder = new DataFolder(dataFolder, CursorMode.ForwardOnly);
			_fileNum = fileNum;
		}

		/// <summary>
		/// Check whether a PJDMeetingMinutesItem exists for the PJDMeetingMinutesItemKey.
		/// </summary>
		public bool Exists(PJDMeetingMinutesItemKey key)
		{
			// Return false if OpenSession was never called.
			if (_fileNum == 0)
			{
				return false;
			}

			// Only the primary key is filled in, since the existence check looks up key 0 alone.
			var minutesRecord = new GenericRecord<PJDMeetingMinutesItem>(_fileNum, _dataFolder, RecordNum,
				DataMapper) { Data = new PJDMeetingMinutesItem { PrimaryKey = key } };
		
			return minutesRecord.Exists(0);
			
		}

		/// <summary>
		/// Get a PJDMeetingMinutesItem by PJDMeetingMinutesItemKey.
		/// </summary>
		public override PJDMeetingMinutesItem Get(PJDMeetingMinutesItemKey key)
		{
			// Return null if OpenSession was never called.
			if (_fileNum == 0)
			{
				return null;
			}

			var record = new GenericRecord<PJDMeetingMinutesItem>(_fileNum, _dataFolder, RecordNum,
				DataMapper) { Data = new PJDMeetingMinutesItem { PrimaryKey = key } };

			// Find the PJDMeetingMinutesItem for a PJDMeetingMinutesItemKey and return it.
			if (record.FetchEQ(0))
			{
				// Stamps the entity so later code can tell which repository it came from.
				record.Data.RepositoryQualifiedName = QName;
				return record.Data;
			}

			// PJDMeetingMinutesItem not found.
			return null;
		}

		/// <summary>
		/// Insert a new PJDMeetingMinutesItem.
		/// </summary>
		/// <param name="entity">A PJDMeetingMinutesItem to add to underlying data store.</param>
		public override void Add(PJDMeetingMinutesItem entity)
		{
			// There is no underlying data store, so do nothing.
			if (_fileNum == 0)
			{
				return;
			}

			// Row_ID is cleared before the insert so the new row never carries an identifier
			// copied from another row.
			entity.Row_ID = null;

			var minutesRecord = new GenericRecord<PJDMeetingMinutesItem>(_fileNum, _dataFolder, RecordNum, DataMapper) {
				Data = entity
			};

			minutesRecord.Insert();

			// Reads the row back by key 0 after the insert. If it cannot be found, the insert is
			// treated as failed.
			if (!minutesRecord.FetchEQ(0))
			{
				throw new DataException($"Data Conflict: PJDMeetingMinutesItem could not be added.");
			}
		}

		/// <summary>
		/// Remove a PJDMeetingMinutesItem from the underlying data store.
		/// </summary>
		/// <param name="key">A PJDMeetingMinutesItemKey associated with the entity to remove from the underlying data store.</param>
		public override void Remove(PJDMeetingMinutesItemKey key)
		{
			// Return if OpenSession was never called.
			if (_fileNum == 0)
			{
				return;
			}

			var minutesRecord = new GenericRecord<PJDMeetingMinutesItem>(
				_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PJDMeetingMinutesItem { PrimaryKey = key } };

			// Passes true so the record is locked between the existence check and the delete. A
			// missing key is ignored without error.
			if (minutesRecord.Exists(0, true))
			{
				minutesRecord.Delete();
			}
		}

		/// <summary>
		/// Update the specified PJDMeetingMinutesItem.
		/// </summary>
		/// <param name="entity">A PJDMeetingMinutesItem to update in the underlying data store.</param>
		public override void Update(PJDMeetingMinutesItem entity)
		{
			// Return if OpenSession was never called.
			if (_fileNum == 0)
			{
				return;
			}

			var record = new GenericRecord<PJDMeetingMinutesItem>(
				_fileNum, _dataFolder, RecordNum, DataMapper)
			{ Data = new PJDMeetingMinutesItem { PrimaryKey = entity.PrimaryKey } };

			// Find the PJDMeetingMinutesItem for the PJDMeetingMinutesItemKey, lock, and update it.
			if (record.FetchEQ(0, true))
			{
				// Make sure the DateTimeStamp that's in the database still matches the DateTimeStamp that came in with this data. Detect stale data.
				if(!(record.Data.DateTimeStamp.Equals(entity.DateTimeStamp)))
				{
					record.UnlockAllRecords();
					throw new DataConflictWithObjectException($"Data Conflict:  DateTimeStamp has changed.", record.Data);
				}

				// Row_ID identifies the row and must not change. It is checked after the
				// timestamp, so a stale edit is reported as stale first.
				if (!record.Data.Row_ID.Equals(entity.Row_ID))
				{
					record.UnlockAllRecords();
					throw new DataConflictWithObjectException($"Data Conflict:  Row_ID cannot be changed.", record.Data);
				}

				record.Data = entity;
				record.Update();
				// Re-reads the record after the update, but the result is not used.
				record.FetchEQ(0);
			}
			else
			{
				// PJDMeetingMinutesItem was not found in underlying data store.
				throw new DataConflictWithObjectException($"Data Conflict:  PJDMeetingMinutesItem does not exist.");
			}
		}

		#endregion

		#region Helper Methods

		/// <summary>
		/// Returns 0 when the property has no field definition, because GetFieldDef falls back to
		/// an empty FieldDef.
		/// </summary>
		public ushort GetFieldLength(string propertyName)
		{
			var fieldDef = GetFieldDef(propertyName);
			return (ushort) fieldDef.FieldLength;
		}

		/// <summary>
		/// Gets the field definition from Btrieve for the specified property.  The field definition contains properties
		/// such as field name, number of items, and data type.
		/// </summary>
		public FieldDef GetFieldDef(string propertyName)
		{
			if (_fieldDefs.ContainsKey(propertyName))
			{
				return _fieldDefs[propertyName];
			}

			var fieldDef = new FieldDef();

			if (_fileNum != 0)
			{
				try
				{
					var record = new GenericRecord<PJDMeetingMinutesItem>(_fileNum, _dataFolder, RecordNum, DataMapper);

					var fieldName = DataMapper.GetFieldMapping(propertyName);
					var fieldNum = record.Dictionary.GetFieldNum(fieldName);

					fieldDef = record.Dictionary.GetFieldDef(fieldNum);

					// Add new property to field def lookup.
					_fieldDefs.Add(propertyName, fieldDef);
				}
				catch (Exception)
				{
					// Field not found in data mapper.  Return empty field def.
				}
			}

			return fieldDef;
		}

		/// <summary>
		/// Gets the specified item combo entry and field / file identifiers information for populating combo boxes.
		/// </summary>
		public ItemAlpha GetItemAlpha(string propertyName, int itemNumber)
		{
			var itemAlpha = new ItemAlpha();

			if (_fileNum != 0)
			{
				try
				{
					var record = new GenericRecord<PJDMeetingMinutesItem>(_fileNum, _dataFolder, RecordNum, DataMapper);

					var fieldName = DataMapper.GetFieldMapping(propertyName);
					var fieldNum = record.Dictionary.GetFieldNum(fieldName);
					itemAlpha = record.Dictionary.GetItemAlpha(fieldNum, itemNumber);
					itemAlpha.FieldID = fieldNum;
					itemAlpha.FileID = _fileNum;
					itemAlpha.ItemID = itemNumber;
				}
				catch (Exception)
				{
					// Field not found in data mapper.  Return empty item entry.
				}
			}

			return itemAlpha;
		}

		/// <summary>
		/// Gets all combo items for populating combo boxes.  
		/// </summary>
		/// <returns>List of all combo box entries.</returns>
		public IEnumerable<ItemAlpha> GetComboItems(string propertyName)
		{
			var itemAlphaList = new List<ItemAlpha>();

			if (_fileNum != 0)
			{
				try
				{
					var record = new GenericRecord<PJDMeetingMinutesItem>(_fileNum, _dataFolder, RecordNum, DataMapper);

					var fieldName = DataMapper.GetFieldMapping(propertyName);
					var fieldNum = record.Dictionary.GetFieldNum(fieldName);
					var fieldDef = record.Dictionary.GetFieldDef(fieldNum);

					// Starts at 1, not 0, and includes NumItems itself.
					for (int i = 1; i <= fieldDef.NumItems; i++)
					{
						var itemAlpha = record.Dictionary.GetItemAlpha(fieldNum, i);
						itemAlpha.FieldID = fieldNum;
						itemAlpha.FileID = _fileNum;
						itemAlpha.ItemID = i;

						itemAlphaList.Add(itemAlpha);
					}
				}
				catch (Exception)
				{
					// Field not found in data mapper.  Return the entries collected so far.
				}
			}

			return itemAlphaList;
		}

		#region Translation

		/// <summary>
		/// Gets the human readable description for the specified property name.   This is used to get column headers and labels for controls using the data mapper.
		/// </summary>
		public string GetHumanReadableDescription(string propertyName)
		{
			// Null is rejected because Dictionary lookups throw on a null key. An unknown name
			// returns null rather than throwing.
			if (propertyName == null)
			{
				throw new ArgumentNullException(nameof(propertyName));
			}

			string description;
			PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out description);
			return description;
		}

		#endregion

		public override void Initialize(PJDMeetingMinutesItem entity)
		{
			entity.RepositoryQualifiedName = this.QualifiedName;
			entity.EditedState = EditedState.Unedited;
		}

		/// <summary>
		/// Passes the mapper's result through unchanged. Unlike the lookup helpers, this has no
		/// exception handling.
		/// </summary>
		public string GetFieldNameForProperty(string propertyName)
		{
			return DataMapper.GetFieldMapping(propertyName);
		}

		#endregion

		#region Required Methods

		public override string QualifiedName => QName;

		#endregion
	}
}
