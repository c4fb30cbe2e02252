/*
 * Camel-case keys for map point location options, and for the chosen option type and part state.
 * The values match the member names, except PointType, whose value is "pointOptionType".
 */
namespace MelsaLor.Framework.Constants
{
    public static class PointOptionType
    {
        public const string Country = "country";
        public const string City = "city";
        public const string PostalCode = "postalCode";
        public const string State = "state";
        public const string County = "county";
        public const string Latitude = "latitude";
        public const string Longtitude = "longtitude";
        public const string PointType = "pointOptionType";
        public const string ReportPartState = "reportPartState";
    }
}
