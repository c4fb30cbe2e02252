// Stand-in for Nancy's DynamicDictionaryValue: one query, form or route value, converted to the type it is read as.
using System;
using System.ComponentModel;
using System.Dynamic;
using System.Globalization;
using System.Linq;

namespace Nancy
{
    public class DynamicDictionaryValue : DynamicObject, IConvertible
    {
        public DynamicDictionaryValue(object value)
        {
            Value = value;
        }

        public object Value { get; private set; }

        public bool HasValue
        {
            get { return Value != null; }
        }

        /// <summary>
        /// Converts the value: strings through the target type's converter (Guid, numbers, bool,
        /// dates, enums); a missing value to the type's default (null for references and nullables).
        /// A value sent several times (kept comma joined) enumerates as its parts.
        /// </summary>
        public object ConvertTo(Type type)
        {
            if (Value is string && type != typeof(string) && type != typeof(object) && type.IsAssignableFrom(typeof(string[])))
                return ((string)Value).Split(',').Select(s => s.Trim()).ToArray();
            if (type == typeof(object) || (Value != null && type.IsInstanceOfType(Value))) return Value;
            var underlying = Nullable.GetUnderlyingType(type);
            if (Value == null || (underlying != null && string.Empty.Equals(Value)))
                return type.IsValueType && underlying == null ? Activator.CreateInstance(type) : null;
            var target = underlying ?? type;
            if (target == typeof(string)) return Convert.ToString(Value, CultureInfo.InvariantCulture);
            var converter = TypeDescriptor.GetConverter(target);
            if (Value is string && converter.CanConvertFrom(typeof(string)))
                return converter.ConvertFromInvariantString((string)Value);
            return Convert.ChangeType(Value, target, CultureInfo.InvariantCulture);
        }

        public override bool TryConvert(ConvertBinder binder, out object result)
        {
            result = ConvertTo(binder.Type);
            return true;
        }

        public static implicit operator string(DynamicDictionaryValue value)
        {
            return (string)value.ConvertTo(typeof(string));
        }

        public static implicit operator Guid(DynamicDictionaryValue value)
        {
            return (Guid)value.ConvertTo(typeof(Guid));
        }

        public static implicit operator Guid?(DynamicDictionaryValue value)
        {
            return (Guid?)value.ConvertTo(typeof(Guid?));
        }

        public static implicit operator int(DynamicDictionaryValue value)
        {
            return (int)value.ConvertTo(typeof(int));
        }

        public static implicit operator bool(DynamicDictionaryValue value)
        {
            return (bool)value.ConvertTo(typeof(bool));
        }

        public static bool operator ==(DynamicDictionaryValue value, object other)
        {
            var otherValue = other is DynamicDictionaryValue ? ((DynamicDictionaryValue)other).Value : other;
            if (ReferenceEquals(value, null) || value.Value == null) return otherValue == null;
            if (otherValue == null) return false;
            return value.Value.Equals(otherValue) || value.ToString() == Convert.ToString(otherValue, CultureInfo.InvariantCulture);
        }

        public static bool operator !=(DynamicDictionaryValue value, object other)
        {
            return !(value == other);
        }

        public override bool Equals(object obj)
        {
            return this == obj;
        }

        public override int GetHashCode()
        {
            return Value == null ? 0 : Value.GetHashCode();
        }

        public override string ToString()
        {
            return Value == null ? null : Convert.ToString(Value, CultureInfo.InvariantCulture);
        }

        // IConvertible lets Convert.ChangeType turn a form value into a property's type.
        TypeCode IConvertible.GetTypeCode() { return Value == null ? TypeCode.Empty : Type.GetTypeCode(Value.GetType()); }
        object IConvertible.ToType(Type conversionType, IFormatProvider provider) { return ConvertTo(conversionType); }
        bool IConvertible.ToBoolean(IFormatProvider provider) { return (bool)ConvertTo(typeof(bool)); }
        byte IConvertible.ToByte(IFormatProvider provider) { return (byte)ConvertTo(typeof(byte)); }
        char IConvertible.ToChar(IFormatProvider provider) { return (char)ConvertTo(typeof(char)); }
        DateTime IConvertible.ToDateTime(IFormatProvider provider) { return (DateTime)ConvertTo(typeof(DateTime)); }
        decimal IConvertible.ToDecimal(IFormatProvider provider) { return (decimal)ConvertTo(typeof(decimal)); }
        double IConvertible.ToDouble(IFormatProvider provider) { return (double)ConvertTo(typeof(double)); }
        short IConvertible.ToInt16(IFormatProvider provider) { return (short)ConvertTo(typeof(short)); }
        int IConvertible.ToInt32(IFormatProvider provider) { return (int)ConvertTo(typeof(int)); }
        long IConvertible.ToInt64(IFormatProvider provider) { return (long)ConvertTo(typeof(long)); }
        sbyte IConvertible.ToSByte(IFormatProvider provider) { return (sbyte)ConvertTo(typeof(sbyte)); }
        float IConvertible.ToSingle(IFormatProvider provider) { return (float)ConvertTo(typeof(float)); }
        string IConvertible.ToString(IFormatProvider provider) { return ToString(); }
        ushort IConvertible.ToUInt16(IFormatProvider provider) { return (ushort)ConvertTo(typeof(ushort)); }
        uint IConvertible.ToUInt32(IFormatProvider provider) { return (uint)ConvertTo(typeof(uint)); }
        ulong IConvertible.ToUInt64(IFormatProvider provider) { return (ulong)ConvertTo(typeof(ulong)); }
    }
}
