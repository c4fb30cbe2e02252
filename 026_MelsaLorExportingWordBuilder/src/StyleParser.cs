using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MelsaLor.Exporting.Word.Builder
{
    /// <summary>
    /// Reads a style of a part definition, given as a JSON object or as JSON text.
    /// </summary>
    public static class StyleParser
    {
        public static T Parse<T>(object style)
        {
            if (style == null)
            {
                return default(T);
            }
            var token = style as JToken ?? JToken.FromObject(style);
            return token.Type == JTokenType.String ? JsonConvert.DeserializeObject<T>((string)token) : token.ToObject<T>();
        }
    }
}
