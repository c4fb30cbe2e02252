using System;

namespace VelreLor.AccountingCore.Models
{
    /// <summary>
    /// The weather service could give no weather for a request: no data, an unknown location, or
    /// the service is unavailable.
    /// </summary>
    [Serializable]
    public class WeatherServiceException : Exception
    {
        public WeatherServiceException(string message)
            : base(message)
        {
        }
    }
}
