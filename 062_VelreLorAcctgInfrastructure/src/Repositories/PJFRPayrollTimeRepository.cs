/*
 * Reads, checks and deletes PJFRPayrollTime records, record number 13 of FIELDREPORTS.PJF, for one
 * field report index. Every method walks key 18 with FetchNext while Field_Report_Index equals the
 * argument. The two readers start with a read-only FetchGE and refuse to run while the file number
 * is 0. The delete starts with FetchEQ and uses locking fetches. AllSentToPayroll uses the same
 * walk as GetListByFieldReport but stops early instead of collecting rows.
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
    public class PJFRPayrollTimeRepository : EnhancedRepositoryBase<PJFRPayrollTime, PJFRPayrollTimeKey>, IPJFRPayrollTimeRepository
    {
        private PJFRPayrollTimeDataMapper _dataMapper;

        /// <summary>
        /// Created on first use from GetFieldDef and cached for every later call.
        /// </summary>
        protected override IEnhancedDataMapper EnhancedDataMapper => _dataMapper ?? (_dataMapper = new PJFRPayrollTimeDataMapper(GetFieldDef));

        protected override int RecordNum => 13;

        public PJFRPayrollTimeRepository()
        {
        }

        public PJFRPayrollTimeRepository(IPervasiveConnect connection)
        {
            // A null connection throws NullReferenceException here when its data folder is read.
            OpenSession(connection.dataFolder, connection.GetFileNum("FIELDREPORTS.PJF", 0));
        }

        /// <summary>
        /// Sets the file number and folder without opening a session; the connection is checked
        /// before GetFileNum is called on it.
        /// </summary>
        public PJFRPayrollTimeRepository(IPervasiveConnect connection, IVirtualDataFolder dataFolder)
        {
            if (connection == null)
                throw new ArgumentNullException(nameof(connection));
            _fileNum = connection.GetFileNum("FIELDREPORTS.PJF", 0);

            _dataFolder = dataFolder ?? throw new ArgumentNullException(nameof(dataFolder));
        }
        /// <summary>
        /// Returns false at the first row of the report whose Sent_to_Payroll is false, and true
        /// otherwise. A report with no rows also yields true. With three rows where the second is
        /// unsent, it returns false after reading two rows.
        /// </summary>
        public bool AllSentToPayroll(double fieldReportIndex)
        {
            if (_fileNum == 0)
                throw new NotImplementedException();

            var gRecord = new GenericRecord<PJFRPayrollTime>(_fileNum, _dataFolder, RecordNum, DataMapper)
            {
                Data = new PJFRPayrollTime
                {
                    Field_Report_Index = fieldReportIndex
                }
            };

            var stat = gRecord.FetchGE(18, /* isUpdatable */ false);
            while (stat && gRecord.Data.Field_Report_Index.Equals(fieldReportIndex))
            {
                if (!gRecord.Data.Sent_to_Payroll)
                    return false;

                // A fresh object is handed to the next fetch so its fields are filled from that
                // record alone.
                gRecord.Data = new PJFRPayrollTime();
                stat = gRecord.FetchNext(18, /* isUpdatable */ false);
            }

            return true;
        }

        /// <summary>
        /// Returns the report's payroll rows in key 18 order, or an empty list when none match; the
        /// double comparison is exact.
        /// </summary>
        public IEnumerable<PJFRPayrollTime> GetListByFieldReport(double fieldReportIndex)
        {
            if (_fileNum == 0)
                throw new NotImplementedException();

            var returnValue = new List<PJFRPayrollTime>();

            var gRecord = new GenericRecord<PJFRPayrollTime>(_fileNum, _dataFolder, RecordNum, DataMapper)
            {
                Data = new PJFRPayrollTime
                {
                    Field_Report_Index = fieldReportIndex
                }
            };

            var stat = gRecord.FetchGE(18, /* isUpdatable */ false);
            while (stat && gRecord.Data.Field_Report_Index.Equals(fieldReportIndex))
            {
                returnValue.Add(gRecord.Data);
                // Keeps the row just added from being reused by the next fetch.
                gRecord.Data = new PJFRPayrollTime();

                stat = gRecord.FetchNext(18, /* isUpdatable */ false);
            }

            return returnValue;
        }

        public void RemoveAllByFieldReport(double fieldReportIndex)
        {
            var gRecord = new GenericRecord<PJFRPayrollTime>(_fileNum, _dataFolder, RecordNum, DataMapper)
            {
                Data = new PJFRPayrollTime
                {
                    Field_Report_Index = fieldReportIndex
                }
            };

            // FetchEQ needs an exact match, so when the report has no payroll rows, nothing is
            // deleted.
            var stat = gRecord.FetchEQ(18, /* isUpdatable */ true);
            while (stat && gRecord.Data.Field_Report_Index.Equals(fieldReportIndex))
            {
                // Delete acts on the record the last locking fetch positioned on.
                gRecord.Delete();
                gRecord.Data = new PJFRPayrollTime();

                stat = gRecord.FetchNext(18, /* isUpdatable */ true);
            }
            // The loop can end on another report's record, fetched with a lock; that lock is released.
            if (stat) gRecord.UnlockAllRecords();
        }
    }
}
