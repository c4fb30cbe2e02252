// Stand-in for the PelraRo.Json converter of byte fields: reads a JSON number or numeric string, writes a number.
using System;
using System.Globalization;
using Newtonsoft.Json;

namespace PelraRo.Json
{
    public class ByteConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(byte) || objectType == typeof(byte?);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null || (reader.TokenType == JsonToken.String && string.IsNullOrEmpty((string)reader.Value)))
            {
                return objectType == typeof(byte?) ? (object)null : default(byte);
            }
            return Convert.ToByte(reader.Value, CultureInfo.InvariantCulture);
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
