/*
 * Handles union local records in the SYSTEM.PRS file through EnhancedRepositoryBase, adding only
 * constructors, a data mapper and record number 8; the data operations come from the base class.
 * The connection constructor passes a folder path through OpenSession. The second constructor
 * takes a ready virtual folder and throws on null arguments.
 */
using System;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class PRSUnionLocalRepository : EnhancedRepositoryBase<PRSUnionLocal, PRSUnionLocalKey>, IPRSUnionLocalRepository
    {
        public PRSUnionLocalRepository()
        {
        }

        public PRSUnionLocalRepository(IPervasiveConnect connection)
        {
            OpenSession(connection.dataFolder, connection.GetFileNum("SYSTEM.PRS"));
        }

        public PRSUnionLocalRepository(IPervasiveConnect connect, IVirtualDataFolder dataFolder)
        {
            if (connect == null)
            {
                throw new ArgumentNullException("connect");
            }
            _fileNum = connect.GetFileNum("SYSTEM.PRS");
            _dataFolder = dataFolder ?? throw new ArgumentNullException("dataFolder");
        }

        private PRSUnionLocalDataMapper _dataMapper;

        /// <summary>
        /// Built once on first use with GetFieldDef as its field-definition callback, then reused.
        /// </summary>
        protected override IEnhancedDataMapper EnhancedDataMapper
        {
            get
            {
                return _dataMapper ?? (_dataMapper = new PRSUnionLocalDataMapper(GetFieldDef));
            }
        }

        /// <summary>
        /// Identifies union local records within SYSTEM.PRS; the union item and union repositories
        /// use 10 and 7 for the same file.
        /// </summary>
        protected override int RecordNum
        {
            get { return 8; }
        }
    }
}
