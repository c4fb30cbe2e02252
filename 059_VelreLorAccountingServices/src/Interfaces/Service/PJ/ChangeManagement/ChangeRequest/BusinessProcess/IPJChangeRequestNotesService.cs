using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.BusinessProcess
{
    /// <summary>
    /// Saves the notes of a change request.
    /// </summary>
    public interface IPJChangeRequestNotesService
    {
        PJDCRChangeRequestNotesSaveOutputDTO SaveChangeRequestNotes(PJDCRChangeRequestNotesSaveDTO request);
    }
}
