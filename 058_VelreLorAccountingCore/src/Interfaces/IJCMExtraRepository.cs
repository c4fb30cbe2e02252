using System.Collections.Generic;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// IJCMExtraRepository extends IEnhancedRepository for use with JCMExtra object
    /// </summary>
    public interface IJCMExtraRepository : IEnhancedRepository<JCMExtra, JCMExtraKey>
    {
        // Place any extension methods for the JCMExtra object in this interface file.
       
        IEnumerable<JCMExtra> GetListByJob(string job);

        /// <summary>
        /// Same as the single-argument overload, but the caller caps how many extras come back
        /// through take.
        /// </summary>
        IEnumerable<JCMExtra> GetListByJob(string job, int take);
    }
}
