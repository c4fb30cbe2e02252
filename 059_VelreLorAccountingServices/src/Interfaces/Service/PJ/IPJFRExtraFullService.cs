/*
 * Observation service for extras that uses PJFRExtraFull for saving and for results. It adds
 * lookup by PJFRExtraKey or by extra index.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces.Factory;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ
{
    public interface IPJFRExtraFullService : IPJFRObservationService<PJFRExtraFull, PJFRExtraFull>
    {
        PJFRExtraFull Get(PJFRExtraKey key);
        PJFRExtraFull GetByExtraIndex(double eid);
    }
}
