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
	public class PJDMeetingMinutesRepository : RepositoryBase<PJDMeetingMinutes, PJDMeetingMinutesKey>, IPJDMeetingMinutesRepository
	{
		private const string QName = "VelreLor.AcctgInfrastructure.Repositories.PJDMeetingMinutesRepository";
		private const int RecordNum = 12;

		/// <summary>
		/// instance of a databinding object
		/// </summary>
		private PJDMeetingMinutesDataMapper _dataMapper;

		/// <summary>
		/// This overload looks a record up by MeetingMinutesIndex alone through index 0, rather
		/// than by the full primary key.
		/// </summary>
		public PJDMeetingMinutes Get(double key)
        {
			// Every data operation checks _fileNum first; while it is 0 (no session opened, as
			// after the parameterless constructor) reads return null or false and writes do
			// nothing.
			if (_fileNum != 0)
			{
				var genRec = new GenericRecord<PJDMeetingMinutes>(_fileNum, _dataFolder, RecordNum, DataMapper)
				{
					Data = new PJDMeetingMinutes() {MeetingMinutesIndex = key}
				};
				if (genRec.FetchEQ(0))
				{
					// Each record returned is tagged with this repository's qualified name so the
					// record can report which repository made it.
					genRec.Data.RepositoryQualifiedName = QName;
					return genRec.Data;
				}
			}
			return null;
		}
		
		public void Remove(double key)
		{
			if (_fileNum != 0)
			{
				var genRec = new GenericRecord<PJDMeetingMinutes>(_fileNum, _dataFolder, RecordNum, DataMapper)
				{
					Data = new PJDMeetingMinutes() {MeetingMinutesIndex = key}
				};
				// Here the fetch is made with the second argument true before Delete, whereas
				// Remove by key calls Exists with true; a record not found is skipped without
				// error.
				if (genRec.FetchEQ(0,true))
				{
					genRec.Delete();
				}
			}
		}

		public PJDMeetingMinutesRepository()
		{
		}

		public PJDMeetingMinutesRepository(IPervasiveConnect connection)
		{
			// The file number is resolved from the DOCUMENT.PJD file name on the connection.
			var fileNum = connection.GetFileNum("DOCUMENT.PJD");
			OpenSession(connection.dataFolder, fileNum);
		}

		public override void OpenSession(string dataFolder, int fileNum)
		{
			// The data folder is opened with CursorMode.None.
			_dataFolder = new DataFolder(dataFolder, CursorMode.None);
			_fileNum = fileNum;
		}

		/// <summary>
		/// Call this from your web site or console app to determine if a PJDMeetingMinutes record exists
		/// </summary>
		/// <param name="key">the primary key of the PJDMeetingMinutes file record you wish to retrieve</param>
		/// <returns>true if it already exists</returns>
		public bool Exists(PJDMeetingMinutesKey key)
		{
			if (_fileNum == 0)
				return false;
			var genRec = new GenericRecord<PJDMeetingMinutes>(_fileNum, _dataFolder, RecordNum, DataMapper)
			{
				Data = new PJDMeetingMinutes() { PrimaryKey = key }
			};
			return genRec.Exists(0);
		}
		
		/// <summary>
		/// Call this from your web site or console app to Get an existing PJDMeetingMinutesKey
		/// </summary>
		/// <param name="key">the primary key of the PJDMeetingMinutes file record you wish to retrieve</param>
		/// <returns>a loaded PJDMeetingMinutes object</returns>
		public override PJDMeetingMinutes Get(PJDMeetingMinutesKey key)
		{
			if (_fileNum != 0)
			{
				var genRec = new GenericRecord<PJDMeetingMinutes>(_fileNum, _dataFolder, RecordNum, DataMapper)
				{
					Data = new PJDMeetingMinutes() { PrimaryKey = key }
				};
				if (genRec.FetchEQ(0))
				{
					genRec.Data.RepositoryQualifiedName = QName;
					return genRec.Data;
				}
			}
			return null;
		}

		/// <summary>
		/// Call this from your web site or console app to Add a new PJDMeetingMinutes to the repository
		/// </summary>
		/// <param name="entity">PJDMeetingMinutes object you wish to add</param>
		public override void Add(PJDMeetingMinutes entity)
		{
			if (_fileNum == 0)
				return;
			// Row_ID is cleared before insert so the new record never carries a row id copied from
			// another record.
			entity.Row_ID = null;
			var genRec = new GenericRecord<PJDMeetingMinutes>(_fileNum, _dataFolder, RecordNum, DataMapper)
			{
				Data = entity
			};
			genRec.Insert();
			// Re-reading the key just written confirms the insert landed; if it cannot be read
			// back, the add fails with a DataException instead of passing silently.
			if (!genRec.FetchEQ(0))
			{
				throw new DataException(string.Format("Data Conflict: {0} could not be added.", "PJDMeetingMinutes"));
			}
		}
		
		/// <summary>
		/// Call this from your web site or console app to Remove an existing PJDMeetingMinutes from the repository
		/// </summary>
		/// <param name="key">primary key for PJDMeetingMinutes you wish to remove</param>
		public override void Remove(PJDMeetingMinutesKey key)
		{
			if (_fileNum != 0)
			{
				var genRec = new GenericRecord<PJDMeetingMinutes>(_fileNum, _dataFolder, RecordNum, DataMapper)
				{
					Data = new PJDMeetingMinutes() { PrimaryKey = key }
				};
				if (genRec.Exists(0,true))
				{
					genRec.Delete();
				}
			}
		}
		
		/// <summary>
		/// Call this from your web site or console app to update an existing PJDMeetingMinutes in the repository
		/// </summary>
		/// <param name="entity">The updated PJDMeetingMinutes for this primary key</param>
		public override void Update(PJDMeetingMinutes entity)
		{
			if (_fileNum == 0)
				return;

			var genRec = new GenericRecord<PJDMeetingMinutes>(_fileNum, _dataFolder, RecordNum, DataMapper)
			{
				Data = new PJDMeetingMinutes() { PrimaryKey = entity.PrimaryKey }
			};
			// The record is fetched with the second argument set to true, and both conflict
			// branches call UnlockAllRecords before throwing, so no record is left held when the
			// update is refused.
			if (genRec.FetchEQ(0,true))
			{
				// check for row verion and if we are manually updating row_id
				if (!genRec.Data.DateTimeStamp.Equals( entity.DateTimeStamp))
				{
					// the database is newer than when we originally downloaded the data
					genRec.UnlockAllRecords();
					throw new DataConflictWithObjectException(string.Format("Data Conflict:  {0} has changed.", "DateTimeStamp"), genRec.Data);
				}
				// Row_ID must match the stored value; an entity whose Row_ID was changed by hand
				// is refused rather than written over another row.
				if (!genRec.Data.Row_ID.Equals( entity.Row_ID))
				{
					// the database is newer than when we originally downloaded the data
					genRec.UnlockAllRecords();
					throw new DataConflictWithObjectException(string.Format("Data Conflict:  {0} cannot be changed.", "Row_ID"), genRec.Data);
				}
				// Only after both checks pass does the caller's entity replace the fetched data,
				// so the stored DateTimeStamp and Row_ID are what the update is compared against.
				genRec.Data = entity;
				genRec.Update();
				// leave this record in read only mode
				genRec.FetchEQ(0);
			}
			else
			{
				// A missing record is reported as a conflict with a null object, since there is no
				// stored version to hand back.
				throw new DataConflictWithObjectException(string.Format("Data Conflict:  {0} does not exist.", "PJDMeetingMinutes"), null);
			}
		}

        private readonly Dictionary<string, FieldDef> _fieldDefs = new Dictionary<string, FieldDef>();

        /// <summary>
        /// Returns the FieldLength of the requested field name, or 0 if it is not found
        /// </summary>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        public ushort GetFieldLength(string propertyName)
        {
            // An unknown property yields an empty FieldDef, which gives the 0 described above.
            return (ushort)GetFieldDef(propertyName).FieldLength;
        }

        /// <summary>
        /// Results are cached by property name, but only lookups that succeed are stored; a failed
        /// or unopened lookup returns an empty FieldDef and will be tried again on the next call.
        /// </summary>
        public FieldDef GetFieldDef(string propertyName)
        {
            if (_fieldDefs.ContainsKey(propertyName))
            {
                return _fieldDefs[propertyName];
            }

            FieldDef fieldDef = new FieldDef();
            if (_fileNum != 0)
            {
                try
                {
                    // Any failure while resolving the field is swallowed here, so callers cannot
                    // tell an unknown property from a field with no length.
                    var genRec = new GenericRecord<PJDMeetingMinutes>(_fileNum, _dataFolder, RecordNum, DataMapper);
                    string fieldName = DataMapper.GetFieldMapping(propertyName);
                    int fieldId = genRec.Dictionary.GetFieldNum(fieldName);
                    fieldDef = genRec.Dictionary.GetFieldDef(fieldId);
                    _fieldDefs.Add(propertyName, fieldDef);
                }
                catch (Exception)
                {

                }
            }

            return fieldDef;            
        }

        /// <summary>
        /// FieldID, FileID and ItemID are set on the result only when the lookup succeeds; on
        /// failure a blank ItemAlpha comes back.
        /// </summary>
        public ItemAlpha GetItemAlpha(string propertyName, int itemNumber)
        { 
            ItemAlpha itemAlpha = new ItemAlpha();
            if (_fileNum != 0)
            {
                try
                {
                    var genRec = new GenericRecord<PJDMeetingMinutes>(_fileNum, _dataFolder, RecordNum, DataMapper);
                    string fieldName = DataMapper.GetFieldMapping(propertyName);
                    int fieldId = genRec.Dictionary.GetFieldNum(fieldName);
                    itemAlpha = genRec.Dictionary.GetItemAlpha(fieldId, itemNumber);
                    itemAlpha.FieldID = fieldId;
                    itemAlpha.FileID = _fileNum;
                    itemAlpha.ItemID = itemNumber;
                }
                catch (Exception)
                {
                }
            }

            return itemAlpha;
        }
        public IEnumerable<ItemAlpha> GetComboItems(string propertyName)
        {
            List<ItemAlpha> list = new List<ItemAlpha>();
            if (_fileNum != 0)
            {
                try
                {
                    var genRec = new GenericRecord<PJDMeetingMinutes>(_fileNum, _dataFolder, RecordNum, DataMapper);
                    string fieldName = DataMapper.GetFieldMapping(propertyName);
                    int fieldId = genRec.Dictionary.GetFieldNum(fieldName);
                    var fieldDef = genRec.Dictionary.GetFieldDef(fieldId);
                    // Item numbers run from 1 to NumItems inclusive; a field with 3 items yields
                    // items 1, 2 and 3. A failure part way through keeps the items already added.
                    for (var itemNumber = 1; itemNumber <= fieldDef.NumItems; itemNumber++)
                    {
                        var item = genRec.Dictionary.GetItemAlpha(fieldId, itemNumber);
                        item.FieldID = fieldId;
                        item.FileID = _fileNum;
                        item.ItemID = itemNumber;
                        list.Add(item);
                    }
                }
                catch (Exception)
                {
                }
            }

            return list;
        }

        /// <summary>
        /// A Dictionary that maps a property name to its corresponding description in the database's field definition
        /// </summary>
        public readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary
            <string, string>() 
        {{"MeetingMinutesIndex", "Meeting Minutes Index"}, 
{"JobIndex", "Job Index"}, 
{"Type", "Type"}, 
{"Number", "Number"}, 
{"MeetingDate", "Meeting Date"}, 
{"Purpose", "Purpose"}, 
{"Location", "Location"}, 
{"StartTime", "Start Time"}, 
{"EndTime", "End Time"}, 
{"NextDate", "Next Date"}, 
{"NextTime", "Next Time"}, 
{"CcField", "Cc Field"}, 
{"MNUMSortKey", "MNUM Sort Key"}, 
{"Row_ID", "Row ID"}, 
{"Row_Version", "Row Version"}, 
};

        /// <summary>
        /// Returns the human readable description for the given property name
        /// </summary>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        public string GetHumanReadableDescription(string propertyName)
        {
            // A null name is refused because Dictionary.TryGetValue would throw on it; an unknown
            // name returns null instead.
            if (propertyName == null) throw new ArgumentNullException("propertyName");
            string description;
            PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out description);
            return description;
        }
		
		/// <summary>
		/// This method overrides the base repository method to allow us to set the QualifiedRepositoryName to the qualified name of the
        /// repository that should own it. This allows us to ask an object who made it.
		/// </summary>
		/// <param name="entity"></param>
		public override void Initialize(PJDMeetingMinutes entity)
		{
			entity.RepositoryQualifiedName = QualifiedName;
			// New entities are marked EditedState.Add so later saves treat them as inserts.
			entity.EditedState = EditedState.Add;
        }

        /// <summary>
        /// Returns the database field name mapped to the given property name.
        /// </summary>
        public string GetFieldNameForProperty(string propertyName)
        {
            return DataMapper.GetFieldMapping(propertyName);
        }

	    public override string QualifiedName
        {
            get
            {
                return QName;
            }
        }

        /// <summary>
        /// Create a transient variable to handle Get/Save for individual fields and file level
        /// -- we need this property because the _dataMapper is referenced in Get, Update, Delete, Add, Exists, and Remove
        /// </summary>
        private PJDMeetingMinutesDataMapper DataMapper => _dataMapper ?? (_dataMapper = new PJDMeetingMinutesDataMapper(GetFieldDef));
    }
}
