// Stand-in for Nancy's default model binder: a project binder that takes the type, else the JSON body (Newtonsoft.Json) and the form, route and query values.
using System;
using System.Linq;
using System.Reflection;
using Nancy.Extensions;
using Nancy.Json;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Nancy.ModelBinding
{
    /// <summary>
    /// Only JSON bodies are read here, through Newtonsoft.Json. Form, route and query values fill
    /// only writable public properties of simple types. Nancy instead picks a body deserializer by
    /// content type, XML included, and also fills public fields and collections from those values.
    /// </summary>
    internal static class DefaultBinder
    {
        public static object Bind(NancyContext context, Type modelType, BindingConfig configuration)
        {
            var binder = context.ModelBinders.FirstOrDefault(b => b.CanBind(modelType));
            if (binder != null)
            {
                context.Request.Body.Position = 0;
                return binder.Bind(context, modelType, null, configuration);
            }

            object model = null;
            var body = JsonBody(context);
            if (body.Length > 0)
            {
                if (body.Length > JsonSettings.MaxJsonLength)
                    throw new ModelBindingException(modelType, "the JSON body is longer than JsonSettings.MaxJsonLength.");
                try
                {
                    model = JsonConvert.DeserializeObject(body, modelType);
                }
                catch (JsonException ex)
                {
                    if (!configuration.IgnoreErrors) throw new ModelBindingException(modelType, ex.Message, ex);
                }
            }
            if (model == null && modelType.IsValueType) model = Activator.CreateInstance(modelType);
            if (model == null && !modelType.IsAbstract && modelType.GetConstructor(Type.EmptyTypes) != null)
                model = Activator.CreateInstance(modelType);
            if (model == null || configuration.BodyOnly || IsSimple(modelType)) return model;

            // Members the body left unset take the form, route or query value of their name.
            foreach (var property in modelType.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanWrite && p.GetIndexParameters().Length == 0 && IsSimple(p.PropertyType)))
            {
                var current = property.GetValue(model, null);
                var unset = current == null || (property.PropertyType.IsValueType && current.Equals(Activator.CreateInstance(property.PropertyType)));
                var value = RequestValue(context, property.Name);
                if (!unset || !value.HasValue) continue;
                try
                {
                    property.SetValue(model, value.ConvertTo(property.PropertyType), null);
                }
                catch (Exception ex) when (!(ex is ModelBindingException))
                {
                    if (!configuration.IgnoreErrors) throw new ModelBindingException(modelType, property.Name + ": " + ex.Message, ex);
                }
            }
            return model;
        }

        /// <summary>The body parsed as JSON, or null where it is empty, a form or not JSON.</summary>
        public static JToken ReadBody(NancyContext context)
        {
            var body = JsonBody(context);
            if (body.Length == 0) return null;
            try
            {
                return JToken.Parse(body);
            }
            catch (JsonException)
            {
                return null;
            }
        }

        /// <summary>A form value, else a route value, else a query value of that name.</summary>
        public static DynamicDictionaryValue RequestValue(NancyContext context, string name)
        {
            var request = context.Request;
            foreach (DynamicDictionary values in new[] { (DynamicDictionary)request.Form, context.Parameters, (DynamicDictionary)request.Query })
            {
                if (values != null && values.ContainsKey(name)) return values[name];
            }
            return new DynamicDictionaryValue(null);
        }

        private static string JsonBody(NancyContext context)
        {
            var contentType = context.Request.Headers.ContentType ?? string.Empty;
            if (contentType.EndsWith("x-www-form-urlencoded", StringComparison.OrdinalIgnoreCase) || contentType.StartsWith("multipart/", StringComparison.OrdinalIgnoreCase))
                return string.Empty;
            return context.Request.Body.AsString().Trim();
        }

        private static bool IsSimple(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(Guid) || type == typeof(decimal) || type == typeof(DateTime);
        }
    }
}
