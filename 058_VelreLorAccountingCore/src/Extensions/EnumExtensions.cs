using System;
using System.ComponentModel;

namespace VelreLor.AccountingCore.Extensions
{
    /// <summary>
    /// Extension methods for enum types.
    /// </summary>
    public static class EnumExtensions
    {
        /// <summary>
        /// This method retrieves the corresponding <see cref="DescriptionAttribute"/>.
        /// </summary>
        /// <param name="value">The target enumeration value to retrieve the attribute on.</param>
        /// <returns>The description, or the value's name if it has none.</returns>
        public static string GetDescription(this Enum value)
        {
            Type type = value.GetType();
            // Any value typed as Enum is already an enum, so this check only guards against misuse
            // through reflection.
            if (!type.IsEnum)
            {
                throw new ArgumentException("value must be of Enum type", nameof(value));
            }

            // A combined flags value or an undefined number does not name a single member, so
            // there is no attribute to read and the name or number text is returned.
            System.Reflection.MemberInfo[] memInfo = type.GetMember(value.ToString());
            if (memInfo.Length != 0)
            {
                // Only attributes declared directly on the member are read, not inherited ones.
                object[] attributes = memInfo[0].GetCustomAttributes(typeof(DescriptionAttribute), false);
                if (attributes.Length != 0)
                {
                    return ((DescriptionAttribute)attributes[0]).Description;
                }
            }

            return value.ToString();
        }
    }
}
