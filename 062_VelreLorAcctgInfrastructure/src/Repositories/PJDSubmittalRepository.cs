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
	/// Repository for submittal records kept in DOCUMENT.PJD. Every operation is a no-op or returns
	/// null or an empty result while no file number is set, as happens after the parameterless
	/// constructor.
	/// </summary>
	public class PJDSubmittalRepository : RepositoryBase<PJDSubmittal, PJDSubmittalKey>, IPJDSubmittalRepository
	{
		private const string QName = "VelreLor.AcctgInfrastructure.Repositories.PJDSubmittalRepository";
		/// <summary>
		/// Record type within the file. The PJD data file holds more than one kind of record, so
		/// this selects the submittal layout.
		/// </summary>
		private const int RecordNum = 6;
		private PJDSubmittalDataMapper _dataMapper;

		/// <summary>
		/// Represents a property description mapping.
		/// </summary>
		public readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>
		{
			{ "SubmittalIndex", "Submittal Index" },
			{ "JobIndex", "Job Index" },
			{ "SpecSection", "Spec. Section" },
			{ "Number", "Number" },
			{ "Description", "Description" },
			{ "Closed", "Closed" },
			{ "Urgency", "Urgency" },
			{ "ItemsinSubmittal", "Items in Submittal" },
			{ "TransmittalSentTo", "Transmittal Sent To" },
			{ "TransmittalForwardedTo", "Transmittal Forwarded To" },
			{ "RequiredStartDate", "Required Start Date" },
			{ "RequiredFinishDate", "Required Finish Date" },
			{ "RequiredOnSiteDate", "Required On-Site Date" },
			{ "ActualStartDate", "Actual Start Date" },
			{ "ActualFinishDate", "Actual Finish Date" },
			{ "ActualOnSiteDate", "Actual On-Site Date" },
			{ "Task", "Task" },
			{ "SbmType", "Sbm Type" },
			{ "CopiesToSend", "Copies To Send" },
			{ "CopiesToForward", "Copies To Forward" },
			{ "SubmittalState", "Submittal State" },
			{ "StateDueDate", "State Due Date" },
			{ "EarliestRevision", "Earliest Revision" },
			{ "EarliestRevisionSequenc", "Earliest Revision Sequenc" },
			{ "CurrentRevision", "Current Revision" },
			{ "CurrentRevisionSequence", "Current Revision Sequence" },
			{ "CurrentRevisionStatus", "Current Revision Status" },
			{ "Row_ID", "Row ID" },
			{ "Row_Version", "Row Version" },
		};

		/// <summary>
		/// Represents a cache of the field definitions for the data mapper.
		/// </summary>
		private readonly Dictionary<string, FieldDef> _fieldDefs = new Dictionary<string, FieldDef>();

		/// <summary>
		/// Gets a PJDSubmittal entity identified by its document number (stored as index in DataModel).
		/// </summary>
		/// <param name="key"></param>
		/// <returns></returns>
		public PJDSubmittal Get(double key)
		{
			// A zero file number means no session has been opened, so the lookup is skipped and
			// null is returned.
			if (0 != _fileNum)
			{
				// Only SubmittalIndex is filled in, because FetchEQ on index 0 searches by that
				// value alone.
				var rec = new GenericRecord<PJDSubmittal>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PJDSubmittal { SubmittalIndex = key } };
				// NOTE!! The occurrence of the index (first arg) must match the index (zero-based) in the CreateDataModel method
				var docFound = rec.FetchEQ(0);
				if (docFound)
				{
					// Records read back are stamped with this repository's name so they can be
					// routed back to it later.
					rec.Data.RepositoryQualifiedName = QName;
					return rec.Data;
				}
			}
			return null;
		}

		/// <summary>
		/// Removes a PJDSubmittal entity identified by its document number.
		/// </summary>
		/// <param name="key"></param>
		/// <returns></returns>
		public void Remove(double key)
		{
			if (0 != _fileNum)
			{
				var rec = new GenericRecord<PJDSubmittal>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PJDSubmittal { SubmittalIndex = key } };
				// NOTE!! The occurrence of the index (first arg) must match the index (zero-based) in the CreateDataModel method
				var docFound = rec.FetchEQ(0, true);
				if (docFound)
				{
					rec.Delete();
				}
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PJDSubmittalRepository" /> class.
		/// </summary>
		public PJDSubmittalRepository()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PJDSubmittalRepository" /> class with Pervasive.SQL connection information.
		/// </summary>
		public PJDSubmittalRepository(IPervasiveConnect connection)
		{
			// The file number is resolved by file name, so the repository works against
			// DOCUMENT.PJD wherever the connection maps it.
			OpenSession(connection.dataFolder, connection.GetFileNum("DOCUMENT.PJD"));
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

		/// <summary>
		/// Returns false instead of throwing when no session is open.
		/// </summary>
		public bool Exists(PJDSubmittalKey key)
		{
			if (_fileNum == 0)
				return false;

			var rec =
				new GenericRecord<PJDSubmittal>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PJDSubmittal { PrimaryKey = key } };

			// NOTE!! The occurrence of the index (first arg) must match the index (zero-based) in the CreateDataModel method
			return rec.Exists(0 /* Key1 */);
		}

		public override PJDSubmittal Get(PJDSubmittalKey key)
		{
			if (0 != _fileNum)
			{
				var rec = new GenericRecord<PJDSubmittal>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PJDSubmittal { PrimaryKey = key } };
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
		/// Silently does nothing when no session is open, so the caller gets no sign that the
		/// insert was skipped.
		/// </summary>
		public override void Add(PJDSubmittal entity)
		{
			if (0 == _fileNum)
				return;

			// Row_ID is cleared so the database assigns a new one, even when the entity was copied
			// from an existing record.
			entity.Row_ID = null;
			var newRecord = new GenericRecord<PJDSubmittal>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = entity };
			newRecord.Insert();

			// Reading the record back checks that the insert really stored it under its key, and
			// refreshes the entity with values set on insert.
			if (!newRecord.FetchEQ(0))
				throw new DataException($"Data Conflict: PJDSubmittal could not be added.");
		}

		public override void Remove(PJDSubmittalKey key)
		{
			if (0 != _fileNum)
			{
				var rec = new GenericRecord<PJDSubmittal>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PJDSubmittal { PrimaryKey = key } };
				// NOTE!! The occurrence of the index (first arg) must match the index (zero-based) in the CreateDataModel method
				if (rec.Exists(0 /* Key1 */, true))
				{
					rec.Delete();
				}
			}
		}

		/// <summary>
		/// Optimistic concurrency: the stored record is fetched with a lock, then compared with the
		/// caller's copy before being overwritten.
		/// </summary>
		public override void Update(PJDSubmittal entity)
		{
			if (0 == _fileNum) return;

			var prodRec = new GenericRecord<PJDSubmittal>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PJDSubmittal { PrimaryKey = entity.PrimaryKey } };

			// NOTE!! The occurrence of the index (first arg) must match the index (zero-based) in the CreateDataModel method
			var docFound = prodRec.FetchEQ(0 /* Key1 */, true);
			if (docFound)
			{
				//Current state of the database always wins
				if (!prodRec.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
				{
					// The lock taken by FetchEQ(0, true) must be released before throwing, or the
					// record stays locked.
					prodRec.UnlockAllRecords();
					throw new DataConflictWithObjectException($"Data Conflict:  DateTimeStamp has changed.", prodRec.Data);
				}

				// Row_ID must not change; a caller's copy with a different Row_ID is rejected
				// instead of overwriting the stored identity.
				if (!prodRec.Data.Row_ID.Equals(entity.Row_ID))
				{
					prodRec.UnlockAllRecords();
					throw new DataConflictWithObjectException($"Data Conflict:  Row_ID cannot be changed.", prodRec.Data);
				}

				prodRec.Data = entity;

				prodRec.Update();
				// Re-reading the record after the update refreshes the data, including a new
				// DateTimeStamp, so the next Update from this data passes the stamp check.
				prodRec.FetchEQ(0 /* Key1 */);
			}
			else
			{
				// A missing record is reported as a conflict with no current object attached.
				throw new DataConflictWithObjectException($"Data Conflict:  PJDSubmittal does not exist.", null);
			}
		}

		public ushort GetFieldLength(string propertyName)
		{
			var fieldDef = GetFieldDef(propertyName);
			return (ushort)fieldDef.FieldLength;
		}

		/// <summary>
		/// Results are cached per property name. Only successful lookups are cached, so a failed
		/// lookup is retried on the next call.
		/// </summary>
		public FieldDef GetFieldDef(string propertyName)
		{
			if (_fieldDefs.ContainsKey(propertyName))
			{
				return _fieldDefs[propertyName];
			}

			FieldDef fieldDef = default(FieldDef);
			if (0 != _fileNum)
			{
				// Any failure, such as an unmapped property or an unknown field, leaves the
				// default FieldDef to be returned.
				try
				{
					var rec = new GenericRecord<PJDSubmittal>(_fileNum, _dataFolder, RecordNum, DataMapper);
					var fieldName = DataMapper.GetFieldMapping(propertyName);
					var fieldNum = rec.Dictionary.GetFieldNum(fieldName);

					fieldDef = rec.Dictionary.GetFieldDef(fieldNum);

					_fieldDefs.Add(propertyName, fieldDef);
				}
				catch (Exception)
				{
					// ignore
				}
			}
			return fieldDef;
		}

		/// <summary>
		/// Returns the default ItemAlpha when no session is open or the lookup fails.
		/// </summary>
		public ItemAlpha GetItemAlpha(string propertyName, int itemNumber)
		{
			ItemAlpha itemAlpha = default(ItemAlpha);
			if (0 != _fileNum)
			{
				try
				{
					var rec = new GenericRecord<PJDSubmittal>(_fileNum, _dataFolder, RecordNum, DataMapper);
					var fieldName = DataMapper.GetFieldMapping(propertyName);
					var fieldNum = rec.Dictionary.GetFieldNum(fieldName);

					itemAlpha = rec.Dictionary.GetItemAlpha(fieldNum, itemNumber);
					// The IDs are filled in after the dictionary call so the item can later be
					// traced back to its file, field and item number.
					itemAlpha.FieldID = fieldNum;
					itemAlpha.FileID = _fileNum;
					itemAlpha.ItemID = itemNumber;
				}
				catch (Exception)
				{
					// ignore
				}
			}
			return itemAlpha;
		}

		/// <summary>
		/// Returns an empty list when no session is open. If a lookup fails partway, only the items
		/// gathered so far are returned.
		/// </summary>
		public IEnumerable<ItemAlpha> GetComboItems(string propertyName)
		{
			var items = new List<ItemAlpha>();
			if (0 != _fileNum)
			{
				try
				{
					var rec = new GenericRecord<PJDSubmittal>(_fileNum, _dataFolder, RecordNum, DataMapper);
					var fieldName = DataMapper.GetFieldMapping(propertyName);
					var fieldNum = rec.Dictionary.GetFieldNum(fieldName);
					var fieldDef = rec.Dictionary.GetFieldDef(fieldNum);

					// Item numbers run from 1 to NumItems inclusive, so a field with 3 items
					// yields items 1, 2 and 3.
					for (int i = 1; i <= fieldDef.NumItems; i++)
					{
						var itemAlpha = rec.Dictionary.GetItemAlpha(fieldNum, i);
						itemAlpha.FieldID = fieldNum;
						itemAlpha.FileID = _fileNum;
						itemAlpha.ItemID = i;
						items.Add(itemAlpha);
					}
				}
				catch (Exception)
				{
					// ignore
				}
			}
			return items;
		}

		public string GetHumanReadableDescription(string propertyName)
		{
			if (propertyName == null)
				throw new ArgumentNullException(nameof(propertyName));

			// An unknown property name returns null instead of throwing.
			PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out var description);
			return description;
		}

		public override void Initialize(PJDSubmittal entity)
		{
			entity.RepositoryQualifiedName = QualifiedName;
			entity.EditedState = EditedState.New;
		}

		public string GetFieldNameForProperty(string propertyName)
		{
			return DataMapper.GetFieldMapping(propertyName);
		}

		public override string QualifiedName => QName;

		/// <summary>
		/// The mapper is created on first use and receives GetFieldDef as a callback, so it can
		/// look up field definitions through this repository's cache.
		/// </summary>
		private PJDSubmittalDataMapper DataMapper => _dataMapper ?? (_dataMapper = new PJDSubmittalDataMapper(GetFieldDef));
	}
}
