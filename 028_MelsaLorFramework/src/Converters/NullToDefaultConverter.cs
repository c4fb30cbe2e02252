/*
 * A Json.NET converter for one value type T that reads JSON null as default(T) and writes
 * default(T) as null. For T = int, a null in the JSON is read as 0, and 0 is written back as null.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;

namespace MelsaLor.Framework.Converters
{
    public class NullToDefaultConverter<T> : JsonConverter where T: struct
    {
        public override bool CanConvert(Type objectType)
        {
            // Only T itself matches, not T?, because typeof(int?) differs from typeof(int).
            return objectType == typeof(T);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            var jt = JToken.Load(reader);
            if (jt == null || jt.Type == JTokenType.Null)
                return default(T);

            return jt.ToObject(objectType);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            // The value is unboxed as T, so it must be a boxed T.
            if (EqualityComparer<T>.Default.Equals((T)value, default(T)))
                writer.WriteNull();
            else
                writer.WriteValue(value);
        }
    }
}
