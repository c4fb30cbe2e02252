/*
 * Reads one page of job spec sections for a single job from the spec section view, using the job
 * index, skip and take carried on the DTO.
 */
using System.Collections.Generic;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces.DataConnection;
using Sage.PersistentStorage.Interfaces;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingSQLRepositories
{
    public class PJSpecSectionSQLRepository : SQLRepositoryBase, IPJSpecSectionSQLRepository
    {
        public PJSpecSectionSQLRepository(ISQLConnection connection, IServer server) : base(connection, server) { }

        /// <inheritdoc />
        public IEnumerable<PJM_MASTER__JOB_SPEC_SECTION_VIEW> GetListByJobIndex(JobSpecSectionListDTO selectProperties)
        {

            // Skip and Take are passed through unchanged, so a zero Take is not swapped for a
            // no-limit value here as it is in the RFI list.
            return ExecuteInTransaction(transaction => PJM_MASTER__JOB_SPEC_SECTION_VIEW.SelectList_By_Job_Index(transaction, selectProperties.JobIndex, selectProperties.Skip, selectProperties.Take));
        }
    }
}
