using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingSQLRepositories.DTO;

namespace VelreLor.AccountingSQLRepositories.Interfaces.Repositories
{
    /// <summary>
    /// Job Distribution List Repository
    /// </summary>
    public interface IPJJobDistributionListSQLRepository
    {
        /// <summary>
        /// Returns a list of Job Distribution Lists from a Job Identifier.
        /// </summary>
        /// <param name="dto">The search parameters.</param>
        /// <returns>Returns a list of Job Distribution Lists from a Job Identifier.</returns>
        DistributionListContactReturn GetListOfDLsByJob(PJJobDistributionListDTO dto);
    }
}
