/*
 * Plain repository for field report header jobs, adding a lookup by JC job.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{    
    public interface IPJFRHeaderJobRepository : IRepository<PJFRHeaderJob, PJFRHeaderJobKey>
    {
        PJFRHeaderJob GetByJcJob(string jcJob);
    }
}
