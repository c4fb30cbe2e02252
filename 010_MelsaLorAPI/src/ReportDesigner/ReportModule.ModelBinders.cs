/*
 * Two Nancy model binders read the whole request body as JSON and deserialize it into a report
 * request type, each accepting only its own exact model type through CanBind. Both use the same
 * settings: JSON nulls are skipped and ReportPartContentConverter handles report part content.
 */
using System;
using System.Collections.Generic;
using Nancy;
using System.IO;
using MelsaLor.Framework.Models.ReportDesigner;
using Newtonsoft.Json;
using Nancy.ModelBinding;
using MelsaLor.Logic.ReportDesigner;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Converters;
using MelsaLor.Framework.Models;


namespace MelsaLor.API.ReportDesigner
{
    public partial class ReportModule : TelteraModule
    {
    }

    public class ReportSavingParameterModelBinder : IModelBinder
    {

        public object Bind(NancyContext context, Type modelType, object instance, BindingConfig configuration, params string[] blackList)
        {
            // Disposing the reader also closes the request body stream, so nothing later in the
            // request can read the body again.
            using (var reader = new StreamReader(context.Request.Body))
            {
                string body = reader.ReadToEnd();
                // With NullValueHandling.Ignore, a property sent as null keeps its default or
                // initializer value instead of being set to null.
                return JsonConvert.DeserializeObject<ReportSavingParameter>(body, new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Ignore,
                    Converters = new List<JsonConverter> { new ReportPartContentConverter() }
                });
            }
        }

        public bool CanBind(Type modelType)
        {
            // Only an exact type match counts, so a subclass of ReportSavingParameter is left to
            // another binder.
            return modelType == typeof(ReportSavingParameter);
        }
    }

    public class FilterFieldPagedRequestModelBinder : IModelBinder
    {
        public object Bind(NancyContext context, Type modelType, object instance, BindingConfig configuration, params string[] blackList)
        {
            using (var reader = new StreamReader(context.Request.Body))
            {
                string body = reader.ReadToEnd();
                return JsonConvert.DeserializeObject<ReportFilterFieldPagedRequest>(body, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore,
                    Converters = new List<JsonConverter> { new ReportPartContentConverter() }
                });
            }
        }

        public bool CanBind(Type modelType)
        {
            return modelType == typeof(ReportFilterFieldPagedRequest);
        }
    }

}
