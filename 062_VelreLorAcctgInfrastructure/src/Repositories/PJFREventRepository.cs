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
    /// PJFREventRepository
    /// </summary>
    public class PJFREventRepository : EnhancedRepositoryBase<PJFREvent, PJFREventKey>, IPJFREventRepository
    {
        #region fields

        /// <summary>
        /// The mapper is created lazily in EnhancedDataMapper.
        /// </summary>
        private PJFREventDataMapper _dataMapper;

        #endregion

        #region custom functions
        /// <summary>
        /// Removes all by field report.
        /// </summary>
        /// <param name="fieldReportIndex">Index of the field report.</param>
        public void RemoveAllByFieldReport(double fieldReportIndex)
        {
            // There is no file number check here, unlike GetListByFieldReport.
            GenericRecord<PJFREvent> recordGetEQ = new GenericRecord<PJFREvent>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PJFREvent { Field_Report_Index = fieldReportIndex } };
            // Events are read through key 7. FetchGE starts at the first record at or after the
            // report index.
            bool fetched = recordGetEQ.FetchGE(7, true);
            while (fetched && recordGetEQ.Data.Field_Report_Index.Equals(fieldReportIndex))
            {
                // The locked current record is deleted; FetchNext then continues along key 7 until
                // the report index changes.
                recordGetEQ.Delete();
                recordGetEQ.Data = new PJFREvent();
                fetched = recordGetEQ.FetchNext(7, true);
            }
            // The loop can end on another report's record, fetched with a lock; that lock is released.
            if (fetched) recordGetEQ.UnlockAllRecords();
        }

        /// <summary>
        /// Gets the list by field report.
        /// </summary>
        /// <param name="fieldReportIndex">Index of the field report.</param>
        /// <returns></returns>
        public IEnumerable<PJFREvent> GetListByFieldReport(double fieldReportIndex)
        {
            // A missing session throws rather than returning an empty list.
            if (_fileNum == 0)
            {
                throw new InvalidOperationException("The repository session is not open.");
            }

            List<PJFREvent> fieldReportEvents = new List<PJFREvent>();
            GenericRecord<PJFREvent> recordGetEQ = new GenericRecord<PJFREvent>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PJFREvent { Field_Report_Index = fieldReportIndex } };
            // Same forward scan as for equipment, but over key 7 and record number 3.
            bool fetched = recordGetEQ.FetchGE(7, false);
            while (fetched && recordGetEQ.Data.Field_Report_Index.Equals(fieldReportIndex))
            {
                fieldReportEvents.Add(recordGetEQ.Data);
                // A fresh entity is assigned before each fetch so that listed events are not
                // overwritten.
                recordGetEQ.Data = new PJFREvent();
                fetched = recordGetEQ.FetchNext(7, false);
            }

            return fieldReportEvents;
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
                return _dataMapper ?? (_dataMapper = new PJFREventDataMapper(new Func<string, FieldDef>(GetFieldDef)));
            }
        }

        /// <summary>
        /// Record Number getter.
        /// </summary>
        protected override int RecordNum
        {
            // Record number 3 of FIELDREPORTS.PJF, which this repository shares with the equipment
            // repository (2).
            get { return 3; }
        }

        #endregion

        #region ctor
        /// <summary>
        /// PJFREventRepository constructor.
        /// </summary>
        /// <param name="connection">The connection</param>
        public PJFREventRepository(IPervasiveConnect connection)
        {
            OpenSession(connection.dataFolder, connection.GetFileNum("FIELDREPORTS.PJF", 0));
        }

        /// <summary>
        /// PJFREventRepository constructor.
        /// </summary>
        /// <param name="connection">The IPervasiveConnect</param>
        /// <param name="dataFolder">A cached virtual data folder</param>
        /// <exception cref="System.ArgumentNullException" />
        public PJFREventRepository(IPervasiveConnect connection, IVirtualDataFolder dataFolder)
        {
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }
            // The file number is resolved before the data folder null check runs.
            _fileNum = connection.GetFileNum("FIELDREPORTS.PJF", 0);
            if (dataFolder == null)
            {
                throw new ArgumentNullException("dataFolder");
            }
            _dataFolder = dataFolder;
        }

        /// <summary>
        /// PJFREventRepository default constructor.
        /// </summary>
        public PJFREventRepository()
        {
        }
        #endregion
    }
}
