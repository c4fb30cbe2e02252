using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.BusinessProcess
{  
    /// <summary>
    /// Service handling saving of Change Request Tab operation
    /// </summary>
    public interface IPJDCRSaveChangeRequestTabService
    {
        /// <summary>
        /// Returns the saved change request index.
        /// </summary>
        double SaveChangeRequestTab(PJDBaseChangeRequestDTO changeRequestToSave);
    }
}
