/*
 * Binds a JSON request body to ReportPartValidateExpressionParameter the same way the preview
 * binder does, except the raw text first passes through BinderHelper.ParseOddBackSlash before
 * Newtonsoft.Json reads it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using MelsaLor.Framework.Converters;
using MelsaLor.Framework.Models.ReportDesigner;
using Nancy;
using Nancy.ModelBinding;
using Newtonsoft.Json;
using MelsaLor.API.Helper;

namespace MelsaLor.API.ReportDesigner
{
    public class ReportPartValidateExpressionParameterModelBinder : IModelBinder
    {
        public object Bind(NancyContext context, Type modelType, object instance, BindingConfig configuration, params string[] blackList)
        {
            using (var reader = new StreamReader(context.Request.Body))
            {
                string requestBody = reader.ReadToEnd();
                // Adds a backslash to each odd-length run not followed by a quote, comma, n, t or
                // r, so \j becomes \\j and is read as a literal backslash rather than as an
                // invalid JSON escape that would fail deserialization.
                requestBody = BinderHelper.ParseOddBackSlash(requestBody);

                var model = JsonConvert.DeserializeObject<ReportPartValidateExpressionParameter>(requestBody, new JsonSerializerSettings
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
            return modelType == typeof(ReportPartValidateExpressionParameter);
        }
    }
}
