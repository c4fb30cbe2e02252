// Stand-in for the PelraRo.Json converters of byte, short, ushort and uint fields: each reads a JSON number or numeric string, writes a number.
using System;
using System.Globalization;
using Newtonsoft.Json;

namespace PelraRo.Json
{
    public class NumberConverter<T> : JsonConverter where T : struct
    {
        private readonly Func<object, IFormatProvider, T> _convert;

        public NumberConverter(Func<object, IFormatProvider, T> convert)
        {
            _convert = convert;
        }

        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(T) || objectType == typeof(T?);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null || (reader.TokenType == JsonToken.String && string.IsNullOrEmpty((string)reader.Value)))
            {
                return objectType == typeof(T?) ? null : default(T);
            }
            return _convert(reader.Value, CultureInfo.InvariantCulture);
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

    public class ByteConverter : NumberConverter<byte> { public ByteConverter() : base(Convert.ToByte) { } }

    public class Int16Converter : NumberConverter<short> { public Int16Converter() : base(Convert.ToInt16) { } }

    public class UInt16Converter : NumberConverter<ushort> { public UInt16Converter() : base(Convert.ToUInt16) { } }

    public class UInt32Converter : NumberConverter<uint> { public UInt32Converter() : base(Convert.ToUInt32) { } }
}
