/*
 * Event observation count contract plus a field length lookup by property name.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    public interface IPJFREventCountRepository : IObservationCountRepository
    {
        ushort GetFieldLength<PJFREventCount>(string propertyName);
    }
}
