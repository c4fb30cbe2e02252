using System.Globalization;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingServices.Interfaces.PJ.BusinessProcess;
using VelreLor.AccountingServices.Interfaces.PJ.Validator;
using VelreLor.WeatherService.Entities.DTOs;
using VelreLor.WeatherService.Interfaces.Services;

namespace VelreLor.AccountingServices.Services.PJ.BusinessProcess
{
    /// <summary>
    /// Reads the live weather for a ZIP code and turns it into the values of a field report weather
    /// observation.
    /// </summary>
    public class PJFRWeatherObservationWeatherDataService : IPJFRWeatherObservationWeatherDataService
    {
        private readonly IWeatherService _weatherService;
        private readonly IPJFRWeatherObservationWeatherDataServiceValidator _validator;

        public PJFRWeatherObservationWeatherDataService(IWeatherService weatherService, IPJFRWeatherObservationWeatherDataServiceValidator validator)
        {
            _weatherService = weatherService;
            _validator = validator;
        }

        /// <summary>
        /// Humidity and sky coverage become percentages ("65%"), and the wind its speed, unit and
        /// direction ("12 mph NW"); values the weather source leaves out stay empty or 0.
        /// </summary>
        public PJFRWeatherObservationPrefillWeatherDataDTO GetPrefillWeatherDataByZipCode(WeatherRequestByZipDTO dto)
        {
            _validator.ValidateGetLiveWeatherDataByZipcode(dto);
            var weather = _weatherService.GetLiveWeatherDataByZipcode(dto);

            return new PJFRWeatherObservationPrefillWeatherDataDTO
            {
                FR_Weather = weather.Weather,
                Temperature = weather.Temperature ?? 0,
                Temperature_UOM = weather.TemperatureUOM,
                Precipitation = weather.Precipitation ?? 0,
                Precipitation_UOM = weather.PrecipitationUOM,
                FR_Humidity = Percent(weather.Humidity),
                FR_Wind = weather.WindSpeed.HasValue
                    ? string.Join(" ", weather.WindSpeed.Value.ToString(CultureInfo.CurrentCulture), weather.WindUOM, weather.WindDirection).Trim()
                    : string.Empty,
                FR_Sky = Percent(weather.SkyCoverage)
            };
        }

        private static string Percent(double? value)
        {
            return value.HasValue ? value.Value.ToString(CultureInfo.CurrentCulture) + "%" : string.Empty;
        }
    }
}
