/*
 * Async contract, built on IService, for PJJob: check existence, add, fetch, update, and ask
 * whether RLS denies access to a job.
 */
using System.ServiceModel;
using System.Threading.Tasks;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ
{
    public interface IPJService : IService
    {

        Task<bool> PJJobExistsAsync(string jobId);
    
        Task AddPJJobAsync(PJJob job);

        Task<PJJob> GetPJJobAsync(string key);

        Task UpdatePJJobAsync(PJJob job);

        Task<bool> PJJobRLSAccessDeniedAsync(string job);

    }
}
