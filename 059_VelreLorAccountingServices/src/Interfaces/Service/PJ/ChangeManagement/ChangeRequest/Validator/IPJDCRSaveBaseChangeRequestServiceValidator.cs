/*
 * Contract for checking a base change request DTO before saving. Problems come back as a sequence
 * of ErrorDTO.
 */
using System.Collections.Generic;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.Validator
{
    public interface IPJDCRSaveBaseChangeRequestServiceValidator
    {
        IEnumerable<ErrorDTO> ValidateSaveBaseChangeRequest(PJDBaseChangeRequestDTO request);
    }
}
