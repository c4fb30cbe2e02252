/*
 * Reads, counts and edits weather and site condition count rows in the field reports file using
 * GenericRecord cursors. OpenSession has to run first, for example through the connection
 * constructor, because a file number of zero turns most methods into no-ops. Every operation opens
 * a fresh record on the same file, record number and shared lazily built mapper. Get, Add, Remove
 * and Update locate rows by primary key on index 0, while the observation count scans a secondary
 * index for one field report. Updates write only when the stored DateTimeStamp still matches the
 * caller's.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class PJFRWeatherSiteConditionCountRepository : RepositoryBase<PJFRWeatherSiteConditionCount, PJFRWeatherSiteConditionCountKey>, IPJFRWeatherSiteConditionCountRepository, IObservationCountRepository
    {
        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.PJFRWeatherSiteConditionCountRepository";
        private const int RecordNum = 11;

        private PJFRWeatherSiteConditionCountDataMapper _dataMapper;

        public int GetObservationCount(double frid)
        {
            // Counts the rows gathered for this field report, so the result is 0 when no row
            // matches.
            return GetListByFieldReport(frid).Count();
        }

        private IEnumerable<PJFRWeatherSiteConditionCount> GetListByFieldReport(double fieldReportIndex)
        {
            // Fails with NotImplementedException if no session was opened, instead of returning an
            // empty list.
            if (_fileNum == 0) throw new NotImplementedException();

            var list = new List<PJFRWeatherSiteConditionCount>();

            var rec = new GenericRecord<PJFRWeatherSiteConditionCount>(_fileNum, _dataFolder, RecordNum, DataMapper)
            {
                Data = new PJFRWeatherSiteConditionCount
                {
                    Field_Report_Index = fieldReportIndex
                }
            };
            const int fieldReportIndexIndex = 15;
            // Positions at the first row whose key on this index is at least the requested field
            // report index. For example, stored values 7, 7, 7, 9 with an argument of 7 yield
            // three rows.
            var status = rec.FetchGE(fieldReportIndexIndex);

            // Index order keeps matching rows together, so the loop stops at the first row that
            // belongs to another report or when a fetch fails.
            while (status && rec.Data.Field_Report_Index.Equals(fieldReportIndex))
            {
                list.Add(rec.Data);
                // Gives the cursor a new object so the row just added to the list keeps its values
                // when the next row is fetched.
                rec.Data = new PJFRWeatherSiteConditionCount();
                status = rec.FetchNext(fieldReportIndexIndex);
            }
            return list;
        }

        public PJFRWeatherSiteConditionCountRepository()
        {
        }

        public PJFRWeatherSiteConditionCountRepository(IPervasiveConnect connection)
        {
            // Resolves the file number of FIELDREPORTS.PJF through the connection and opens the
            // session with it.
            OpenSession(connection.dataFolder, connection.GetFileNum("FIELDREPORTS.PJF", 0));
        }

        public override void OpenSession(string dataFolder, int fileNum)
        {
            // Opens the folder in read cursor mode and stores the file number that all other
            // methods check.
            _dataFolder = new DataFolder(dataFolder, CursorMode.Read, "", "");
            _fileNum = fileNum;
        }

        public override PJFRWeatherSiteConditionCount Get(PJFRWeatherSiteConditionCountKey key)
        {
            if (_fileNum != 0)
            {
                var rec = new GenericRecord<PJFRWeatherSiteConditionCount>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new PJFRWeatherSiteConditionCount { PrimaryKey = key }
                };
                const int indexNum = 0;
                var status = rec.FetchEQ(indexNum);
                if (status)
                {
                    // The loaded entity is tagged with this repository's qualified name.
                    rec.Data.RepositoryQualifiedName = QName;
                    return rec.Data;
                }
            }
            // Reached when the key is not found or no session is open.
            return null;
        }

        public override void Add(PJFRWeatherSiteConditionCount entity)
        {
            if (_fileNum != 0)
            {
                var rec = new GenericRecord<PJFRWeatherSiteConditionCount>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = entity
                };
                rec.Insert();

                const int indexNum = 0;
                // Reads the inserted row back by primary key, and throws DataException if it
                // cannot be found.
                if (!rec.FetchEQ(indexNum))
                {
                    throw new DataException($"Data Conflict: {nameof(PJFRWeatherSiteConditionCount)} could not be added.");
                }
            }
        }

        public override void Remove(PJFRWeatherSiteConditionCountKey key)
        {
            if (_fileNum != 0)
            {
                var rec = new GenericRecord<PJFRWeatherSiteConditionCount>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new PJFRWeatherSiteConditionCount { PrimaryKey = key }
                };
                const int indexNum = 0;
                // A missing key is ignored silently, and nothing is deleted.
                var status = rec.FetchEQ(indexNum, true);
                if (status)
                {
                    rec.Delete();
                }
            }
        }

        public override void Update(PJFRWeatherSiteConditionCount entity)
        {
            if (_fileNum != 0)
            {
                var rec = new GenericRecord<PJFRWeatherSiteConditionCount>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new PJFRWeatherSiteConditionCount { PrimaryKey = entity.PrimaryKey }
                };
                const int indexNum = 0;
                var status = rec.FetchEQ(indexNum, true);
                if (status)
                {
                    // Optimistic check: the write goes ahead only if the timestamp on disk equals
                    // the one the caller loaded.
                    if (rec.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                    {
                        rec.Data = entity;
                        rec.Update();
                        // Fetches the row again by primary key after the write.
                        rec.FetchEQ(indexNum);
                    }
                    else
                    {
                        // Unlocks records first, then throws with the currently stored row, so the
                        // caller can see what changed.
                        rec.UnlockAllRecords();
                        throw new DataConflictWithObjectException($"Data Conflict:  {nameof(PJFRWeatherSiteConditionCount)} has changed.", rec.Data);
                    }
                }
                else
                {
                    // A row that no longer exists is reported as a conflict with a null object.
                    throw new DataConflictWithObjectException($"Data Conflict:  {nameof(PJFRWeatherSiteConditionCount)} has changed.", null);
                }
            }
        }

        public ushort GetFieldLength<PJFRWeatherSiteConditionCount>(string propertyName)
        {
            ushort fieldLength = 0;
            if (_fileNum != 0)
            {
                try
                {
                    var rec = new GenericRecord<PJFRWeatherSiteConditionCount>(_fileNum, _dataFolder, RecordNum, DataMapper);
                    var mappedFieldName = DataMapper.GetFieldMapping(propertyName);
                    var fieldNum = rec.Dictionary.GetFieldNum(mappedFieldName);
                    // Maps the property to its field name, then takes that field's length from the
                    // record's dictionary.
                    fieldLength = (ushort)rec.Dictionary.GetFieldDef(fieldNum).FieldLength;
                }
                catch (Exception)
                {
                    //ignore the exception
                }
            }
            // Returns 0 if no session is open or if the mapping or dictionary lookup throws, since
            // the exception is swallowed.
            return fieldLength;
        }

        public override void Initialize(PJFRWeatherSiteConditionCount entity)
        {
            entity.RepositoryQualifiedName = QualifiedName;
            // Marks the entity as new and tags it with this repository's qualified name.
            entity.EditedState = EditedState.New;
        }

        public override string QualifiedName => QName;

    
        /// <summary>
        /// Builds the mapper once on first access and reuses it for every record this repository
        /// creates.
        /// </summary>
        private PJFRWeatherSiteConditionCountDataMapper DataMapper => _dataMapper ?? (_dataMapper = new PJFRWeatherSiteConditionCountDataMapper());
    }
}
