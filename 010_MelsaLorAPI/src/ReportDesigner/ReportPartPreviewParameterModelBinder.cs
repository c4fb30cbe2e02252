/*
 * Turns a JSON request body into a ReportPartPreviewParameter for Nancy model binding: CanBind
 * accepts only that exact type, and Bind reads the whole body as text and deserializes it,
 * skipping null JSON values and using ReportPartContentConverter for the values it handles.
 */
using MelsaLor.Framework.Converters;
using MelsaLor.Framework.Models.ReportDesigner;
using Nancy;
using Nancy.ModelBinding;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;

namespace MelsaLor.API.ReportDesigner
{
    public class ReportPartPreviewParameterModelBinder : IModelBinder
    {
        public object Bind(NancyContext context, Type modelType, object instance, BindingConfig configuration, params string[] blackList)
        {
            // Disposing the reader at the end of this block also disposes the request body stream.
            using (var reader = new StreamReader(context.Request.Body))
            {
                var requestBody = reader.ReadToEnd();
                var model = JsonConvert.DeserializeObject<ReportPartPreviewParameter>(requestBody, new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Ignore,
                    Converters = new List<JsonConverter>
                    {
                        new ReportPartContentConverter()
                    }
                });

                return model;
            }
        }

        public bool CanBind(Type modelType)
        {
            return modelType == typeof(ReportPartPreviewParameter);
        }
    }
}
