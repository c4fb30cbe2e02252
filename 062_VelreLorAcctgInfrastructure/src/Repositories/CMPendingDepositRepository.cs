/*
 * Stores CMPendingDeposit records, keyed by CMPendingDepositKey, in record number 7 of the file
 * chosen by OpenSession. Each method builds its own GenericRecord with the shared mapper and skips
 * all work while the file number is zero, so Get then returns null. Add checks its insert by
 * fetching the key back, and Remove ignores missing keys. Update writes only when the stored
 * DateTimeStamp equals the entity's, and throws DataConflictWithObjectException otherwise.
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
    public class CMPendingDepositRepository : RepositoryBase<CMPendingDeposit, CMPendingDepositKey>, ICMPendingDepositRepository
    {
        private const string _qualifiedName = "VelreLor.AcctgInfrastructure.Repositories.CMPendingDepositRepository";

        private CMPendingDepositDataMapper _dataMapper;
        private const int _recordNum = 7;
        private const int KeyNum = 0;
        public override void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder, CursorMode.Auto, "", "");
            _fileNum = fileNum;
        }

        public override CMPendingDeposit Get(CMPendingDepositKey key)
        {
            if (_fileNum != 0)
            {
                GenericRecord<CMPendingDeposit> gr = new GenericRecord<CMPendingDeposit>(_fileNum, _dataFolder, _recordNum, DataMapper);
                gr.Data = new CMPendingDeposit();
                gr.Data.PrimaryKey = key;
                
                // Only a found record is stamped with the qualified name and returned; otherwise
                // the method falls through to null.
                if (gr.FetchEQ())
                {
                    gr.Data.RepositoryQualifiedName = _qualifiedName;
                    return gr.Data;
                }

            }
            return null;
        }

        public override void Add(CMPendingDeposit entity)
        {
            if (_fileNum != 0)
            {
                GenericRecord<CMPendingDeposit> gr = new GenericRecord<CMPendingDeposit>(_fileNum, _dataFolder, _recordNum, DataMapper)
                {Data = entity};

                gr.Insert();
                // Unlike Get, this fetch names KeyNum, so the insert is confirmed through key 0; a
                // miss raises DataException.
                if (!gr.FetchEQ(KeyNum))
                    throw new DataException(string.Format("Data Conflict: CMPendingDeposit could not be added."));
            }
        }

        public override void Remove(CMPendingDepositKey key)
        {
            if (_fileNum != 0)
            {
                GenericRecord<CMPendingDeposit> gr = new GenericRecord<CMPendingDeposit>(_fileNum, _dataFolder, _recordNum, DataMapper);
                gr.Data = new CMPendingDeposit();
                gr.Data.PrimaryKey = key;
                // The record must be fetched before it can be deleted; an absent key leaves the
                // file unchanged and raises no error.
                if (gr.FetchEQ(KeyNum, true))
                    gr.Delete();

            }
        }

        public override void Update(CMPendingDeposit entity)
        {
            if (_fileNum != 0)
            {
                GenericRecord<CMPendingDeposit> gr = new GenericRecord<CMPendingDeposit>(_fileNum, _dataFolder, _recordNum, DataMapper);
                gr.Data = new CMPendingDeposit();
                gr.Data.PrimaryKey = entity.PrimaryKey;
                if (gr.FetchEQ(KeyNum, true))
                {
                    // For example, an entity read with one stamp fails this test if the stored
                    // record now carries another stamp, and it is rejected instead of overwriting
                    // the stored values.
                    if (gr.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                    {
                        gr.Data = entity;
                        gr.Update();
                        // Fetches by key again after the write; its result is ignored, so this
                        // step reports no failure.
                        gr.FetchEQ(KeyNum);
                    }
                    else
                    {
                        // Called before throwing so the record fetched with true above is not left
                        // held; the exception carries the stored copy.
                        gr.UnlockAllRecords();
                        throw new DataConflictWithObjectException(string.Format("Data Conflict:  CMPendingDeposit has changed."), gr.Data);
                    }
                }
                else
                    throw new DataConflictWithObjectException(string.Format("Data Conflict:  CMPendingDeposit has changed."));
            }
        }

        public override string QualifiedName
        {
            get { return _qualifiedName; }
        }

        private CMPendingDepositDataMapper DataMapper
        {
            get
            {
                // Created once per repository instance and reused by every call.
                if (_dataMapper == null)
                    _dataMapper = new CMPendingDepositDataMapper();
                return _dataMapper;
            }
        }
    }
}
