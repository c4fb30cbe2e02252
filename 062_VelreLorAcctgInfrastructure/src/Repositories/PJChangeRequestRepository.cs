using System;
using System.Collections.Generic;
using VelreLor.Accounting;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using ValidationMessages = VelreLor.AccountingCore.Properties.ValidationMessages;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    /// <summary>
    /// Repository for change requests stored as record type 18 in DOCUMENT.PJD, keyed by
    /// Change_Request_Index.
    /// </summary>
    public class PJChangeRequestRepository : EnhancedRepositoryBase<PJChangeRequest, PJChangeRequestKey>, IPJChangeRequestRepository
    {
        private PJChangeRequestDataMapper _dataMapper;

        protected override IEnhancedDataMapper EnhancedDataMapper
        {
            get { return _dataMapper ?? (_dataMapper = new PJChangeRequestDataMapper(GetFieldDef)); }
        }

        protected override Int32 RecordNum
        {
            get { return 18; }
        }

        /// <summary>
        /// Returns the change request linked to an RFI within a job, or null when none exists or no
        /// file is open.
        /// </summary>
        public PJChangeRequest GetByRFI(double jobIndex, double rfiIndex)
        {
            if (_fileNum != 0)
            {
                var rec = new GenericRecord<PJChangeRequest>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PJChangeRequest { RFI_Index = rfiIndex, Job_Index = jobIndex } };
                //we are doing a GE fetch because in DevDB.E35 there are duplicate records if GetEQ is used
                if (rec.FetchGE(64))
                {
                    //On debug, it would skip the code lines below, because the FetchGE will return whether it returned exactly what was requested.
                    //If it's not exactly equal, it will return false. The data this call is retrieving has two Change Requests in it, so the fetch works,
                    //but evaluates to false. Changing to FetchGE, also added the same comparison back, so if the change requests are wrong, it still will not return.
                    if (rec.Data.Job_Index.Equals(jobIndex) && rec.Data.RFI_Index.Equals(rfiIndex))
                    {
                        // Reached only when both job and RFI match, since FetchGE may land on the
                        // next key.
                        return rec.Data;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Lists change requests of one change order using index 46. The result is empty when there
        /// are none and null when no file is open.
        /// </summary>
        public IEnumerable<PJChangeRequest> GetListByChangeOrderIndex(double coIndex)
        {
            if (_fileNum != 0)
            {
                var list = new List<PJChangeRequest>();
                var rec = new GenericRecord<PJChangeRequest>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PJChangeRequest { Change_Order_Index = coIndex } };
                for (var res = rec.FetchGE(46); res && rec.Data.Change_Order_Index.Equals(coIndex); res = rec.FetchNext(46))
                {
                    list.Add(rec.Data);
                    rec.Data = new PJChangeRequest();
                }
                return list;
            }
            return null;
        }

        /// <summary>
        /// Finds one change request by job and sequence using index 54. The field check after
        /// FetchGE rejects the next greater key.
        /// </summary>
        public PJChangeRequest GetByJobIndexAndSequence(double jobindex, double sequence)
        {
            if (_fileNum != 0)
            {
                var rec = new GenericRecord<PJChangeRequest>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PJChangeRequest { Job_Index = jobindex, Sequence = sequence } };
                //we are doing a GE fetch because in DevDB.E35 there are duplicate records if GetEQ is used
                if (rec.FetchGE(54))
                {
                    //On debug, it would skip the code lines below, because the FetchGE will return whether it returned exactly what was requested.
                    //If it's not exactly equal, it will return false. The data this call is retrieving has two Change Requests in it, so the fetch works,
                    //but evaluates to false. Changing to FetchGE, also added the same comparison back, so if the change requests are wrong, it still will not return.
                    if (rec.Data.Job_Index.Equals(jobindex) && rec.Data.Sequence.Equals(sequence))
                    {
                        return rec.Data;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Despite the name, this returns every change request of the job, in index 54 order.
        /// </summary>
        public IEnumerable<PJChangeRequest> GetByJobIndexAndSequence(double jobindex)
        {
            if (_fileNum != 0)
            {
                var list = new List<PJChangeRequest>();
                var rec = new GenericRecord<PJChangeRequest>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PJChangeRequest { Job_Index = jobindex } };
                for (bool res = rec.FetchGE(54); res && rec.Data.Job_Index.Equals(jobindex); res = rec.FetchNext(54))
                {
                    list.Add(rec.Data);
                    rec.Data = new PJChangeRequest();
                }
                return list;
            }
            return null;
        }

        public IEnumerable<PJChangeRequest> Get(double jobindex, PJChangeRequestSortOptionsByJob sortOption, int? take,
            int skip)
        {
            if (_fileNum == 0)
            {
                return null;
            }

            var rec = new GenericRecord<PJChangeRequest>(_fileNum, _dataFolder, RecordNum, DataMapper)
            {
                Data = new PJChangeRequest
                {
                    Job_Index = jobindex
                }
            };

            // The first predicate stops the scan once records leave the job. The second accepts
            // every record. The sort option value selects the index.
            return GetList(rec, rec.FetchGE, rec.FetchNext, take, skip, (int)sortOption, 
                cr => cr.Job_Index != jobindex,
                c => true);
        }

        /// <summary>
        /// Walks index 31 for the job and keeps the last Number it sees, which is the highest in
        /// that index's order. The result is empty when the job has none.
        /// </summary>
        public string GetLastNumber(double jobIndex)
        {
            if (_fileNum == 0)
            {
                return null;
            }
            var result = string.Empty;
            var rec = new GenericRecord<PJChangeRequest>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PJChangeRequest { Job_Index = jobIndex } };
            for (var res = rec.FetchGE(31); res && rec.Data.Job_Index == jobIndex; res = rec.FetchNext(31))
            {
                result = rec.Data.Number;
                rec.Data = new PJChangeRequest();
            }
            return result;
        }

        public PJDCRChangeRequestNotesSaveOutputDTO SaveNotes(PJDCRChangeRequestNotesSaveDTO notesSaveDTO)
        {
            if (_fileNum == 0) return null;
            var rec = new GenericRecord<PJChangeRequest>(_fileNum, _dataFolder, RecordNum, DataMapper)
            {
                Data =
                    new PJChangeRequest
                    {
                        PrimaryKey =
                            new PJChangeRequestKey
                            {Change_Request_Index = notesSaveDTO.ChangeRequestIndex}
                    }
            };
            // Locked fetch; a missing record means it was deleted after the caller read it.
            if (!rec.FetchEQ(0, true))
            {
                throw new DataConflictWithObjectException(RepTermCodeWrapper.ReplaceCustomDescriptions(ValidationMessages.CantSaveChangeRequestBecauseDeleted), null);
            }
            
            // Notes are saved only if the caller's timestamp still matches; otherwise the lock is
            // released and the current record is returned inside the exception.
            if (!rec.Data.DateTimeStamp.Equals(notesSaveDTO.DateTimeStamp))
            {
                rec.UnlockAllRecords();
                throw new DataConflictWithObjectException(RepTermCodeWrapper.ReplaceCustomDescriptions(ValidationMessages.CantSaveChangeRequestBecauseChanged), rec.Data);
            }

            rec.Data.Notes = notesSaveDTO.Notes;
            rec.Update();

            // The record is read again so the output carries the timestamp written by the update.
            rec.FetchEQ();
            return new PJDCRChangeRequestNotesSaveOutputDTO
            {
                Notes = rec.Data.Notes,
                DateTimeStamp = rec.Data.DateTimeStamp
            };

        }

        /// <summary>
        /// Deletes only when the timestamp matches, and returns the record that was deleted. A
        /// missing record throws rather than returning null.
        /// </summary>
        public PJChangeRequest Remove(PJDChangeRequestDeleteDTO deleteDTO)
        {
            if (_fileNum == 0) return null;
            
            var rec = new GenericRecord<PJChangeRequest>(_fileNum, _dataFolder, RecordNum, DataMapper) {
                Data = new PJChangeRequest {
                        PrimaryKey = new PJChangeRequestKey { Change_Request_Index = deleteDTO.ChangeRequestIndex }
                        }
            };
            // The loop body runs at most once: it either throws or returns, so it acts as an if.
            for (var valid = rec.FetchEQ(0, true); valid;)
            {
                if (!rec.Data.DateTimeStamp.Equals(deleteDTO.DateTimeStamp))
                {
                    rec.UnlockAllRecords();
                    throw new DataConflictWithObjectException(
                        String.Format("Data Conflict:  DateTimeStamp has changed."), rec.Data);
                }

                rec.Delete();
                return rec.Data;
            }
            throw new DataConflictWithObjectException(
                String.Format("Data Conflict:  PJChangeRequest does not exist."),
                null);
        }

        /// <summary>
        /// Returns the record and leaves it locked; the caller must update it or unlock it.
        /// </summary>
        public PJChangeRequest GetWithLock(PJChangeRequestKey key)
        {
            if (_fileNum != 0)
            {
                var rec = new GenericRecord<PJChangeRequest>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PJChangeRequest { PrimaryKey = key } };
                if (rec.FetchEQ(0, true))
                {
                    return rec.Data;
                }
            }
            return null;
        }

        public PJChangeRequestRepository()
        {}

        public PJChangeRequestRepository(IPervasiveConnect connection)
        {
            OpenSession(connection.dataFolder, connection.GetFileNum("DOCUMENT.PJD", 0));
        }

        public PJChangeRequestRepository(IPervasiveConnect connection, IVirtualDataFolder dataFolder)
        {
            if (connection == null)
                throw new ArgumentNullException("connection");
            _fileNum = connection.GetFileNum("DOCUMENT.PJD", 0);
            if (dataFolder == null)
                throw new ArgumentNullException("dataFolder");
            _dataFolder = dataFolder;
        }
    }

    
}
