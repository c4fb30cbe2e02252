/*
 * Declares one validation of a zip code weather request DTO, for the live weather by zip code
 * lookup.
 */
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.WeatherService.Entities.DTOs;

namespace VelreLor.AccountingServices.Interfaces.PJ.Validator
{
    public interface IPJFRWeatherObservationWeatherDataServiceValidator
    {
        void ValidateGetLiveWeatherDataByZipcode(WeatherRequestByZipDTO dto);
    }
}
