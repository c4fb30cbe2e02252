using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ
{
    /// <summary>
    /// Service handling RFI operation for Browse RFI
    /// </summary>
    public interface IPJRFIBrowseRFIService
    {        
        /// <summary>
        /// Take caps how many RFIs are returned for the browse list.
        /// </summary>
        IEnumerable<PJRFI> GetRfiFieldsForBrowse(int take);

        /// <summary>
        /// Resolves the job dropdown entry for a job index.
        /// </summary>
        PJJobDropdown GetNameForJob(double jid);
    }
}
