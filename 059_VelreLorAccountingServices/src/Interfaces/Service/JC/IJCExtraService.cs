/*
 * Declares the job cost extra operations of a job: an existence check, two lists of a job's extras
 * and a save from a DTO.
 */
using System.Collections.Generic;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.JC
{
    /// <summary>
    /// Job cost extras of a job.
    /// </summary>
    public interface IJCExtraService
    {
        bool Exists(string job, string extra);

        IEnumerable<JCMExtraListForPJF> GetListForPJFByJob(string job);

        IEnumerable<JCMExtra> GetListByJob(string job);

        void Save(JCMExtraDTO dto);
    }
}
