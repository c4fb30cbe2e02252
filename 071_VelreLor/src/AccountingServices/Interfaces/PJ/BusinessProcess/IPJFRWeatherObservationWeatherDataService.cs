using VelreLor.AccountingCore.DTO;
using VelreLor.WeatherService.Entities.DTOs;

namespace VelreLor.AccountingServices.Interfaces.PJ.BusinessProcess
{
    /// <summary>
    /// Weather prefill for a quick observation, keyed by ZIP code. Call the matching validator
    /// first.
    /// </summary>
    public interface IPJFRWeatherObservationWeatherDataService
    {
        /// <summary>
        /// 	Method to get weather data prefilled with Quick Observation BP, e.g. temperature, humidity .etc.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <returns>Ideal weather data - Temperature, Wind condition, Wind speed, Humidity, Precipitation.</returns>
	    PJFRWeatherObservationPrefillWeatherDataDTO GetPrefillWeatherDataByZipCode(WeatherRequestByZipDTO dto);
    }
}
