/*
 * Contract for PJJob records: add (one variant ignores auth failures), update, fetch by numeric
 * key, job string or JC job string, list all, and check RLS denial for a key.
 */
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
 
namespace VelreLor.AccountingServices.Interfaces.Service.PJ.BusinessProcess
{
    public interface IPJJobFullService
    {
        void Add(PJJob entity);
        
        void AddAndIgnoreAuthFailure(PJJob entity);

        PJJob Get(double key);

        IEnumerable<PJJob> GetAllPJJobs();

        PJJob GetByJcJob(string jcJob);

        PJJob GetPJJob(string job);

        bool JobRLSAccessDenied(string key);

        void Update(PJJob entity);
    }
}
