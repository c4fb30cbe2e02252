/*
 * Count repository for weather and site-condition rows, adding a field-length lookup by property
 * name.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    public interface IPJFRWeatherSiteConditionCountRepository : IObservationCountRepository
    {
        ushort GetFieldLength<PJFRWeatherSiteConditionCount>(string propertyName);
    }
}
