/*
 * Reads, counts and edits subcontractor count rows in the field reports file through GenericRecord
 * cursors. A repository does nothing until OpenSession sets the data folder and a nonzero file
 * number, which the connection constructor does for you. Each method builds its own record on the
 * same file, record number and lazily created data mapper. Lookups and edits go through index 0 by
 * primary key, while observation counting walks a secondary index by field report. Update uses the
 * stored DateTimeStamp for optimistic concurrency.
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
    public class PJFRSubcontractorCountRepository : RepositoryBase<PJFRSubcontractorCount, PJFRSubcontractorCountKey>, IPJFRSubcontractorCountRepository, IObservationCountRepository
    {
        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.PJFRSubcontractorCountRepository";
        private const int RecordNum = 8;

        private PJFRSubcontractorCountDataMapper _dataMapper;

        public int GetObservationCount(double frid)
        {
            // Counts the rows collected for this field report, so the result is 0 when none match.
            return  GetListByFieldReport(frid).Count();
        }

        private IEnumerable<PJFRSubcontractorCount> GetListByFieldReport(double fieldReportIndex)
        {
            // A zero file number means OpenSession never ran, as with the parameterless
            // constructor, and this method throws instead of returning an empty list.
            if (_fileNum == 0) throw new NotImplementedException();

            var list = new List<PJFRSubcontractorCount>();

            var rec = new GenericRecord<PJFRSubcontractorCount>(_fileNum, _dataFolder, RecordNum, DataMapper)
            {
                Data = new PJFRSubcontractorCount
                {
                    Field_Report_Index = fieldReportIndex                   
                }
            };
            const int fieldReportIndexIndex = 12;
            // FetchGE starts at the first row whose value on this index is at or above the field
            // report index. For example, stored values 42, 42, 43 with an argument of 42 give two
            // matches.
            var status = rec.FetchGE(fieldReportIndexIndex);

            // Rows come back in index order, so the first row with a different field report index
            // ends the run.
            while (status && rec.Data.Field_Report_Index.Equals(fieldReportIndex))
            {
                list.Add(rec.Data);
                // A fresh object is given to the record before the next fetch, so the entity
                // already added to the list is not reused for the next row.
                rec.Data = new PJFRSubcontractorCount();
                status = rec.FetchNext(fieldReportIndexIndex);
            }
            return list;
        }

        public PJFRSubcontractorCountRepository()
        {
        }

        public PJFRSubcontractorCountRepository(IPervasiveConnect connection)
        {
            // Looks up the file number of FIELDREPORTS.PJF from the connection and opens the
            // session with it.
            OpenSession(connection.dataFolder, connection.GetFileNum("FIELDREPORTS.PJF", 0));
        }

        public override void OpenSession(string dataFolder, int fileNum)
        {
            // The folder is opened in CursorMode.Read. Every method below depends on these two
            // fields.
            _dataFolder = new DataFolder(dataFolder, CursorMode.Read, "", "");
            _fileNum = fileNum;
        }

        public override PJFRSubcontractorCount Get(PJFRSubcontractorCountKey key)
        {
            if (_fileNum != 0)
            {
                var rec = new GenericRecord<PJFRSubcontractorCount>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new PJFRSubcontractorCount {PrimaryKey = key}
                };
                const int indexNum = 0;
                var status = rec.FetchEQ(indexNum);
                if (status)
                {
                    // Stamps the loaded entity with this repository's name, as Initialize does for
                    // new entities.
                    rec.Data.RepositoryQualifiedName = QName;
                    return rec.Data;
                }
            }
            // Also returned when no session is open.
            return null;
        }

        public override void Add(PJFRSubcontractorCount entity)
        {
            if (_fileNum != 0)
            {
                var rec = new GenericRecord<PJFRSubcontractorCount>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = entity
                };
                rec.Insert();

                const int indexNum = 0;
                // Inserting alone does not confirm success, so the row is read back by its primary
                // key, and a failed read raises a DataException.
                if (!rec.FetchEQ(indexNum))
                {
                    throw new DataException($"Data Conflict: {nameof(PJFRSubcontractorCount)} could not be added.");
                }
            }
        }

        public override void Remove(PJFRSubcontractorCountKey key)
        {
            if (_fileNum != 0)
            {
                var rec = new GenericRecord<PJFRSubcontractorCount>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new PJFRSubcontractorCount {PrimaryKey = key}
                };
                const int indexNum = 0;
                // The true argument is passed on every fetch that comes before a change. When the
                // key is missing, nothing is deleted and no error is raised.
                var status = rec.FetchEQ(indexNum, true);
                if (status)
                {
                    rec.Delete();
                }
            }
        }

        public override void Update(PJFRSubcontractorCount entity)
        {
            if (_fileNum != 0)
            {
                var rec = new GenericRecord<PJFRSubcontractorCount>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new PJFRSubcontractorCount {PrimaryKey = entity.PrimaryKey}
                };
                const int indexNum = 0;
                var status = rec.FetchEQ(indexNum, true);
                if (status)
                {
                    // A changed DateTimeStamp means someone else wrote the row after the caller
                    // read it, so the caller's copy is not written.
                    if (rec.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                    {
                        rec.Data = entity;
                        rec.Update();
                        // Re-reads the row by its primary key after the write.
                        rec.FetchEQ(indexNum);
                    }
                    else
                    {
                        // Releases record locks before throwing, and the exception carries the row
                        // as it is now stored.
                        rec.UnlockAllRecords();
                        throw new DataConflictWithObjectException($"Data Conflict:  {nameof(PJFRSubcontractorCount)} has changed.", rec.Data);
                    }
                }
                else
                {
                    // A missing row is reported as the same conflict, with no object attached.
                    throw new DataConflictWithObjectException($"Data Conflict:  {nameof(PJFRSubcontractorCount)} has changed.", null);
                }
            }
        }
  
        public ushort GetFieldLength<PJFRSubcontractorCount>(string propertyName)
        {
            ushort fieldLength = 0;
            if (_fileNum != 0)
            {
                try
                {
                    var rec = new GenericRecord<PJFRSubcontractorCount>(_fileNum, _dataFolder, RecordNum, DataMapper);
                    var mappedFieldName = DataMapper.GetFieldMapping(propertyName);
                    var fieldNum = rec.Dictionary.GetFieldNum(mappedFieldName);
                    // Finds the property's mapped field name in the data mapper, then reads the
                    // field length from the file's dictionary.
                    fieldLength = (ushort)rec.Dictionary.GetFieldDef(fieldNum).FieldLength; 
                }
                catch (Exception)
                {
                    //ignore the exception
                }
            }
            // Stays 0 when no session is open or when any step of the lookup throws.
            return fieldLength;
        }
        public override void Initialize(PJFRSubcontractorCount entity)
        {
            entity.RepositoryQualifiedName = QualifiedName;
            entity.EditedState = EditedState.New;
        }

        public override string QualifiedName => QName;

        /// <summary>
        /// The mapper is created on first use and kept for the life of this repository.
        /// </summary>
        private PJFRSubcontractorCountDataMapper DataMapper => _dataMapper ?? (_dataMapper = new PJFRSubcontractorCountDataMapper());
    }
}
