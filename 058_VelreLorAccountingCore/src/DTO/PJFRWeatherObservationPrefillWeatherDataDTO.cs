namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// Weather data that pre-fills a field report's weather observation, under the names of the
    /// observation's own fields (PJFRWeatherSiteConditions).
    /// </summary>
    public class PJFRWeatherObservationPrefillWeatherDataDTO
    {
        public string FR_Weather { get; set; }
        public double Temperature { get; set; }
        public string Temperature_UOM { get; set; }
        public double Precipitation { get; set; }
        public string Precipitation_UOM { get; set; }
        public string FR_Humidity { get; set; }
        public string FR_Wind { get; set; }
        public string FR_Sky { get; set; }
    }
}
