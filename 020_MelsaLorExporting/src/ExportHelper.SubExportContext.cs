/*
 * Builds the export context for a nested sub-report and derives a header and data style pair from
 * report designer properties. GetSubExportContext checks its inputs and the nesting depth, lets
 * the callback on the export setting build the context, then gives that context a cloned setting
 * that carries the container placement. GetFieldStyleHeader reads the transformProperties token
 * and its headerProperties child to fill both styles.
 */
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Framework.Models.ReportDesigner;
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MelsaLor.Exporting
{
    public static partial class ExportHelper
    {
        public static ExportContext GetSubExportContext(ExportSetting exportSetting, dynamic subReportSetting, IDictionary<string, dynamic> record, List<dynamic> fieldMapping, int subReportLevel, Guid masterReportPartId, string containerName, int positionContainer)
        {
            if (record == null || fieldMapping == null || exportSetting == null || subReportSetting == null)
                return null;

            // Depth limit: with SubReportLevel 2, levels 0 and 1 get a context and level 2 returns
            // null. A missing callback also returns null.
            if (subReportLevel >= exportSetting.SubReportLevel || exportSetting.GetSubReportFunction == null)
                return null;

            // The callback gets the master report id from the setting, and a null result is
            // returned unchanged.
            var subExportContext = exportSetting.GetSubReportFunction(subReportSetting, record, fieldMapping, exportSetting.MasterReportId);
            if (subExportContext != null)
            {
                // Placement values are set on the clone returned here, not on exportSetting
                // itself.
                subExportContext.ExportSetting = exportSetting.Clone();
                subExportContext.ExportSetting.MasterReportPartId = masterReportPartId;
                subExportContext.ExportSetting.ContainerName = containerName;
                subExportContext.ExportSetting.PositionContainer = positionContainer;
            }

            return subExportContext;
        }

        public static FieldStyle GetFieldStyleHeader(KeyValue properties)
        {
            var transformProperties = JToken.FromObject(properties["transformProperties"]);
            var headerProperties = transformProperties["headerProperties"];
            // The data style reuses the header's alignment, wrap, font and colour values. Only the
            // background differs, fixed to "transparent".
            var fieldStyle = new FieldStyle()
            {
                Name = string.Empty,
                HeaderStyle = new StyleAttributes()
                {
                    Alignment = transformProperties.Value<string>("hAlignment"),
                    WordWrap = transformProperties.Value<bool?>("wordWrap"),
                    Family = headerProperties.Value<string>("family"),
                    Size = headerProperties.Value<string>("size"),
                    Bold = headerProperties.Value<bool?>("bold"),
                    Italic = headerProperties.Value<bool?>("italic"),
                    Underline = headerProperties.Value<bool?>("underline"),
                    Color = headerProperties.Value<string>("color"),
                    BackgroundColor = headerProperties.Value<string>("backgroundColor")
                },
                DataStyle = new StyleAttributes()
                {
                    Alignment = transformProperties.Value<string>("hAlignment"),
                    WordWrap = transformProperties.Value<bool?>("wordWrap"),
                    Family = headerProperties.Value<string>("family"),
                    Size = headerProperties.Value<string>("size"),
                    Bold = headerProperties.Value<bool?>("bold"),
                    Italic = headerProperties.Value<bool?>("italic"),
                    Underline = headerProperties.Value<bool?>("underline"),
                    Color = headerProperties.Value<string>("color"),
                    BackgroundColor = "transparent"
                },
                AltText = new List<FormatRule>(),
                CellColor = new List<FormatRule>(),
                TextColor = new List<FormatRule>()
            };
            // The alt-text, cell-colour and text-colour rule lists start empty.
            return fieldStyle;
        }
    }
}
