/*
 * Contract for writing a change request's document contacts, using both the DTO being saved and
 * the stored PJChangeRequest entity.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using System.Collections.Generic;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.BusinessProcess
{
    /// <summary>
    /// Service handling Document Contact operation for ChangeRequest
    /// </summary>
    public interface IPJDCRChangeRequestContactService
    {
        /// <summary>
        /// contactType selects which kind of contact is written. UpdateCcContacts below takes no
        /// such selector.
        /// </summary>
        void UpdateContact(IEnumerable<PJDocumentContact> contacts, PJDBaseChangeRequestDTO changeRequestToSave, PJChangeRequest savedChangeRequest, short contactType);
        void UpdateCcContacts(IEnumerable<PJDocumentContact> contacts, PJDBaseChangeRequestDTO changeRequestToSave, PJChangeRequest savedChangeRequest);
    }
}
