using System.Collections.Generic;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.DTO;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingServices.Interfaces.Services
{
    /// <summary>
    /// Service for JC Extra SQL views.
    /// </summary>
    public interface IJCMExtraSQLService
    {
        /// <summary>
        /// Get list of extras by job id.
        /// </summary>
        /// <param name="request">Contains job id.</param>
        /// <returns>Returns a list of TS JCM Extras.</returns>
        IEnumerable<JCM_MASTER__EXTRA_Thin> GetListByJobId(JCMExtraListDTO request);

        /// <summary>
        /// Overload taking the job id directly instead of the request object.
        /// </summary>
        IEnumerable<JCM_MASTER__EXTRA_Thin> GetListByJobId(string jcJob);

        /// <summary>
        /// Validate job and new extra based on the request.
        /// </summary>
        /// <param name="jcJob">contains job Id.</param>
        /// <param name="extra">contains extra.</param>
        /// <returns>Returns boolean.</returns>
        bool ValidateJobAndNewExtra(string jcJob,string extra);
    }
}
