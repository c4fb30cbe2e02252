using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;

namespace MelsaLor.SystemRepository.RDBMS
{
    /// <summary>
    /// Helpers over the rows Dapper returns untyped and over attributes read by reflection.
    /// </summary>
    public static class ObjectExtensions
    {
        /// <summary>
        /// The value as text; a one-column row gives its column's value. Null gives an empty string.
        /// </summary>
        public static string ToStringOrEmtpy(this object value)
        {
            var row = value as IDictionary<string, object>;
            if (row != null)
            {
                value = row.Values.FirstOrDefault();
            }
            return value == null ? string.Empty : value.ToString();
        }

        /// <summary>
        /// An untyped row (column name to value) as T, matching columns to T's members by name.
        /// </summary>
        public static T ConvertTo<T>(this object value)
        {
            if (value == null) return default(T);
            if (value is T) return (T)value;
            var row = value as IDictionary<string, object>;
            return JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(row != null ? new Dictionary<string, object>(row) : value));
        }

        public static T GetAttribute<T>(this object attribute) where T : Attribute
        {
            return attribute as T;
        }

        public static ParameterAttribute ToParameter(this object attribute)
        {
            return attribute.GetAttribute<ParameterAttribute>();
        }

        public static bool HasCustomAttribute(this MemberInfo member)
        {
            return member.GetCustomAttributes(false).Any();
        }
    }
}
