using System;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.BusinessProcess;

namespace VelreLor.AccountingServices.Services.PJ.ChangeManagement.ChangeRequest.BusinessProcess
{
    /// <summary>
    /// Saves a change request's notes through the change request repository, which refuses the save when the
    /// record was deleted or its date-time stamp is not the one the caller read.
    /// </summary>
    public class PJChangeRequestNotesService : IPJChangeRequestNotesService
    {
        private readonly IPJChangeRequestRepository _changeRequestRepository;

        public PJChangeRequestNotesService(IPJChangeRequestRepository changeRequestRepository)
        {
            _changeRequestRepository = changeRequestRepository ?? throw new ArgumentNullException("changeRequestRepository");
        }

        public PJDCRChangeRequestNotesSaveOutputDTO SaveChangeRequestNotes(PJDCRChangeRequestNotesSaveDTO request)
        {
            if (request == null) throw new ArgumentNullException("request");
            return _changeRequestRepository.SaveNotes(request);
        }
    }
}
