/*
 * Stores and retrieves meeting-minutes custom-field records, keyed by a double, through Sage CRE
 * `GenericRecord` objects on record number 15. `OpenSession` must set a non-zero file number
 * before any operation acts. While it is 0, reads return null and writes do nothing. Each
 * operation builds its own `GenericRecord`, and all of them share one lazily created data mapper.
 */
using System;
using System.Data;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class PJDMeetingMinutesCustomFieldsRepository : RepositoryBase<PJDMeetingMinutesCustomFields, double>, IPJDMeetingMinutesCustomFieldsRepository
    {
        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.PJDMeetingMinutesCustomFieldsRepository";
        private const int RecordNum = 15;
           private VelreLor.AcctgInfrastructure.DataMappers.PJDMeetingMinutesCustomFieldsDataMapper _dataMapper;

        public override void OpenSession(string dataFolder, int fileNum)
        {
          _dataFolder = new DataFolder(dataFolder);
          _fileNum = fileNum;
        }

        /// <summary>
        /// Returns null when the session is unopened or no record matches the key; otherwise the
        /// entity is stamped with this repository's name.
        /// </summary>
        public override PJDMeetingMinutesCustomFields Get(double key)
        {
          if (_fileNum != 0)
          {
             	var pvEntity = new GenericRecord<PJDMeetingMinutesCustomFields>(_fileNum, _dataFolder, RecordNum, DataMapper)
					{
						Data = new PJDMeetingMinutesCustomFields { PrimaryKey = key }
					};

              	if (pvEntity.FetchEQ(0, false))
                {
                    pvEntity.Data.RepositoryQualifiedName = QName;
                    return pvEntity.Data;
                }
          }

            return null;
        }

    
    	public override void Add(PJDMeetingMinutesCustomFields entity)
        {
          if (_fileNum == 0)
          {
            return;
          }
          
             	// Unlike the attendee repository, the caller's `Row_ID` is left as is when
             	// inserting.
             	var pvEntity = new GenericRecord<PJDMeetingMinutesCustomFields>(_fileNum, _dataFolder, RecordNum, DataMapper)
					{
						Data = entity
					};

          	pvEntity.Insert();
          	// A record that cannot be re-read by key after the insert is reported as a
          	// `DataException`.
          	if (!pvEntity.FetchEQ(0, false))
          	{
				throw new DataException(string.Format("Data Conflict: PJDMeetingMinutesCustomFields could not be added."));
          	}
		}

        public override void Remove(double key)
        {
          if (_fileNum != 0)
          {
              	var pvEntity = new GenericRecord<PJDMeetingMinutesCustomFields>(_fileNum, _dataFolder, RecordNum, DataMapper)
					{
						Data = new PJDMeetingMinutesCustomFields { PrimaryKey = key }
					};

              	// Uses `FetchEQ` with true rather than `Exists` before deleting; a missing key is
              	// ignored.
              	if (pvEntity.FetchEQ(0, true))
                {
                    pvEntity.Delete();
                }
          }
        }

        public override void Update(PJDMeetingMinutesCustomFields entity)
        {
          if (_fileNum == 0)
          {
            return;
          }
          
             	var pvEntity = new GenericRecord<PJDMeetingMinutesCustomFields>(_fileNum, _dataFolder, RecordNum, DataMapper)
					{
						Data = new PJDMeetingMinutesCustomFields { PrimaryKey = entity.PrimaryKey }
					};

          	if (pvEntity.FetchEQ(0, true))
          	{
                 	// Writes the caller's entity only when the stored `DateTimeStamp` still equals
                 	// the loaded one; no `Row_ID` comparison is made here.
                 	if (pvEntity.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
            		{
					  pvEntity.Data = entity;
					  pvEntity.Update();
					  pvEntity.FetchEQ(0, false);             
            			return; // Success
            		}

              		// On a timestamp mismatch, the fetch made with true is released with
              		// `UnlockAllRecords` before the stored version is thrown back to the caller.
              		pvEntity.UnlockAllRecords();
					throw new DataConflictWithObjectException(string.Format("Data Conflict:  PJDMeetingMinutesCustomFields has changed."), pvEntity.Data);
          	}
          	else {
				// A missing record gets the same message as a changed one, but with no stored
				// object attached.
				throw new DataConflictWithObjectException(string.Format("Data Conflict:  PJDMeetingMinutesCustomFields has changed."), null);
			}
        }

		public override void Initialize(PJDMeetingMinutesCustomFields entity)
		{
			entity.RepositoryQualifiedName = QualifiedName;
			entity.EditedState = EditedState.New;
		}

	    public override string QualifiedName
        {
            get { return QName; }
        }

        private VelreLor.AcctgInfrastructure.DataMappers.PJDMeetingMinutesCustomFieldsDataMapper DataMapper
        {
            // This mapper is constructed without a field-definition callback, and the class keeps
            // no field-definition cache.
            get { return _dataMapper ?? (_dataMapper = new VelreLor.AcctgInfrastructure.DataMappers.PJDMeetingMinutesCustomFieldsDataMapper()); }
        }


    }
}
