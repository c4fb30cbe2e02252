/*
 * Deletes and lists PJFRLabor records, record number 6 of FIELDREPORTS.PJF, for one field report
 * index. Deletion positions with FetchEQ on key 10 and walks with locking fetches. Listing
 * positions with FetchGE on key 24 and walks read-only. Each loop stops at the first record whose
 * Field_Report_Index differs.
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
    public class PJFRLaborRepository : EnhancedRepositoryBase<PJFRLabor, PJFRLaborKey>, IPJFRLaborRepository
    {
        private PJFRLaborDataMapper _dataMapper;

        /// <summary>
        /// Created on first use from GetFieldDef and then reused.
        /// </summary>
        protected override IEnhancedDataMapper EnhancedDataMapper => _dataMapper ?? (_dataMapper = new PJFRLaborDataMapper(GetFieldDef));

        protected override int RecordNum => 6;

        public PJFRLaborRepository()
        {
        }

        public PJFRLaborRepository(IPervasiveConnect connection)
        {
            // A null connection throws NullReferenceException here when its data folder is read.
            OpenSession(connection.dataFolder, connection.GetFileNum("FIELDREPORTS.PJF", 0));
        }

        /// <summary>
        /// Sets the file number and folder without opening a session; each null argument throws
        /// ArgumentNullException.
        /// </summary>
        public PJFRLaborRepository(IPervasiveConnect connection, IVirtualDataFolder dataFolder)
        {
            if (connection == null)
                throw new ArgumentNullException(nameof(connection));
            _fileNum = connection.GetFileNum("FIELDREPORTS.PJF", 0);

            _dataFolder = dataFolder ?? throw new ArgumentNullException(nameof(dataFolder));
        }

        public void RemoveAllByFieldReport(double fieldReportIndex)
        {
            var gRecord = new GenericRecord<PJFRLabor>(_fileNum, _dataFolder, RecordNum, DataMapper)
            {
                Data = new PJFRLabor
                {
                    Field_Report_Index = fieldReportIndex
                }
            };

            // Positions only on an exact index match under key 10, so a report with no labor rows
            // deletes nothing.
            var stat = gRecord.FetchEQ(10, /* isUpdatable */ true);
            while (stat && gRecord.Data.Field_Report_Index.Equals(fieldReportIndex))
            {
                gRecord.Delete();
                // A fresh object is given to the next fetch after the delete.
                gRecord.Data = new PJFRLabor();

                stat = gRecord.FetchNext(10, /* isUpdatable */ true);
            }
            // The loop can end on another report's record, fetched with a lock; that lock is released.
            if (stat) gRecord.UnlockAllRecords();
        }
        /// <summary>
        /// Returns matching rows in key 24 order, or an empty list when none match; unlike the
        /// delete, it refuses to run while the file number is 0.
        /// </summary>
        public IEnumerable<PJFRLabor> GetListByFieldReport(double fieldReportIndex)
        {
            if (_fileNum == 0)
                throw new NotImplementedException();

            var returnValue = new List<PJFRLabor>();

            var gRecord = new GenericRecord<PJFRLabor>(_fileNum, _dataFolder, RecordNum, DataMapper)
            {
                Data = new PJFRLabor
                {
                    Field_Report_Index = fieldReportIndex
                }
            };

            var stat = gRecord.FetchGE(24, /* isUpdatable */ false);
            while (stat && gRecord.Data.Field_Report_Index.Equals(fieldReportIndex))
            {
                returnValue.Add(gRecord.Data);
                // Keeps the row just added from being reused by the next fetch.
                gRecord.Data = new PJFRLabor();

                stat = gRecord.FetchNext(24, /* isUpdatable */ false);
            }

            return returnValue;
        }
    }
}
