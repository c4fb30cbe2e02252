/*
 * Service contract returning the live reading for a zipcode request as a WeatherDTO.
 */
using VelreLor.WeatherService.Entities.DTOs;

namespace VelreLor.WeatherService.Interfaces.Services
{
    public interface IWeatherService
    {
        WeatherDTO GetLiveWeatherDataByZipcode(WeatherRequestByZipDTO dto);     
    }
}
