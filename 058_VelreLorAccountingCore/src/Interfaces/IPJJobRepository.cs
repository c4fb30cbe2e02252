/*
 * Job repository contract that extends the keyed base operations. It looks jobs up by a double
 * key, by job strings, or by a key plus a take count, and adds access and field-length checks.
 */
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// A repository to query the PJJob repository
    /// </summary>
    public interface IPJJobRepository : IRepository<PJJob, PJJobKey>
    {
        void AddAndIgnoreAuthFailure(PJJob entity);

        PJJob Get(double key);

        IEnumerable<PJJob> GetAllPJJobs();

        PJJob GetByJcJob(string jcJob);

        PJJob GetPJJob(string jobId);

        bool JobRLSAccessDenied(string key);

        IEnumerable<PJJob> Get(PJJobKey key, int take);

        ushort GetFieldLength<PJJob>(string propertyName);
    }
}
