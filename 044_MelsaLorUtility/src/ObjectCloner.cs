using Newtonsoft.Json;

namespace MelsaLor.Utility
{
    /// <summary>
    /// Deep copies through JSON, keeping the runtime types of members declared as a base type;
    /// only what JSON serializes is copied.
    /// </summary>
    public static class ObjectCloner
    {
        private static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            TypeNameHandling = TypeNameHandling.Auto,
            ReferenceLoopHandling = ReferenceLoopHandling.Ignore
        };

        public static T Clone<T>(this T source)
        {
            if (source == null)
            {
                return default(T);
            }

            var json = JsonConvert.SerializeObject(source, typeof(T), Settings);
            return JsonConvert.DeserializeObject<T>(json, Settings);
        }
    }
}
