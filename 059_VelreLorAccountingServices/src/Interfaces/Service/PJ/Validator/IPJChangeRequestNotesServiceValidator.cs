/*
 * Contract with one check, run on a change request notes save DTO.
 */
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.Validator
{
    public interface IPJChangeRequestNotesServiceValidator
    {
        void ValidateSave(PJDCRChangeRequestNotesSaveDTO notesSaveDTO);
    }
}
