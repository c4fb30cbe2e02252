/*
 * Contract for building a transmittal template from a full RFI.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ
{
    public interface IPJTransmittalFullService
    {
        PJTransmittalFull GetTemplateFromRFI(PJRFIFull entity);
    }
}
