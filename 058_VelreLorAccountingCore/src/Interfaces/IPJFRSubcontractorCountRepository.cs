/*
 * Count repository for subcontractor rows, adding a field-length lookup by property name.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    public interface IPJFRSubcontractorCountRepository : IObservationCountRepository
    {
        ushort GetFieldLength<PJFRSubcontractorCount>(string propertyName);
    }
}
