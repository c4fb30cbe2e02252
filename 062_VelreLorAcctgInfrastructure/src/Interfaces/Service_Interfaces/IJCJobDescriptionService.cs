using VelreLor.AccountingCore.Services;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces
{
    /// <summary>
    /// IJCJobDescriptionService contains methods that retrieve the Description of a Job
    /// </summary>
    public interface IJCJobDescriptionService
    {
        /// <summary>
        /// Returns only the description text of the job.
        /// </summary>
        string GetJobDescriptionByJob(string job);
    }
}
