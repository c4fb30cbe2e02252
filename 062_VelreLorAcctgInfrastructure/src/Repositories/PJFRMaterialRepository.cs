/*
 * Reads and deletes PJFRMaterial records, record number 7 of FIELDREPORTS.PJF, for one field
 * report index, both through key 11. Reading starts with a read-only FetchGE, while deleting
 * starts with FetchEQ and uses locking fetches. Each loop continues with FetchNext until the end
 * of the key or a different Field_Report_Index.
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
    public class PJFRMaterialRepository : EnhancedRepositoryBase<PJFRMaterial, PJFRMaterialKey>, IPJFRMaterialRepository
    {
        private PJFRMaterialDataMapper _dataMapper;

        /// <summary>
        /// Built on first use with GetFieldDef, then cached in _dataMapper.
        /// </summary>
        protected override IEnhancedDataMapper EnhancedDataMapper => _dataMapper ?? (_dataMapper = new PJFRMaterialDataMapper(GetFieldDef));

        protected override int RecordNum => 7;

        public PJFRMaterialRepository()
        {
        }

        public PJFRMaterialRepository(IPervasiveConnect connection)
        {
            // A null connection throws NullReferenceException here when its data folder is read.
            OpenSession(connection.dataFolder, connection.GetFileNum("FIELDREPORTS.PJF", 0));
        }

        /// <summary>
        /// Sets the file number and folder directly; each null argument throws
        /// ArgumentNullException.
        /// </summary>
        public PJFRMaterialRepository(IPervasiveConnect connection, IVirtualDataFolder dataFolder)
        {
            if (connection == null)
                throw new ArgumentNullException(nameof(connection));
            _fileNum = connection.GetFileNum("FIELDREPORTS.PJF", 0);

            _dataFolder = dataFolder ?? throw new ArgumentNullException(nameof(dataFolder));
        }
        /// <summary>
        /// Returns each material row of the report in key order, or an empty list when none match;
        /// the double comparison is exact.
        /// </summary>
        public IEnumerable<PJFRMaterial> GetListByFieldReport(double fieldReportIndex)
        {
            if (_fileNum == 0)
                throw new NotImplementedException();

            var returnValue = new List<PJFRMaterial>();

            var gRecord = new GenericRecord<PJFRMaterial>(_fileNum, _dataFolder, RecordNum, DataMapper)
            {
                Data = new PJFRMaterial
                {
                    Field_Report_Index = fieldReportIndex
                }
            };

            var stat = gRecord.FetchGE(11, /* isUpdatable */ false);
            while (stat && gRecord.Data.Field_Report_Index.Equals(fieldReportIndex))
            {
                returnValue.Add(gRecord.Data);
                // A fresh object keeps the row just added from being reused by the next fetch.
                gRecord.Data = new PJFRMaterial();

                stat = gRecord.FetchNext(11, /* isUpdatable */ false);
            }

            return returnValue;
        }

        public void RemoveAllByFieldReport(double fieldReportIndex)
        {
            var gRecord = new GenericRecord<PJFRMaterial>(_fileNum, _dataFolder, RecordNum, DataMapper)
            {
                Data = new PJFRMaterial
                {
                    Field_Report_Index = fieldReportIndex
                }
            };

            // FetchEQ needs an exact match, so when the report has no material rows, stat is false
            // and the loop never runs.
            var stat = gRecord.FetchEQ(11, /* isUpdatable */ true);
            while (stat && gRecord.Data.Field_Report_Index.Equals(fieldReportIndex))
            {
                // Delete acts on the record the last locking fetch positioned on.
                gRecord.Delete();
                gRecord.Data = new PJFRMaterial();

                stat = gRecord.FetchNext(11, /* isUpdatable */ true);
            }
            // The loop can end on another report's record, fetched with a lock; that lock is released.
            if (stat) gRecord.UnlockAllRecords();
        }
    }
}
