/*
 * Reads polymorphic report part content from JSON. It loads the whole object, takes the kind name
 * from "type" or else "Type", asks ReportPartContentFactory for an instance of that kind, and then
 * lets the serializer fill that instance's properties from the same object.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models.ReportDesigner;

namespace MelsaLor.Framework.Converters
{
    public class ReportPartContentConverter : JsonConverter
    {
        private const string type = "type";
        private const string upperType = "Type";

        public override bool CanConvert(Type objectType)
        {
            return (objectType == typeof(ReportPartContent));
        }

        /// <summary>
        /// Lower-case "type" wins when both keys are present. When neither is present, the name is
        /// null.
        /// </summary>
        private string GetReportPartContentType(JObject jsonObject)
        {
            var jReportPartType = jsonObject[type];
            if (jReportPartType == null)
                jReportPartType = jsonObject[upperType];

            return (string)jReportPartType;
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            var jsonObject = JObject.Load(reader);
            var reportPartContentType = GetReportPartContentType(jsonObject);

            var reportPartContent = ReportPartContentFactory.Create(reportPartContentType);
            // The original reader has already moved past the loaded object, so Populate reads from
            // a new reader over it. Passing the same serializer keeps its settings for the nested
            // values.
            serializer.Populate(jsonObject.CreateReader(), reportPartContent);

            return reportPartContent;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotImplementedException();
        }
    }
}
