using Newtonsoft.Json;

namespace MelsaLor.Utility
{
    /// <summary>
    /// JSON text to objects.
    /// </summary>
    public static class JsonSerializer
    {
        /// <summary>
        /// The object the JSON text holds, or default(T) for null or empty text.
        /// </summary>
        public static T DeserializeJsonString<T>(string json)
        {
            return string.IsNullOrEmpty(json) ? default(T) : JsonConvert.DeserializeObject<T>(json);
        }
    }
}
