using System;
using System.Collections.Generic;
using System.Dynamic;
using System.IO;
using MelsaLor.Core;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Framework.Models.ReportDesigner;
using Xunit;

namespace Backend.Tests.MelsaLorExporting
{
    public class ExportTests
    {
        private static ExportContext Context(params IDictionary<string, object>[] records)
        {
            dynamic mapping = new ExpandoObject();
            mapping.FieldNameAlias = "CustomerName";
            mapping.ColumnName = "col0";
            mapping.FieldName = "CustomerName";
            var result = new FusionResult();
            result.FieldsMapping.Add(mapping);
            result.Records.AddRange(records);
            string content = "{\"type\":\"" + ReportPartTypes.Grid + "\",\"columns\":{\"elements\":[{\"name\":\"CustomerName\",\"field\":{\"dataFieldType\":\"String\"},\"properties\":{"
                + "\"fieldItemVisible\":true,\"displayName\":\"Customer\",\"designerOptions\":{},"
                + "\"conditionalFormatting\":{\"formattingOptions\":{}}}}]}}";
            return new ExportContext
            {
                Data = new List<ExportData>
                {
                    new ExportData { Definition = new ExportDefinition { PartType = ReportPartTypes.Grid, PartContent = content }, Data = result }
                }
            };
        }

        // The test host's BaseDirectory has no trailing separator, so the default "Mef" path would be a sibling.
        private static string Export(ExportType type, ExportContext context)
        {
            using (var factory = new ExtensibilityFactory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Mef")))
            using (var stream = factory.GetExportProvider(type).Export(context))
            {
                return new StreamReader(stream).ReadToEnd();
            }
        }

        [Fact]
        public void Csv_export_writes_header_and_record_values()
        {
            string text = Export(ExportType.Csv, Context(new Dictionary<string, object> { { "col0", "Acme, Inc." } }));
            Assert.Contains("\"Customer\"", text);
            Assert.Contains("\"Acme, Inc.\"", text);
        }

        [Fact]
        public void Json_export_writes_display_name_and_value()
        {
            string text = Export(ExportType.Json, Context(new Dictionary<string, object> { { "col0", "Acme \"Q\"" } }));
            Assert.Contains("\"Customer\":\"Acme \\\"Q\\\"\"", text);
        }

        [Fact]
        public void Csv_export_of_an_empty_result_set_holds_only_the_header()
        {
            string text = Export(ExportType.Csv, Context());
            Assert.Equal("\"Customer\"", text);
        }
    }
}
