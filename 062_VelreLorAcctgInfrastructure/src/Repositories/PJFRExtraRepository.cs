/*
 * Reads and deletes PJFRExtra records, stored as record number 4 of FIELDREPORTS.PJF, grouped by
 * the field report index each one carries. Both methods seed a GenericRecord with the index and
 * position with FetchGE on key 8. They then step with FetchNext on the same key while
 * Field_Report_Index still matches, so they rely on that key keeping one report's rows together.
 * The file number and data folder come from OpenSession or from the two-argument constructor.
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
    public class PJFRExtraRepository : EnhancedRepositoryBase<PJFRExtra, PJFRExtraKey>, IPJFRExtraRepository
    {
        private PJFRExtraDataMapper _dataMapper;

        /// <summary>
        /// Builds the mapper on first use, passing it GetFieldDef, and caches it in _dataMapper so
        /// later calls share one instance.
        /// </summary>
        protected override IEnhancedDataMapper EnhancedDataMapper => _dataMapper ?? (_dataMapper = new PJFRExtraDataMapper(GetFieldDef));

        protected override int RecordNum => 4;

        public PJFRExtraRepository()
        {
        }

        /// <summary>
        /// Opens the session with the connection's data folder and its file number for
        /// FIELDREPORTS.PJF; a null connection fails here with NullReferenceException rather than
        /// ArgumentNullException.
        /// </summary>
        public PJFRExtraRepository(IPervasiveConnect connection)
        {
            OpenSession(connection.dataFolder, connection.GetFileNum("FIELDREPORTS.PJF", 0));
        }

        /// <summary>
        /// Sets the file number and folder directly instead of calling OpenSession; the connection
        /// is checked before it is asked for the file number.
        /// </summary>
        public PJFRExtraRepository(IPervasiveConnect connection, IVirtualDataFolder dataFolder)
        {
            if (connection == null)
                throw new ArgumentNullException(nameof(connection));
            _fileNum = connection.GetFileNum("FIELDREPORTS.PJF", 0);

            _dataFolder = dataFolder ?? throw new ArgumentNullException(nameof(dataFolder));
        }
        /// <summary>
        /// Returns every record whose Field_Report_Index equals the argument, in key 8 order, or an
        /// empty list when none match; the double comparison is exact.
        /// </summary>
        public IEnumerable<PJFRExtra> GetListByFieldReport(double fieldReportIndex)
        {
            if (_fileNum == 0)
                throw new NotImplementedException();

            var returnValue = new List<PJFRExtra>();

            var gRecord = new GenericRecord<PJFRExtra>(_fileNum, _dataFolder, RecordNum, DataMapper)
            {
                Data = new PJFRExtra
                {
                    Field_Report_Index = fieldReportIndex
                }
            };

            var stat = gRecord.FetchGE(8, /* isUpdatable */ false);
            while (stat && gRecord.Data.Field_Report_Index.Equals(fieldReportIndex))
            {
                returnValue.Add(gRecord.Data);
                // A fresh object for the next fetch keeps the instance just added to the list from
                // being reused.
                gRecord.Data = new PJFRExtra();

                stat = gRecord.FetchNext(8, /* isUpdatable */ false);
            }

            return returnValue;
        }

        public void RemoveAllByFieldReport(double fieldReportIndex)
        {
            var gRecord = new GenericRecord<PJFRExtra>(_fileNum, _dataFolder, RecordNum, DataMapper)
            {
                Data = new PJFRExtra
                {
                    Field_Report_Index = fieldReportIndex
                }
            };

            // FetchGE positions on the first record at or after the requested index; when the report
            // has no extras, nothing is deleted. No file number check is made here.
            var stat = gRecord.FetchGE(8, /* isUpdatable */ true);
            while (stat && gRecord.Data.Field_Report_Index.Equals(fieldReportIndex))
            {
                // Delete acts on the record the last locking fetch positioned on.
                gRecord.Delete();
                gRecord.Data = new PJFRExtra();

                stat = gRecord.FetchNext(8, /* isUpdatable */ true);
            }
            // The loop can end on another report's record, fetched with a lock; that lock is released.
            if (stat) gRecord.UnlockAllRecords();
        }
    }
}
