using VelreLor.AccountingCore.DTO;
using Sage.ALLAREL.dbo;
using System.Collections.Generic;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Interface for querying the PJM_MASTER__JOB_SPEC_SECTION_VIEW view in the SUDA DB.
    /// </summary>
    public interface IPJSpecSectionSQLRepository
    {
        /// <summary>
        /// Gets the list by job index.
        /// </summary>
        /// <param name="selectProperties">The selectProperties.</param>
        /// <returns>PJM_MASTER__JOB_SPEC_SECTION_VIEW</returns>
        IEnumerable<PJM_MASTER__JOB_SPEC_SECTION_VIEW> GetListByJobIndex(JobSpecSectionListDTO selectProperties);
    }
}
