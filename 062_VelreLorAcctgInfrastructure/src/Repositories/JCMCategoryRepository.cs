/*
 * Gives access to JCMCategory records in MASTER.JCM on top of EnhancedRepositoryBase. This class
 * supplies the record number, a data mapper and a query for all categories of one job, extra and
 * cost code. The query seeds a GenericRecord with those three values, uses FetchGE on key 0, then
 * FetchNext while all three still match, with an optional take cap.
 */
using System.Collections.Generic;
using VelreLor.AcctgInfrastructure.DataMappers;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class JCMCategoryRepository : EnhancedRepositoryBase<JCMCategory,JCMCategoryKey>, IJCMCategoryRepository
    {
        #region Public Methods

        public IEnumerable<JCMCategory> GetListByJobAndExtraAndCostCode(string job, string extra, string costCode)
        {
            // No cap: returns every matching record.
            return GetListByJobAndExtraAndCostCode(job, extra, costCode, null);
        }
        public IEnumerable<JCMCategory> GetListByJobAndExtraAndCostCode(string job, string extra, string costCode, int take)
        {
            return GetListByJobAndExtraAndCostCode(job, extra, costCode, (int?)take);
        }
        /// <summary>
        /// take counts down before each record is examined, so take 1 returns at most one record
        /// and take 0 returns none; the scan also stops at the first record whose job, extra or
        /// cost code differs.
        /// </summary>
        private IEnumerable<JCMCategory> GetListByJobAndExtraAndCostCode(string job, string extra, string costCode, int? take)
        {
            // Without a file number the query throws instead of returning an empty list.
            if (_fileNum == 0)
            {
                throw new System.NotImplementedException();
            }

            var resultList = new List<JCMCategory>();
            var genRec = new GenericRecord<JCMCategory>(_fileNum, _dataFolder, RecordNum, DataMapper) {Data = new JCMCategory() {Job = job, Extra = extra, Cost_Code = costCode}};

            for (var continued = genRec.FetchGE(0); continued; continued = genRec.FetchNext(0))
            {
                if (take != null)
                {
                    if (take-- <= 0)
                        break;
                }
                if (genRec.Data.Job.Equals(job) && genRec.Data.Extra.Equals(extra) && genRec.Data.Cost_Code.Equals(costCode))
                {
                    resultList.Add(genRec.Data);
                    // A new object becomes the fetch target so the next FetchNext does not
                    // overwrite the entity already in the list.
                    genRec.Data = new JCMCategory();
                }
                else
                {
                    break;
                }
            }
            return resultList;
        }

        #endregion

        #region Overrides
        private JCMCategoryDataMapper _dataMapper;
        /// <summary>
        /// The mapper is built on first access with GetFieldDef passed as a delegate, and the same
        /// instance is reused afterwards.
        /// </summary>
        protected override IEnhancedDataMapper EnhancedDataMapper
        {
            get { 
                return _dataMapper ?? ( _dataMapper = new JCMCategoryDataMapper(GetFieldDef));
            }
        }

        /// <summary>
        /// Record number 4 within MASTER.JCM.
        /// </summary>
        protected override int RecordNum
        {
            get { return 4; }
        }

        #endregion

        #region Constructor
       
        public JCMCategoryRepository()
        {
        }

        public JCMCategoryRepository(IPervasiveConnect connection)
        {
            OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.JCM", 0));
        }

        /// <summary>
        /// Takes the data folder from the caller instead of opening one through OpenSession;
        /// connect is checked first, so a null dataFolder throws only after the file number has
        /// been looked up.
        /// </summary>
        public JCMCategoryRepository(IPervasiveConnect connect, IVirtualDataFolder dataFolder)
        {
            if (connect == null)
                throw new System.ArgumentNullException("connect");
            _fileNum = connect.GetFileNum("MASTER.JCM", 0);
            _dataFolder = dataFolder ?? throw new System.ArgumentNullException("dataFolder");
        }
        #endregion  
    }
}
