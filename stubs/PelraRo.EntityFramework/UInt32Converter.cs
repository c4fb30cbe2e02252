// Stand-in for the PelraRo.Json converter of uint fields: reads a JSON number or numeric string, writes a number.
using System;
using System.Globalization;
using Newtonsoft.Json;

namespace PelraRo.Json
{
    public class UInt32Converter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(uint) || objectType == typeof(uint?);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null || (reader.TokenType == JsonToken.String && string.IsNullOrEmpty((string)reader.Value)))
            {
                return objectType == typeof(uint?) ? (object)null : default(uint);
            }
            return Convert.ToUInt32(reader.Value, CultureInfo.InvariantCulture);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            if (value == null)
            {
                writer.WriteNull();
                return;
            }
            writer.WriteValue(Convert.ToInt64(value, CultureInfo.InvariantCulture));
        }
    }
}
