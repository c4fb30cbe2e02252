/*
 * Stores CMMBankAccount records and also lists the same file mapped as CMBankList entities. Every
 * operation builds a new GenericRecord from the data folder and file number set by OpenSession,
 * and does nothing while that number is zero. Writes check themselves: Add reads the inserted key
 * back, and Update compares DateTimeStamp values. An entity read before the stored record changed
 * is rejected with DataConflictWithObjectException instead of overwriting it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class CMMBankAccountRepository : RepositoryBase<CMMBankAccount, string>, ICMMBankAccountRepository
    {
        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.CMMBankAccountRepository";
        private const int RecordNum = 1;
        private const int KeyNum = 0;
        
        private CMMBankAccountDataMapper _dataMapper;
        /// <summary>
        /// Second mapper, used only by GetAllList to read records as CMBankList.
        /// </summary>
        private CMBankListDataMapper _dataMapperList;

        public override void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder, CursorMode.Auto, "", "");
            _fileNum = fileNum;
        }

        public override CMMBankAccount Get(string key)
        {
            var retValue = default(CMMBankAccount);

           if (_fileNum != 0)
           {
             var gr = new GenericRecord<CMMBankAccount>(_fileNum, _dataFolder, RecordNum, DataMapper)
                      { Data = new CMMBankAccount { PrimaryKey = key } };

             if (gr.FetchEQ())
             {
                 gr.Data.RepositoryQualifiedName = QName;
                 retValue = gr.Data;
             }
           }

           return retValue;
        }

        /// <summary>
        /// Walks the same file and record number as the account methods but maps each record with
        /// the CMBankList mapper, and stamps the results with this repository's qualified name.
        /// Returns an empty list before OpenSession has set a file number.
        /// </summary>
        public IEnumerable<CMBankList> GetAllList()
        {
            List<CMBankList> list = new List<CMBankList>();
            if (_fileNum != 0)
            {
                GenericRecord<CMBankList> gr = new GenericRecord<CMBankList>(_fileNum, _dataFolder, RecordNum, DataMapperList);
                gr.Data = new CMBankList();
                bool ok = gr.FetchFirst();
                while (ok)
                {
                    gr.Data.RepositoryQualifiedName = QName;
                    list.Add(gr.Data);
                    gr.Data = new CMBankList();
                    ok = gr.FetchNext();
                }
            }
            return list;
        }

        public override void Add(CMMBankAccount entity)
        {
          if( _fileNum != 0 )
          {
            var gr = new GenericRecord<CMMBankAccount>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = entity };
            gr.Insert();
            // Confirms the insert by fetching the key back; a failed fetch becomes a
            // DataException.
            if( !gr.FetchEQ(KeyNum, false) )
              throw new DataException(string.Format("Data Conflict: CMMBankAccount could not be added."));
          }
        }

        public override void Remove(string key)
        {
          if( _fileNum != 0 )
          {
            var gr = new GenericRecord<CMMBankAccount>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new CMMBankAccount { PrimaryKey = key } };
            if( gr.FetchEQ(KeyNum, true) )
                gr.Delete();

          }
        }

        public override void Update(CMMBankAccount entity)
        {
          if( _fileNum != 0 )
          {
            var gr = new GenericRecord<CMMBankAccount>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new CMMBankAccount { PrimaryKey = entity.PrimaryKey } };
            // The stored record is read first so its stamp can be compared with the caller's copy;
            // a key that cannot be fetched is reported as the same conflict, but with no record
            // attached.
            if( gr.FetchEQ(KeyNum, true) )
            {
              // Equal stamps mean the caller's copy matches what is stored, so the caller's entity
              // replaces the fetched one and is written. The result of the FetchEQ that follows is
              // not checked.
              if( gr.Data.DateTimeStamp.Equals(entity.DateTimeStamp) )
              {
                gr.Data = entity;
                gr.Update();
                gr.FetchEQ(KeyNum);
              }
              else
              {
                // Releases whatever the keyed fetch with true held before throwing, and the
                // exception carries the stored record so the caller can see its current values.
                gr.UnlockAllRecords();
                throw new DataConflictWithObjectException(string.Format("Data Conflict:  CMMBankAccount has changed."), gr.Data);
              }
            }
            else
              throw new DataConflictWithObjectException(string.Format("Data Conflict:  CMMBankAccount has changed."));
          }
        }

        public override void Initialize(CMMBankAccount entity)
        {
          // Marks a new entity as belonging to this repository and sets its state to New, ready
          // for Add.
          entity.RepositoryQualifiedName = QualifiedName;
          entity.EditedState = EditedState.New;
        }

        public override string QualifiedName
        {
          get { return QName; }
        }

        private CMMBankAccountDataMapper DataMapper
        {
          get { return _dataMapper ?? ( _dataMapper = new CMMBankAccountDataMapper() ); }
        }

         private CMBankListDataMapper DataMapperList 
        {
          get { return _dataMapperList ?? (_dataMapperList = new CMBankListDataMapper()); }
        }
    }
}
