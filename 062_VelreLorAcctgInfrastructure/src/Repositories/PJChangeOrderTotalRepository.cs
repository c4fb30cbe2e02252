/*
 * Reads and writes PJChangeOrderTotal records in the file that the connection reports for
 * "DOCUMENT.PJD". Each call builds a short-lived GenericRecord from the stored file number, the
 * data folder, record number 23 and a mapper created on first use. When the file number is 0,
 * every operation does nothing, and Get returns null. Update and Remove fetch with a lock before
 * changing a record, and Update compares DateTimeStamp values so a record saved by someone else
 * since it was read is not overwritten.
 */
using System;
using System.Data;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class PJChangeOrderTotalRepository : RepositoryBase<PJChangeOrderTotal, double>, IPJChangeOrderTotalRepository
    {
        private const String QName = "VelreLor.AcctgInfrastructure.Repositories.PJChangeOrderTotalRepository";
        private const Int32 RecordNum = 23;
        private PJChangeOrderTotalDataMapper _dataMapper;

        public PJChangeOrderTotalRepository(IPervasiveConnect connect)
        {
            OpenSession(connect.dataFolder, connect.GetFileNum("DOCUMENT.PJD", 0));
        }

        public override void OpenSession(String dataFolder, Int32 fileNum)
        {
            //Only creates an object, not a connection to Pervasive
            _dataFolder = new DataFolder(dataFolder, CursorMode.None, "", "");
            _fileNum = fileNum;
        }

        public override PJChangeOrderTotal Get(double key)
        {
            if (_fileNum != 0)
            {
                GenericRecord<PJChangeOrderTotal> rec = new GenericRecord<PJChangeOrderTotal>(_fileNum, _dataFolder, RecordNum, DataMapper);
                // Only the key is set, and FetchEQ fills rec.Data from the stored record with that
                // key.
                rec.Data = new PJChangeOrderTotal { PrimaryKey = key };
                if (rec.FetchEQ())
                {
                    // Initialize stamps new entities with the same constant through QualifiedName.
                    rec.Data.RepositoryQualifiedName = QName;
                    return rec.Data;
                }
            }
            return null;
        }

        public override void Add(PJChangeOrderTotal entity)
        {
            if (_fileNum != 0)
            {
                GenericRecord<PJChangeOrderTotal> rec = new GenericRecord<PJChangeOrderTotal>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = entity };
                rec.Insert();
                // The insert is confirmed by fetching the entity's key back. If it is not found, a
                // DataException is thrown and nothing is returned.
                if (!rec.FetchEQ())
                {
                    throw new DataException(String.Format("Data Conflict: PJChangeOrderTotal could not be added."));
                }
            }
        }
        public override void Remove(double key)
        {
            if (_fileNum != 0)
            {
                GenericRecord<PJChangeOrderTotal> rec = new GenericRecord<PJChangeOrderTotal>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PJChangeOrderTotal { PrimaryKey = key } };
                // A key with no stored record is ignored, so Remove never reports a missing
                // record.
                if (rec.FetchEQ(0, true))
                {
                    rec.Delete();
                }
            }
        }
        public override void Update(PJChangeOrderTotal entity)
        {
            if (_fileNum != 0)
            {
                GenericRecord<PJChangeOrderTotal> rec = new GenericRecord<PJChangeOrderTotal>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PJChangeOrderTotal { PrimaryKey = entity.PrimaryKey } };
                if (rec.FetchEQ(0, true))
                {
                    // For example, a caller reads a record stamped T1, then another writer saves
                    // it as T2. T2 differs from T1, so the lock is released and the exception
                    // carries the current stored record instead of writing over it.
                    if (rec.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                    {
                        rec.Data = entity;
                        rec.Update();
                        // The stored record is read again by key after the write.
                        rec.FetchEQ();
                    }
                    else
                    {
                        rec.UnlockAllRecords();
                        throw new DataConflictWithObjectException(String.Format("Data Conflict:  PJChangeOrderTotal has changed."), rec.Data);
                    }
                }
                else
                {
                    // No record with the entity's key exists, so the exception carries null rather
                    // than a current record.
                    throw new DataConflictWithObjectException(String.Format("Data Conflict:  PJChangeOrderTotal has changed."), null);
                }
            }
        }

        public override void Initialize(PJChangeOrderTotal entity)
        {
            entity.RepositoryQualifiedName = QualifiedName;
            // Marks the entity as Virtual without touching storage.
            entity.EditedState = EditedState.Virtual;
        }

        public override String QualifiedName
        {
            get { return QName; }
        }

        private PJChangeOrderTotalDataMapper DataMapper
        {
            get
            {
                return _dataMapper ?? (_dataMapper = new PJChangeOrderTotalDataMapper());
            }
        }
    }


}
