/*
 * Fills a new object of type T from a JObject or a string-keyed dictionary by matching keys to
 * property names through reflection. Both Serialize overloads construct T with its parameterless
 * constructor and hand it to a WrapSerialize overload. Nested values that convert to a dictionary
 * are written onto that same object, so nested keys land on top-level properties of T. A later key
 * overwrites any value an earlier key set on the same property.
 */
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Converters;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace MelsaLor.Framework.Utility
{
    public static class SerializeUtil
    {
        /// <summary>
        /// Shared settings that handle dates as UTC and use
        /// TelteraDefinitionExportSerializerContractResolver for contracts.
        /// </summary>
        public static readonly JsonSerializerSettings DefinitionExportSettings = new JsonSerializerSettings
        {
            DateTimeZoneHandling = DateTimeZoneHandling.Utc,
            ContractResolver = new TelteraDefinitionExportSerializerContractResolver()
        };

        public static T Serialize<T>(JObject obj)
            where T : new()
        {
            var result = new T();
            WrapSerialize(result, obj);

            return result;
        }

        public static T Serialize<T>(Dictionary<String, Object> obj)
            where T : new()
        {
            var result = new T();
            WrapSerialize(result, obj);

            return result;
        }

        /// <summary>
        /// Keys have the camel-case underline marker removed before lookup. Keys with no public
        /// instance property are skipped. Values are read as JSON tokens into the unwrapped
        /// Nullable type, so an int? property receives an int and an enum or Guid is parsed.
        /// </summary>
        private static void WrapSerialize<T>(T x, Dictionary<String, Object> y)
        {
            if (y.IsNull())
            {
                return;
            }

            foreach (var kvp in y)
            {
                // A nested value goes to the same target recursively; only values that do not
                // convert fall through to the property assignment below.
                if (kvp.Value.ConvertToDictionaryIfPossible() != null)
                {
                    WrapSerialize(x, kvp.Value.ConvertToDictionaryIfPossible());
                    continue;
                }

                var key = kvp.Key.Replace(Constant.JsonCamelCaseUnderline, "");
                var prop = x.GetType().GetProperty(key, BindingFlags.Public | BindingFlags.Instance);

                if (prop.IsNull())
                    continue;

                var value = kvp.Value;
                var t = Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType;

                var safeValue = (value == null) ? null : JToken.FromObject(value).ToObject(t);

                prop.SetValue(x, safeValue, null);
            }
        }

        private static void WrapSerialize<T>(T x, JObject y)
        {
            if (y.IsNull())
            {
                return;
            }

            foreach (var kvp in y.Properties())
            {
                // A token with children, such as an object or non-empty array, is never assigned
                // directly but routed into the dictionary overload. A scalar, an empty array or an
                // empty object is assigned to the matching property.
                if (kvp.Value.Any())
                {
                    WrapSerialize(x, kvp.Value.ConvertToDictionaryIfPossible());
                    continue;
                }

                var key = kvp.Name.Replace(Constant.JsonCamelCaseUnderline, "");
                // Unlike the dictionary overload, this lookup matches non-public properties as
                // well.
                var prop = x.GetType().GetProperty(key,
                                        BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);

                if (prop.IsNull())
                    continue;

                var value = kvp.Value.ToObject<object>();
                var t = Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType;

                // A JSON null becomes null here; any other token is converted straight to the
                // unwrapped type.
                var safeValue = (value == null) ? null : kvp.Value.ToObject(t);

                prop.SetValue(x, safeValue, null);
            }
        }
    }
}
