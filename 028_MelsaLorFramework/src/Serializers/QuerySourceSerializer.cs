using Newtonsoft.Json;

namespace MelsaLor.Framework.Serializers
{
    /// <summary>
    /// JSON form of query sources as roles and reports store them; dates are kept in UTC.
    /// </summary>
    public static class QuerySourceSerializer
    {
        public static JsonSerializerSettings Value { get; } = new JsonSerializerSettings
        {
            DateTimeZoneHandling = DateTimeZoneHandling.Utc,
            ReferenceLoopHandling = ReferenceLoopHandling.Ignore
        };

        public static string Serialize(object querySource)
        {
            return JsonConvert.SerializeObject(querySource, Value);
        }
    }
}
