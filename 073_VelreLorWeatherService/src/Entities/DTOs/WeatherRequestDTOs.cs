/*
 * The base request carries the unit choice, and the zipcode request adds the location. An unset
 * unit falls back to USCustomaryUnits.
 */
using VelreLor.WeatherService.Constants;

namespace VelreLor.WeatherService.Entities.DTOs
{
    public class WeatherRequestByZipDTO : WeatherRequestDTOBase
    {
        public string Zipcode { get; set; }
    }

    public class WeatherRequestDTOBase
    {        
        public WeatherServiceConstants.UnitOfMeasurement UnitOfMeasurement { get; set; }        
    }
}
