/*
 * Observation service for weather and site conditions, with the full type used for save and
 * result. It adds lookup by PJFRWeatherSiteConditionsKey or by weather index.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces.Factory;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ
{
    public interface IPJFRWeatherSiteConditionsFullService : IPJFRObservationService<PJFRWeatherSiteConditionsFull, PJFRWeatherSiteConditionsFull>
    {
        PJFRWeatherSiteConditionsFull Get(PJFRWeatherSiteConditionsKey key);
        PJFRWeatherSiteConditionsFull GetByWeatherIndex(double wid);
    }
}
