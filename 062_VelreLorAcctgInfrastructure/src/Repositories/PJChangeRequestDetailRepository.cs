/*
 * Reads and deletes PJChangeRequestDetail lines of one change request, on top of
 * EnhancedRepositoryBase, which provides the file number, data folder and mapper access used here.
 * Each scan seeds a GenericRecord with the wanted Change_Request_Index and fetches the first
 * record at or after it using argument 55. It then walks forward while the index still matches, so
 * one change request's lines must sort together under that argument. The delete scans fetch with a
 * lock, and any fetched record they do not delete has its lock released.
 */
using System;
using System.Linq;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class PJChangeRequestDetailRepository : EnhancedRepositoryBase<PJChangeRequestDetail, PJChangeRequestDetailKey>, IPJChangeRequestDetailRepository
    {
        private PJChangeRequestDetailDataMapper _dataMapper;

        protected override IEnhancedDataMapper EnhancedDataMapper
        {
            // The mapper is created once, on first use, and is given GetFieldDef.
            get { return _dataMapper ?? (_dataMapper = new PJChangeRequestDetailDataMapper(GetFieldDef)); }
        }

        protected override Int32 RecordNum
        {
            // Record number 19 is passed to every GenericRecord this class builds.
            get { return 19; }
        }

        public System.Collections.Generic.IEnumerable<PJChangeRequestDetail> GetByChangeRequestIndex(double changeRequestIndex)
        {
            var list = new System.Collections.Generic.List<PJChangeRequestDetail>();
            if (_fileNum != 0)
            {
                var rec = new GenericRecord<PJChangeRequestDetail>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PJChangeRequestDetail { Change_Request_Index = changeRequestIndex } };
                // The scan stops at the first record with another index or when a fetch fails. For
                // example, with stored indexes 7, 7, 9 and a request for 7, two lines are returned
                // and 9 ends the loop.
                for (var res = rec.FetchGE(55); res && rec.Data.Change_Request_Index.Equals(changeRequestIndex); res = rec.FetchNext(55))
                {
                    list.Add(rec.Data);
                    // The list keeps the fetched object, so a new one is assigned before the next
                    // fetch fills rec.Data.
                    rec.Data = new PJChangeRequestDetail();
                }
                return list;
            }
            // Returns null when the file number is 0, while RemoveMany returns an empty list in
            // that case.
            return null;
        }

        public System.Collections.Generic.IList<PJChangeRequestDetail> RemoveMany(double changeRequestIndex)
        {
            var list = new System.Collections.Generic.List<PJChangeRequestDetail>();
            if (_fileNum == 0) return list;
            var rec = new GenericRecord<PJChangeRequestDetail>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PJChangeRequestDetail { Change_Request_Index = changeRequestIndex } };
            bool res;
            for (res = rec.FetchGE(55, true); res && rec.Data.Change_Request_Index.Equals(changeRequestIndex); res = rec.FetchNext(55, true))
            {
                list.Add(rec.Data);
                // Deletes the current locked line; the list still holds its data for the caller.
                rec.Delete();
                // Gives the next fetch a fresh object, leaving the deleted line's object in the
                // list unchanged.
                rec.Data = new PJChangeRequestDetail { Change_Request_Index = changeRequestIndex };
            }
            // The loop can end on another change request's record, fetched with a lock; that lock is released.
            if (res) rec.UnlockAllRecords();
            return list;
        }

        public void RemoveMany(double changeRequestIndex, System.Collections.Generic.IEnumerable<double> changeRequestDetailIndexes)
        {
            // Returns without touching the file when the file number is 0 or no detail indexes are
            // given.
            if ((_fileNum == 0) || (changeRequestDetailIndexes == null) || (!changeRequestDetailIndexes.Any()))
            {
                return;
            }

            var rec = new GenericRecord<PJChangeRequestDetail>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PJChangeRequestDetail { Change_Request_Index = changeRequestIndex } };
            bool res;
            for (res = rec.FetchGE(55, true); res && rec.Data.Change_Request_Index.Equals(changeRequestIndex); res = rec.FetchNext(55, true))
            {
                // Only lines of this change request whose Change_Request_Detail_Index is in the
                // given set are deleted.
                if (changeRequestDetailIndexes.Contains(rec.Data.Change_Request_Detail_Index))
                {
                    rec.Delete();
                }
                else
                {
                    // A line that stays was fetched with a lock; that lock is released.
                    rec.UnlockAllRecords();
                }

                rec.Data = new PJChangeRequestDetail { Change_Request_Index = changeRequestIndex };
            }
            // The loop can end on another change request's record, fetched with a lock; that lock is released.
            if (res) rec.UnlockAllRecords();
        }

        public PJChangeRequestDetailRepository()
        {}

        public PJChangeRequestDetailRepository(IPervasiveConnect connection)
        {
            // OpenSession receives the connection's data folder and its file number for
            // "DOCUMENT.PJD".
            OpenSession(connection.dataFolder, connection.GetFileNum("DOCUMENT.PJD", 0));
        }

        public PJChangeRequestDetailRepository(IPervasiveConnect connection, IVirtualDataFolder dataFolder)
        {
            if (connection == null)
                throw new ArgumentNullException("connection");
            // The file number is read before dataFolder is checked, so a null dataFolder throws
            // only after GetFileNum has run.
            _fileNum = connection.GetFileNum("DOCUMENT.PJD", 0);
            if (dataFolder == null)
                throw new ArgumentNullException("dataFolder");
            // The given folder is used directly; OpenSession is not called.
            _dataFolder = dataFolder;
        }
    }

    
}
