namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// Weather data that pre-fills a field report's weather observation (no caller reads a member of it yet).
    /// </summary>
    public class PJFRWeatherObservationPrefillWeatherDataDTO
    {
    }
}
