/*
 * Builds a JSON export as an array with one inner array per export part, each holding one object
 * per record. Export skips free-form text parts and loads each remaining part's field definitions
 * into the FieldsData property. It then calls ExportFusionResult, which serializes the records
 * through ExportRecord. Because ExportRecord reads FieldsData, it must be set before each part is
 * serialized. The loop runs under exportLock, so concurrent calls on the shared instance cannot
 * overwrite FieldsData mid-part.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using System.Text;
using MelsaLor.Exporting;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Exporting;
using ExportContext = MelsaLor.Framework.Models.Exporting.ExportContext;

namespace MelsaLor.Exporting.Json
{
    [PartCreationPolicy(CreationPolicy.Shared)]
    [ExportMetadata("Type", ExportType.Json)]
    [InheritedExport(typeof(IExportProvider))]
    public class JsonExportProvider : BaseExportProvider
    {
        public JsonExportProvider()
        {
        }

        public override string MIMEType
        {
            get { return "application/json"; }
        }

        public override string GetFileExtension(bool isExportDashboard = false)
        {
            return "json";
        }

        /// <summary>
        /// Per-part field definitions: Item1 is the field id used to read record values, Item2 is
        /// the output key, and Item3 is the style carrying visibility.
        /// </summary>
        private List<Tuple<string, string, FieldStyle, string>> FieldsData { get; set; }

        private readonly object exportLock = new object();

        public override Stream Export(ExportContext context)
        {
            // Returns null rather than an empty stream when there is nothing to export, so callers
            // must check for null.
            if (context.Data == null || context.Data.Count == 0)
            {
                return null;
            }

            var s = new StringBuilder();
            var separator = false;
            lock (exportLock)
            foreach (var exportData in context.Data)
            {
                if (exportData.Definition.PartType == ExportType.FreeFormText.ToString())
                {
                    continue;
                }

                //separate into each partType.
                FieldsData = ExportHelper.CreateFieldData(exportData);
                // The separator flag is set only after a part is written, so skipped free-form
                // parts add no stray commas; for example, parts [text, gridA, gridB] give
                // "[gridA,gridB]".
                if (separator)
                {
                    s.Append(",");
                }

                s.Append(ExportFusionResult(exportData.Data));
                separator = true;
            }

            var result = string.Format("[{0}]", s);
            var rs = new MemoryStream();
            // The writer is left undisposed because disposing it would also close rs; the position
            // is then reset so the caller reads from the start.
            var sw = new StreamWriter(rs);
            sw.Write(result);
            sw.Flush();
            rs.Position = 0;

            return rs;
        }

        private string ExportFusionResult(FusionResult fusionResult)
        {
            if (fusionResult == null)
            {
                throw new ArgumentNullException("FusionResult");
            }

            var result = new StringBuilder();
            var isFirstRecord = true;
            var gridEnumLookupBuffer = new Dictionary<string, string>();
            // Dictionary.Add throws if two fields share the same Item1, so field ids must be
            // unique within a part.
            FieldsData.ForEach(x => gridEnumLookupBuffer.Add(x.Item1, x.Item2));
            foreach (var record in fusionResult.Records)
            {
                if (!isFirstRecord)
                {
                    result.Append(",");
                }
                // A part with no records still produces "[]", keeping the outer array well formed.
                result.Append(ExportRecord(record, gridEnumLookupBuffer));

                isFirstRecord = false;
            }

            return string.Format("[{0}]", result);
        }

        private string ExportRecord(IDictionary<string, object> record, Dictionary<string, string> gridEnumLookupBuffer)
        {
            if (record == null)
            {
                throw new ArgumentNullException("record");
            }

            var result = new StringBuilder();
            var isFirstField = true;
            var fieldsData = FieldsData;
            // Only export visible fields.
            foreach (var fieldData in fieldsData.Where(x => x.Item3.Visible))
            {
                var fieldId = fieldData.Item1;
                var fieldValue = ExportHelper.GetRecordValue(record, fieldId);
                var fieldStyle = fieldData.Item3;

                if (isFirstField == false)
                {
                    result.Append(",");
                }
                // The display value is resolved from the field key and the lookup buffer, and the
                // formatter uses it alongside the raw string value.
                dynamic keyDisplayValue = ExportHelper.GetRecordValue(fieldData.Item2, record, gridEnumLookupBuffer);
                fieldValue = ExportHelper.GetDefaultFormatedValue(ExportHelper.GetValueAsString(fieldValue), fieldStyle, keyDisplayValue);

                // Every value is written as a JSON string, including numbers; a null formatted
                // value converts to an empty string and yields "".
                result.AppendFormat("\"{0}\":\"{1}\"", EscapeJsonString(fieldData.Item2), EscapeJsonString(Convert.ToString(fieldValue)));

                isFirstField = false;
            }

            return string.Format("{{{0}}}", result);
        }

        private static string EscapeJsonString(string value)
        {
            // Null and empty input both yield an empty string, so a missing key or value is
            // written as "".
            if (string.IsNullOrEmpty(value))
            {
                return string.Empty;
            }

            var sb = new StringBuilder(value.Length);
            foreach (var c in value)
            {
                switch (c)
                {
                    case '"': sb.Append("\\\""); break;
                    case '\\': sb.Append("\\\\"); break;
                    case '\n': sb.Append("\\n"); break;
                    case '\r': sb.Append("\\r"); break;
                    case '\t': sb.Append("\\t"); break;
                    case '\b': sb.Append("\\b"); break;
                    case '\f': sb.Append("\\f"); break;
                    default:
                        if (c < ' ' || c == '\u2028' || c == '\u2029')
                        {
                            sb.AppendFormat("\\u{0:x4}", (int)c);
                        }
                        else
                        {
                            sb.Append(c);
                        }
                        break;
                }
            }

            return sb.ToString();
        }
    }
}
