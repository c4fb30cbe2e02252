/*
 * Observation service for labor, with one type for save and result. It adds lookup by PJFRLaborKey
 * or by labor index.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces.Factory;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ
{
    public interface IPJFRLaborFullService : IPJFRObservationService<PJFRLaborFull, PJFRLaborFull>
    {
        PJFRLaborFull Get(PJFRLaborKey key);
        PJFRLaborFull GetByLaborIndex(double lid);
    }
}
