/*
 * Gathers shared format strings, Aeris API settings, the known Aeris error and warning codes, and
 * the unit choice. The two code lists are built by reflecting over the nested code classes, so a
 * constant added there joins its list without further edits.
 */
using System.Collections.Generic;
using System.Linq;

namespace VelreLor.WeatherService.Constants
{
    public static class WeatherServiceConstants
    {
        public const string WIND_FORMAT = "{0} {1} {2}";
        /// <summary>
        /// With the arguments 40, 10 and "mi" this yields "40% cloud coverage, 10 mi visibility".
        /// </summary>
        public const string SKY_FORMAT = "{0}% cloud coverage, {1} {2} visibility";
        public const string CITY_FORMAT = "{0}, {1}";

        public static class AerisConstants
        {
            public const string CLIENT_ID = "YOUR_CLIENT_ID";
            public const string CLIENT_SECRET = "YOUR_CLIENT_SECRET";
            /// <summary>
            /// Month and day have no leading zero, hours use a two-digit 12-hour clock, and tt is
            /// the AM/PM designator.
            /// </summary>
            public const string DatePattern = "M/d/yyyy hh:mm:ss tt";
            public const string URL_BASE = "https://api.aerisapi.com/";
            /// <summary>
            /// Only {0}, the endpoint path, and {1} remain to fill. {1} follows the credentials
            /// directly, so it must be empty or begin with an ampersand to add parameters.
            /// </summary>
            public const string URL_FORMAT = "https://api.aerisapi.com/{0}?client_id=" + CLIENT_ID +
                "&client_secret=" + CLIENT_SECRET + "{1}";

            public static class Endpoints
            {
                public const string ObservationsClosest = "observations/closest";
            }

            public static class ResponseCodes
            {
                /// <summary>
                /// GetFields returns the public constants, each read with a null target because
                /// they are static. Select is deferred, so the reflection reruns on each
                /// enumeration.
                /// </summary>
                public static IEnumerable<string> ErrorCodesList =
                    typeof(ErrorCodes).GetFields().Select(fi => (string)fi.GetValue(null));

                public static IEnumerable<string> WarningCodesList =
                    typeof(WarningCodes).GetFields().Select(fi => (string)fi.GetValue(null));

                public static class ErrorCodes
                {
                    public const string invalid_client = "invalid_client";
                    public const string insufficient_scope = "insufficient_scope";
                    public const string unauthorized_namespace = "unauthorized_namespace";
                    public const string maxhits_daily = "maxhits_daily";
                    public const string invalid_request = "invalid_request";
                    public const string invalid_location = "invalid_location";
                    public const string invalid_id = "invalid_id";
                    public const string invalid_coordinate = "invalid_coordinate";
                    public const string invalid_query = "invalid_query";
                    public const string deprecated = "deprecated";
                    public const string internal_error = "internal_error";
                }

                public static class WarningCodes
                {
                    public const string warn_no_data = "warn_no_data";
                    public const string warn_invalid_param = "warn_invalid_param";
                    public const string warn_location = "warn_location";
                    public const string warn_deprecated = "warn_deprecated";
                    public const string warn_maxhits_daily = "warn_maxhits_daily";
                }
            }
        }

        /// <summary>
        /// USCustomaryUnits is first, so it is the default value, zero, for any unset field or
        /// property of this type.
        /// </summary>
        public enum UnitOfMeasurement
        {
            USCustomaryUnits,
            Metric
        }
    }
}
