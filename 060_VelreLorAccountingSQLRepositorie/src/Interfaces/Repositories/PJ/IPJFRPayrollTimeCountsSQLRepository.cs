/*
 * Returns the payroll time observation counts DTO for one frid.
 */
using Sage.BISQL;

namespace VelreLor.AccountingSQLRepositories.Interfaces.Repositories.PJ
{
    public interface IPJFRPayrollTimeCountsSQLRepository
    {
        PJFPayrollTimeObservationCountDTO GetCounts(int frid);
    }
}
