/*
 * Reads and deletes PJFRJournalEntry records, record number 5 of FIELDREPORTS.PJF, for one field
 * report index. Both methods walk key 9 with FetchNext while Field_Report_Index still equals the
 * argument. Reading starts with a read-only FetchGE, while deleting starts with FetchEQ and uses
 * locking fetches throughout.
 */
using System;
using System.Collections.Generic;
using VelreLor.AcctgInfrastructure.DataMappers;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class PJFRJournalEntryRepository : EnhancedRepositoryBase<PJFRJournalEntry, PJFRJournalEntryKey>, IPJFRJournalEntryRepository
    {
        private PJFRJournalEntryDataMapper _dataMapper;

        /// <summary>
        /// Built on first use with GetFieldDef and cached for later calls.
        /// </summary>
        protected override IEnhancedDataMapper EnhancedDataMapper => _dataMapper ?? (_dataMapper = new PJFRJournalEntryDataMapper(GetFieldDef));

        protected override int RecordNum => 5;

        public PJFRJournalEntryRepository()
        {
        }

        public PJFRJournalEntryRepository(IPervasiveConnect connection)
        {
            // A null connection throws NullReferenceException here when its data folder is read.
            OpenSession(connection.dataFolder, connection.GetFileNum("FIELDREPORTS.PJF", 0));
        }

        /// <summary>
        /// Sets the file number and folder directly; the connection is checked before GetFileNum is
        /// called on it.
        /// </summary>
        public PJFRJournalEntryRepository(IPervasiveConnect connection, IVirtualDataFolder dataFolder)
        {
            if (connection == null)
                throw new ArgumentNullException(nameof(connection));
            _fileNum = connection.GetFileNum("FIELDREPORTS.PJF", 0);

            _dataFolder = dataFolder ?? throw new ArgumentNullException(nameof(dataFolder));
        }
        /// <summary>
        /// Returns matches in key order, or an empty list when the first record reached belongs to
        /// another report or no record is found; the index comparison is exact.
        /// </summary>
        public IEnumerable<PJFRJournalEntry> GetListByFieldReport(double fieldReportIndex)
        {
            if (_fileNum == 0)
                throw new NotImplementedException();

            var returnValue = new List<PJFRJournalEntry>();

            var gRecord = new GenericRecord<PJFRJournalEntry>(_fileNum, _dataFolder, RecordNum, DataMapper)
            {
                Data = new PJFRJournalEntry
                {
                    Field_Report_Index = fieldReportIndex
                }
            };

            var stat = gRecord.FetchGE(9, /* isUpdatable */ false);
            while (stat && gRecord.Data.Field_Report_Index.Equals(fieldReportIndex))
            {
                returnValue.Add(gRecord.Data);
                // A fresh object keeps the entry already in the list from being reused by the next
                // fetch.
                gRecord.Data = new PJFRJournalEntry();

                stat = gRecord.FetchNext(9, /* isUpdatable */ false);
            }

            return returnValue;
        }

        public void RemoveAllByFieldReport(double fieldReportIndex)
        {
            var gRecord = new GenericRecord<PJFRJournalEntry>(_fileNum, _dataFolder, RecordNum, DataMapper)
            {
                Data = new PJFRJournalEntry
                {
                    Field_Report_Index = fieldReportIndex
                }
            };

            // FetchEQ lands only on an exact index match; when the report has no entries, stat is
            // false at once and nothing is deleted.
            var stat = gRecord.FetchEQ(9, /* isUpdatable */ true);
            while (stat && gRecord.Data.Field_Report_Index.Equals(fieldReportIndex))
            {
                gRecord.Delete();
                gRecord.Data = new PJFRJournalEntry();

                stat = gRecord.FetchNext(9, /* isUpdatable */ true);
            }
            // The loop can end on another report's record, fetched with a lock; that lock is released.
            if (stat) gRecord.UnlockAllRecords();
        }
    }
}
