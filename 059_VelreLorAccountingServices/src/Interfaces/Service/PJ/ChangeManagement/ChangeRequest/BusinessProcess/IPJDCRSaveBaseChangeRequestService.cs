/*
 * Contract for saving the base part of a change request from its DTO. The result is a double, the
 * type used for change request indexes here.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.BusinessProcess
{
    /// <summary>
    /// Service handling Save ChangeRequest operation
    /// </summary>
    public interface IPJDCRSaveBaseChangeRequestService
    {
        double SaveBaseChangeRequest(PJDBaseChangeRequestDTO request);
    }
}
