/*
 * Maps batch entities to record 2 of a general-ledger transaction file. Three subclasses each bind
 * the same entity and mapper to a different file: "NEW.GLT", "CURRENT.GLT" or "HISTORY.GLT". The
 * file-opening constructor is protected, so outside code picks a file by choosing a subclass.
 */
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Extensions;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class GLTBatchRepository : EnhancedRepositoryBase<GLTBatch, GLTBatchKey>, IGLTBatchRepository
    {
        private GLTBatchDataMapper _dataMapper;

        protected override IEnhancedDataMapper EnhancedDataMapper => _dataMapper ?? (_dataMapper = new GLTBatchDataMapper(GetFieldDef));

        protected override int RecordNum => 2;

        public GLTBatchRepository()
        {
        }

        /// <summary>
        /// Resolves the file name to a file number and opens the session; an unknown name yields
        /// whatever number GetFileNum returns for it.
        /// </summary>
        protected GLTBatchRepository(IPervasiveConnect connection, string dataFileName)
        {
            OpenSession(connection.dataFolder, connection.GetFileNum(dataFileName));
        }
    }

    public class GLTNewBatchRepository : GLTBatchRepository
    {
        /// <summary>
        /// Binds batch access to "NEW.GLT".
        /// </summary>
        public GLTNewBatchRepository(IPervasiveConnect connection) : base(connection, "NEW.GLT")
        {
        }
    }

    public class GLTCurrentBatchRepository : GLTBatchRepository
    {
        /// <summary>
        /// Binds batch access to "CURRENT.GLT".
        /// </summary>
        public GLTCurrentBatchRepository(IPervasiveConnect connection) : base(connection, "CURRENT.GLT")
        {

        }
    }

    public class GLTHistoryBatchRepository : GLTBatchRepository
    {
        /// <summary>
        /// Binds batch access to "HISTORY.GLT".
        /// </summary>
        public GLTHistoryBatchRepository(IPervasiveConnect connection) : base(connection, "HISTORY.GLT")
        {

        }
    }
}
