/*
 * Maps transaction entities, keyed by GLTTransactionKey, to record 1 of a general-ledger
 * transaction file. As with batches, three subclasses choose "NEW.GLT", "CURRENT.GLT" or
 * "HISTORY.GLT" through a protected constructor. Each file therefore holds transactions as record
 * 1 alongside batches as record 2.
 */
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Extensions;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class GLTTransactionRepository : EnhancedRepositoryBase<GLTTransaction, GLTTransactionKey>, IGLTTransactionRepository
    {
        private GLTTransactionDataMapper _dataMapper;

        protected override IEnhancedDataMapper EnhancedDataMapper => _dataMapper ?? (_dataMapper = new GLTTransactionDataMapper(GetFieldDef));

        /// <summary>
        /// Record 1 separates transactions from batches, which use record 2 in the same files.
        /// </summary>
        protected override int RecordNum => 1;
        
        public GLTTransactionRepository()
        {
        }

        /// <summary>
        /// Only subclasses can open a file; the public parameterless constructor leaves the session
        /// unopened.
        /// </summary>
        protected GLTTransactionRepository(IPervasiveConnect connection, string dataFileName)
        {
            OpenSession(connection.dataFolder, connection.GetFileNum(dataFileName));
        }
    }

    public class GLTNewTransactionRepository : GLTTransactionRepository
    {
        /// <summary>
        /// Binds transaction access to "NEW.GLT".
        /// </summary>
        public GLTNewTransactionRepository(IPervasiveConnect connection) : base(connection, "NEW.GLT")
        {
        }
    }

    public class GLTCurrentTransactionRepository : GLTTransactionRepository
    {
        /// <summary>
        /// Binds transaction access to "CURRENT.GLT".
        /// </summary>
        public GLTCurrentTransactionRepository(IPervasiveConnect connection) : base(connection, "CURRENT.GLT")
        {
        }
    }

    public class GLTHistoryTransactionRepository : GLTTransactionRepository
    {
        /// <summary>
        /// Binds transaction access to "HISTORY.GLT".
        /// </summary>
        public GLTHistoryTransactionRepository(IPervasiveConnect connection) : base(connection, "HISTORY.GLT")
        {
        }
    }
}
