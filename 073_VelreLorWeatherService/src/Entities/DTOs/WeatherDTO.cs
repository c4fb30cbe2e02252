/*
 * Carries one weather reading back to callers. Every measurement and ReadingTime is nullable, so a
 * missing value stays null rather than zero. Precipitation, Temperature, Visibility and WindSpeed
 * each pair with a UOM string naming their unit, while Humidity and SkyCoverage have none.
 */
using System;

namespace VelreLor.WeatherService.Entities.DTOs
{
    public class WeatherDTO
    {
        public string CityID { get; set; }
        public string CityName { get; set; }
        public double? Humidity { get; set; }
        public double? Precipitation { get; set; }
        public string PrecipitationUOM { get; set; }
        public DateTime? ReadingTime { get; set; }
        public double? SkyCoverage { get; set; }
        public string State { get; set; }        
        public double? Temperature { get; set; }
        public string TemperatureUOM { get; set; }
        public double? Visibility { get; set; }
        public string VisibilityUOM { get; set; }
        public string Weather { get; set; }
        public string WindDirection { get; set; }
        public double? WindSpeed { get; set; }
        public string WindUOM { get; set; }
        public string Zipcode { get; set; }
    }
}
