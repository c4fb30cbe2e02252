/*
 * Declares one query returning the distribution list contacts for the job described by the DTO.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingSQLRepositories.DTO;

namespace VelreLor.AccountingServices.Interfaces.Services
{
    public interface IPJJobDistributionListSQLService
    {
        DistributionListContactReturn GetListOfDLsByJob(PJJobDistributionListDTO dto);
    }
}
