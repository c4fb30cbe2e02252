/*
 * Declares two removal checks over a PJFObservationDeleteDTO, a general one and one for Dpp.
 */
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.Validator
{
    public interface IPJFRFieldReportMasterServiceValidator
    {
        void ValidateRemove(PJFObservationDeleteDTO deleteDto);
        void ValidateRemoveFromDpp(PJFObservationDeleteDTO deleteDto);
    }
}
