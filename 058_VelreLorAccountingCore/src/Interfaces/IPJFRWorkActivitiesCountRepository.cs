/*
 * Count repository for work-activity rows, adding a field-length lookup by property name.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    public interface IPJFRWorkActivitiesCountRepository : IObservationCountRepository
    {
        ushort GetFieldLength<PJFRWorkActivitiesCount>(string propertyName);
    }
}
