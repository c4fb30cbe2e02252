using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    /// <summary>
    /// PJFREquipmentRepository
    /// </summary>
    public class PJFREquipmentRepository : EnhancedRepositoryBase<PJFREquipment, PJFREquipmentKey>, IPJFREquipmentRepository
    {
        #region fields

        /// <summary>
        /// The mapper is created lazily in EnhancedDataMapper.
        /// </summary>
        private PJFREquipmentDataMapper _dataMapper;

        #endregion

        #region custom methods

        /// <summary>
        /// Gets the list by field report.
        /// </summary>
        /// <param name="fieldReportIndex">Index of the field report.</param>
        /// <returns></returns>
        public IEnumerable<PJFREquipment> GetListByFieldReport(double fieldReportIndex)
        {
            // Unlike the transmittal repository, a missing session throws here rather than
            // returning null.
            if (_fileNum == 0)
            {
                throw new InvalidOperationException("The repository session is not open.");
            }

            List<PJFREquipment> fieldReportEquipment = new List<PJFREquipment>();
            GenericRecord<PJFREquipment> recordGetEQ = new GenericRecord<PJFREquipment>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PJFREquipment { Field_Report_Index = fieldReportIndex } };
            // Key 6 is read from the first record at or after this report; the scan ends at the
            // first record belonging to another report.
            bool fetched = recordGetEQ.FetchGE(6, false);
            while (fetched && recordGetEQ.Data.Field_Report_Index.Equals(fieldReportIndex))
            {
                fieldReportEquipment.Add(recordGetEQ.Data);
                // A fresh entity is assigned before each FetchNext so that entities already in the
                // list are not reused.
                recordGetEQ.Data = new PJFREquipment();
                fetched = recordGetEQ.FetchNext(6, false);
            }

            return fieldReportEquipment;
        }

        /// <summary>
        /// Removes all by field report.
        /// </summary>
        /// <param name="fieldReportIndex">Index of the field report.</param>
        public void RemoveAllByFieldReport(double fieldReportIndex)
        {
            // There is no file number check here, unlike GetListByFieldReport.
            GenericRecord<PJFREquipment> recordGetEQ = new GenericRecord<PJFREquipment>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PJFREquipment { Field_Report_Index = fieldReportIndex } };
            // FetchGE with a lock reads the first record at or after this report on key 6; if it
            // belongs to another report nothing is deleted.
            bool fetched = recordGetEQ.FetchGE(6, true);
            while (fetched && recordGetEQ.Data.Field_Report_Index.Equals(fieldReportIndex))
            {
                // Each record is deleted while it is locked, and then the scan moves on by
                // FetchNext from that position.
                recordGetEQ.Delete();
                recordGetEQ.Data = new PJFREquipment();
                fetched = recordGetEQ.FetchNext(6, true);
            }
            // The loop can end on another report's record, fetched with a lock; that lock is released.
            if (fetched) recordGetEQ.UnlockAllRecords();
        }
        #endregion

        #region EnhancedRepositoryBase overrides

        /// <summary>
        /// EnhancedDataMapper getter
        /// </summary>
        protected override IEnhancedDataMapper EnhancedDataMapper
        {
            get
            {
                return _dataMapper ?? (_dataMapper = new PJFREquipmentDataMapper(new Func<string, FieldDef>(GetFieldDef)));
            }
        }

        /// <summary>
        /// Record Number getter.
        /// </summary>
        protected override int RecordNum
        {
            // Record number 2 of FIELDREPORTS.PJF; event entries use 3 in the same file.
            get { return 2; }
        }

        #endregion

        #region ctors

        /// <summary>
        /// PJFREquipmentRepository constructor.
        /// </summary>
        /// <param name="connection">The connection</param>
        public PJFREquipmentRepository(IPervasiveConnect connection)
        {
            OpenSession(connection.dataFolder, connection.GetFileNum("FIELDREPORTS.PJF", 0));
        }

        /// <summary>
        /// PJFREquipmentRepository constructor.
        /// </summary>
        /// <param name="connection">The IPervasiveConnect</param>
        /// <param name="dataFolder">A cached virtual data folder</param>
        /// <exception cref="System.ArgumentNullException" />
        public PJFREquipmentRepository(IPervasiveConnect connection, IVirtualDataFolder dataFolder)
        {
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }
            // The file number is looked up before the data folder is checked, so a null folder
            // still throws, but only after the lookup.
            _fileNum = connection.GetFileNum("FIELDREPORTS.PJF", 0);
            if (dataFolder == null)
            {
                throw new ArgumentNullException("dataFolder");
            }
            _dataFolder = dataFolder;
        }

        /// <summary>
        /// PJFREquipmentRepository default constructor.
        /// </summary>
        public PJFREquipmentRepository()
        {
        }

        #endregion
    }
}
