/*
 * Observation service for events that uses one type for both save input and result. It adds lookup
 * by event index.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces.Factory;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ
{
    public interface IPJFREventFullService : IPJFRObservationService<PJFREventFull, PJFREventFull>
    {
        PJFREventFull GetByEventIndex(double eid);
    }
}
