/*
 * Fetches the field report observation counts DTO for one frid value.
 */
using Sage.BISQL;

namespace VelreLor.AccountingSQLRepositories.Interfaces.Repositories.PJ
{
    public interface IPJFieldReportObservationCountsSQLRepository
    {
        PJFFieldReportsObservationCountsDTO GetCounts(int frid);
    }
}
