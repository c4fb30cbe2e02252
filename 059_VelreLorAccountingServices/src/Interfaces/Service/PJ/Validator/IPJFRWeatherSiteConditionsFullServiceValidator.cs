/*
 * Names the observation validator closed over field report weather and site conditions, their key
 * and their full type.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.Validator
{
    public interface IPJFRWeatherSiteConditionsFullServiceValidator : IPJFRObservationServiceValidator<PJFRWeatherSiteConditions, PJFRWeatherSiteConditionsKey, PJFRWeatherSiteConditionsFull>
    {
    }
}
