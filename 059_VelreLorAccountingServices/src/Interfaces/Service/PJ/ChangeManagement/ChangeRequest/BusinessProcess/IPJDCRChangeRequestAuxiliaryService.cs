using System.Collections.Generic;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.BusinessProcess
{
    /// <summary>
    /// Service handling auxiliary calls related to initializing fields on ChangeRequest screen
    /// </summary>
    public interface IPJDCRChangeRequestAuxiliaryService
    {
        /// <summary>
        /// Return the different states that a change request can be in
        /// </summary>
        IList<PJChangeRequestStatusDTO> GetStatusValues();
    }
}
