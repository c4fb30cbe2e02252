/*
 * Stores and retrieves meeting-minutes attendee records through Sage CRE `GenericRecord` objects.
 * It also exposes field metadata, combo-box items and display descriptions for the entity's
 * properties. A session must be opened first, through the connection constructor or `OpenSession`,
 * because every operation checks `_fileNum` and does nothing, or returns false, null or an empty
 * result, while it is 0. Each call builds a fresh `GenericRecord` for record number 14 and fills
 * it with a key-only entity or the caller's entity. The lazily created data mapper and the
 * `_fieldDefs` cache are shared by all calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class PJDMeetingMinutesAttendeeRepository : RepositoryBase<PJDMeetingMinutesAttendee, PJDMeetingMinutesAttendeeKey>, IPJDMeetingMinutesAttendeeRepository
    {
        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.PJDMeetingMinutesAttendeeRepository";
        /// <summary>
        /// Record number passed to every `GenericRecord` this repository creates.
        /// </summary>
        private const int RecordNum = 14;
        private VelreLor.AcctgInfrastructure.DataMappers.PJDMeetingMinutesAttendeeDataMapper _dataMapper;
        /// <summary>
        /// Cache of field definitions keyed by property name, filled by `GetFieldDef` only when a
        /// lookup succeeds.
        /// </summary>
        private readonly Dictionary<string, FieldDef> _fieldDefs = new Dictionary<string, FieldDef>();

        /// <summary>
        /// Maps property names to display text for `GetHumanReadableDescription`; lookups use the
        /// default case-sensitive string comparer.
        /// </summary>
        public readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>
        {
          {"MeetingMinutesIndex","Meeting Minutes Index"},
          {"AttendeeSequence","Attendee Sequence"},
          {"Jobindex","Job index"},
          {"Regularattendee","Regular attendee"},
          {"Attended","Attended"},
          {"Comments","Comments"},
          {"Row_ID","Row ID"},
          {"Row_Version","Row Version"},
        };


        /// <summary>
        /// Leaves the session unopened, so callers must call `OpenSession` before any data
        /// operation has an effect.
        /// </summary>
        public PJDMeetingMinutesAttendeeRepository()
        {
        }

        public PJDMeetingMinutesAttendeeRepository(IPervasiveConnect connection)
        {
            // The file number comes from the connection's lookup of `DOCUMENT.PJD`.
            OpenSession(connection.dataFolder, connection.GetFileNum("DOCUMENT.PJD"));
        }

        public override void OpenSession(string dataFolder, int fileNum)
        {
          _dataFolder = new DataFolder(dataFolder);
          _fileNum = fileNum;
        }

    	public bool Exists(PJDMeetingMinutesAttendeeKey key)
    	{
			if (_fileNum == 0) return false;
			var pvEntity = new GenericRecord<PJDMeetingMinutesAttendee>(_fileNum, _dataFolder, RecordNum, DataMapper)
            {
               Data = new PJDMeetingMinutesAttendee {  PrimaryKey = key }
            };

            // Checks for a matching record without returning its data; the caller's key is the
            // only data set on the probe entity.
            return pvEntity.Exists(0, false);
		}

        public override PJDMeetingMinutesAttendee Get(PJDMeetingMinutesAttendeeKey key)
        {
          if (_fileNum != 0)
          {
             	var pvEntity = new GenericRecord<PJDMeetingMinutesAttendee>(_fileNum, _dataFolder, RecordNum, DataMapper)
					{
						Data = new PJDMeetingMinutesAttendee { PrimaryKey = key }
					};

              	// On a hit, the fetched entity is stamped with this repository's name before it is
              	// returned; a miss or a closed session yields null.
              	if (pvEntity.FetchEQ(0, false))
                {
                    pvEntity.Data.RepositoryQualifiedName = QName;
                    return pvEntity.Data;
                }
          }

            return null;
        }

    
    	public override void Add(PJDMeetingMinutesAttendee entity)
        {
          if (_fileNum == 0)
          {
            return;
          }
          
		  // `Row_ID` is cleared so the caller's value is not written on insert.
		  entity.Row_ID = null;             
             	var pvEntity = new GenericRecord<PJDMeetingMinutesAttendee>(_fileNum, _dataFolder, RecordNum, DataMapper)
					{
						Data = entity
					};

          	pvEntity.Insert();
          	// Re-reads the record by key after inserting; if the read finds nothing, the add is
          	// reported as a `DataException` instead of failing silently.
          	if (!pvEntity.FetchEQ(0, false))
          	{
				throw new DataException(string.Format("Data Conflict: PJDMeetingMinutesAttendee could not be added."));
          	}
		}

        public override void Remove(PJDMeetingMinutesAttendeeKey key)
        {
          if (_fileNum != 0)
          {
              	var pvEntity = new GenericRecord<PJDMeetingMinutesAttendee>(_fileNum, _dataFolder, RecordNum, DataMapper)
					{
						Data = new PJDMeetingMinutesAttendee { PrimaryKey = key }
					};

              	// Unlike `Exists`, this call passes true as its second argument before deleting; a
              	// key with no record is ignored without error.
              	if (pvEntity.Exists(0, true))
                {
                    pvEntity.Delete();
                }
          }
        }

        public override void Update(PJDMeetingMinutesAttendee entity)
        {
          if (_fileNum == 0)
          {
            return;
          }
          
             	var pvEntity = new GenericRecord<PJDMeetingMinutesAttendee>(_fileNum, _dataFolder, RecordNum, DataMapper)
					{
						Data = new PJDMeetingMinutesAttendee { PrimaryKey = entity.PrimaryKey }
					};

          	// Reads the stored record with the same true flag that the conflict paths below
          	// release with `UnlockAllRecords`.
          	if (pvEntity.FetchEQ(0, true))
          	{
                 	// Optimistic concurrency check: if the stored `DateTimeStamp` differs from the
                 	// one the caller loaded, someone else saved in between, and the stored version
                 	// travels with the exception.
                 	if (!pvEntity.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
            		{
	              		pvEntity.UnlockAllRecords();
						throw new DataConflictWithObjectException(string.Format("Data Conflict:  DateTimeStamp has changed."), pvEntity.Data);
            		}
                 	// `Row_ID` is treated as immutable; a caller entity whose `Row_ID` differs
                 	// from the stored one is rejected even when the timestamps match.
                 	if (!pvEntity.Data.Row_ID.Equals(entity.Row_ID))
            		{
            			pvEntity.UnlockAllRecords();
						throw new DataConflictWithObjectException(string.Format("Data Conflict:  Row_ID cannot be changed."), pvEntity.Data);
            		}
					// Only after both checks pass is the caller's entity written; it is then
					// re-read by key.
					pvEntity.Data = entity;            
					pvEntity.Update();
					pvEntity.FetchEQ(0, false);             
          	}
          	else {
				// A record missing at update time is reported as a conflict with no stored object
				// attached.
				throw new DataConflictWithObjectException(string.Format("Data Conflict:  PJDMeetingMinutesAttendee does not exist."), null);
			}
        }

        public ushort GetFieldLength(string propertyName)
        {
            // Narrows the cached definition's length to `ushort`.
            return (ushort) GetFieldDef(propertyName).FieldLength;
        }

        public Sage.Data.CRE.Transactional.FieldDef GetFieldDef(string propertyName)
        {
            // Cache hit returns immediately without touching the data file.
            if (_fieldDefs.ContainsKey(propertyName))
            {
                return _fieldDefs[propertyName];
            }

            var returnValue = default(Sage.Data.CRE.Transactional.FieldDef);
            if (_fileNum == 0)
                return returnValue;
            // Resolves property name to field name through the mapper, then to a field number and
            // definition through the file's dictionary.
            try
            {
                var pvEntity = new GenericRecord<PJDMeetingMinutesAttendee>(_fileNum, _dataFolder, RecordNum, DataMapper);

                var  fieldNumRetrieved = DataMapper.GetFieldMapping(propertyName);

                var fieldNum = pvEntity.Dictionary.GetFieldNum(fieldNumRetrieved);

                returnValue = pvEntity.Dictionary.GetFieldDef(fieldNum);
                _fieldDefs.Add(propertyName, returnValue);
            }
                // ReSharper disable once EmptyGeneralCatchClause
            catch(Exception)
            {
            }

            return returnValue;
        }

        public ItemAlpha GetItemAlpha(string propertyName, int itemNumber)
        {
          var returnValue = default(Sage.Data.CRE.Transactional.ItemAlpha);
          if (_fileNum == 0)
            return returnValue;
          try
          {
                var pvEntity = new GenericRecord<PJDMeetingMinutesAttendee>(_fileNum, _dataFolder, RecordNum, DataMapper);
            
                var fieldNumRetrieved = DataMapper.GetFieldMapping(propertyName);

                var fieldNum = pvEntity.Dictionary.GetFieldNum(fieldNumRetrieved);

                returnValue = pvEntity.Dictionary.GetItemAlpha(fieldNum, itemNumber);
                // The item returned by the dictionary is stamped with the field, file and item
                // numbers used to look it up.
                returnValue.FieldID = fieldNum;
                returnValue.FileID = _fileNum;
                returnValue.ItemID = itemNumber;
          }
            // ReSharper disable once EmptyGeneralCatchClause
            catch(Exception)
          {
          }

          return returnValue;
        }


        public IEnumerable<ItemAlpha> GetComboItems(string propertyName)
        {
            var returnValue = new List<ItemAlpha>();
            if (_fileNum == 0)
                return returnValue;
            try
            {
                var pvEntity = new GenericRecord<PJDMeetingMinutesAttendee>(_fileNum, _dataFolder, RecordNum, DataMapper);

                var fieldNumRetrieved = DataMapper.GetFieldMapping(propertyName);

                var fieldNum = pvEntity.Dictionary.GetFieldNum(fieldNumRetrieved);

                var fieldDef = pvEntity.Dictionary.GetFieldDef(fieldNum);
                // Items are numbered from 1 to `NumItems` inclusive; for example, `NumItems` = 3
                // yields items 1, 2 and 3.
                for (var item = 1; item <= fieldDef.NumItems; item++)
                {
                    var tmpValue = pvEntity.Dictionary.GetItemAlpha(fieldNum, item);
                    tmpValue.FieldID = fieldNum;
                    tmpValue.FileID = _fileNum;
                    tmpValue.ItemID = item;
                    returnValue.Add(tmpValue);
                }
            }
            // ReSharper disable once EmptyGeneralCatchClause
            catch(Exception)
            {
            }

            return returnValue;
        }

        public string GetHumanReadableDescription(string propertyName)
        {
            if (propertyName == null)
            {
                throw new ArgumentNullException("propertyName");
            }
            string message;
            // `TryGetValue` leaves the message null when the name is not mapped; for example,
            // "Jobindex" gives "Job index" but "JobIndex" gives null.
            PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out message);
            return message;
        }

	    public override void Initialize(PJDMeetingMinutesAttendee entity)
		{
			entity.RepositoryQualifiedName = QualifiedName;
			// Marks the entity as new and ties it to this repository's name.
			entity.EditedState = EditedState.New;
		}

        public string GetFieldNameForProperty(string propertyName)
        {
            return DataMapper.GetFieldMapping(propertyName);
        }

    	public override string QualifiedName
        {
            get { return QName; }
        }

        private VelreLor.AcctgInfrastructure.DataMappers.PJDMeetingMinutesAttendeeDataMapper DataMapper
        {
            // The mapper is built once, on first use, and is given `GetFieldDef` as a delegate, so
            // it can look up field definitions through this repository's cache.
            get { return _dataMapper ?? (_dataMapper = new VelreLor.AcctgInfrastructure.DataMappers.PJDMeetingMinutesAttendeeDataMapper(GetFieldDef)); }
        }


    }
}
