using System;
using System.Collections.Generic;
using MelsaLor.Framework.Models.HierachyComparer;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MelsaLor.Framework.Utility
{
    /// <summary>
    /// Object helpers used across the framework.
    /// </summary>
    public static class ObjectExtension
    {
        public static bool IsNull(this object value)
        {
            return value == null;
        }

        public static bool IsNotNull(this object value)
        {
            return value != null;
        }

        /// <summary>
        /// The value as a name/value dictionary when it is one (or a JSON object), else null.
        /// </summary>
        public static Dictionary<string, object> ConvertToDictionaryIfPossible(this object value)
        {
            var dictionary = value as Dictionary<string, object>;
            if (dictionary != null)
            {
                return dictionary;
            }

            var jObject = value as JObject;
            return jObject == null ? null : jObject.ToObject<Dictionary<string, object>>();
        }

        /// <summary>
        /// A stored property value (JSON token or JSON text) as T.
        /// </summary>
        public static T DeserializeObject<T>(this object value)
        {
            var token = value as JToken;
            if (token != null) return token.ToObject<T>();
            var text = value as string;
            return text != null ? JsonConvert.DeserializeObject<T>(text) : JToken.FromObject(value).ToObject<T>();
        }

        /// <summary>
        /// The value as T, or the default when it is null or DBNull (a schema table's empty cell).
        /// </summary>
        public static T ReturnValueOrDefault<T>(this object value, T defaultValue)
        {
            return value == null || value is DBNull ? defaultValue : (T)value;
        }

        public static bool IsEqualTo(this Guid value, Guid other)
        {
            return value.Equals(other);
        }

        /// <summary>
        /// The node as its own runtime type, so its public ShallowCopy is the one called.
        /// </summary>
        public static dynamic AsLeafNode(this IHierarchyComparable node)
        {
            return node;
        }
    }
}
