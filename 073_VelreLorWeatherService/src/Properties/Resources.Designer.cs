// Strongly typed access to Resources.resx, the weather service's messages.
namespace VelreLor.WeatherService.Properties
{
    using System.Globalization;
    using System.Resources;

    internal static class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("VelreLor.WeatherService.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }

        /// <summary>Looks up a string like "No weather data is available for this location.".</summary>
        internal static string NoWeatherData => ResourceManager.GetString("NoWeatherData", Culture);

        /// <summary>Looks up a string like "The weather service returned an unrecognized warning: {0} ({1}).".</summary>
        internal static string AerisUnrecognizedRequestWarning => ResourceManager.GetString("AerisUnrecognizedRequestWarning", Culture);

        /// <summary>Looks up a string like "The weather service returned an unrecognized error: {0} ({1}).".</summary>
        internal static string AerisUnrecognizedRequestError => ResourceManager.GetString("AerisUnrecognizedRequestError", Culture);

        /// <summary>Looks up a string like "The weather service is unavailable. Try again later.".</summary>
        internal static string WeatherServiceUnavailable => ResourceManager.GetString("WeatherServiceUnavailable", Culture);

        /// <summary>Looks up a string like "The location is not valid.".</summary>
        internal static string InvalidLocation => ResourceManager.GetString("InvalidLocation", Culture);

        /// <summary>Looks up a string like "The weather service response could not be read: {0}".</summary>
        internal static string AerisResponseFormatChanged => ResourceManager.GetString("AerisResponseFormatChanged", Culture);
    }
}
