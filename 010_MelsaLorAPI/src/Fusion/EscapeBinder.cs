/*
 * Base Nancy model binder that reads the raw request body, passes it through
 * BinderHelper.ParseOddBackSlash and deserializes it into T with Json.NET.
 */
using MelsaLor.API.Helper;
using Newtonsoft.Json;
using Nancy;
using Nancy.ModelBinding;
using System;
using System.IO;

namespace MelsaLor.API.Fusion
{
    public abstract class EscapeBinder<T> : IModelBinder where T : class
    {
        protected EscapeBinder() : base() { }

        public object Bind(NancyContext context, Type modelType, object instance, BindingConfig configuration, params string[] blackList)
        {
            // Disposing the reader also disposes the request body stream it wraps.
            using (var request = new StreamReader(context.Request.Body))
            {
                string body = request.ReadToEnd();

                var settings = new JsonSerializerSettings()
                {
                    StringEscapeHandling = StringEscapeHandling.EscapeHtml,
                    NullValueHandling = NullValueHandling.Ignore
                };

                body = BinderHelper.ParseOddBackSlash(body);

                // With NullValueHandling.Ignore, properties stay at their defaults wherever the
                // JSON value is null.
                return JsonConvert.DeserializeObject<T>(body, settings);
            }
        }
        
        /// <summary>
        /// Matches the exact type only, so types derived from T are not claimed by this binder.
        /// </summary>
        public bool CanBind(Type modelType)
        {
            return modelType == typeof(T);
        }        
        
    }
}
