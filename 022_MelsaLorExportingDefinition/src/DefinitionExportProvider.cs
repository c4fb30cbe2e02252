/*
 * Turns an export context into a downloadable definition stream for either a dashboard or a
 * report, handing the chosen definition, the shared JSON settings and the context name to
 * FileUtil.CompressJsonDefinition. The attributes register one shared instance as an
 * IExportProvider tagged with the definition export type.
 */
using MelsaLor.Exporting;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Converters;
using MelsaLor.Utility.Zip;
using Newtonsoft.Json;
using System;
using System.ComponentModel.Composition;
using System.IO;

namespace MelsaLor.Exporting.Definition
{
    [InheritedExport(typeof(IExportProvider))]
    [ExportMetadata("Type", ExportType.DEFINITION)]
    [PartCreationPolicy(CreationPolicy.Shared)]
    public class DefinitionExportProvider : BaseExportProvider
    {
        /// <summary>
        /// Static, so every export uses one settings instance; Unspecified date handling serializes
        /// DateTime values without converting them to UTC or local time.
        /// </summary>
        private static readonly JsonSerializerSettings DefaultSettings = new JsonSerializerSettings()
        {
            DateTimeZoneHandling = DateTimeZoneHandling.Unspecified,
            ContractResolver = new TelteraDefinitionExportSerializerContractResolver()
        };

        public override string MIMEType
        {
            get { return "application/octet-stream"; }
        }

        /// <summary>
        /// Callers that omit the flag get the report extension.
        /// </summary>
        public override string GetFileExtension(bool isExportDashboard = false)
        {
            return (isExportDashboard ? FileUtil.dashboardFileExtention : FileUtil.reportFileExtention);
        }

        public override Stream Export(Framework.Models.Exporting.ExportContext context)
        {
            // The object cast gives both branches of the conditional a common type, since the
            // dashboard and report definitions can be of unrelated types.
            var definition = context.IsExportDashboard
                ? context.ExportDashboardDefinition
                : (object)context.ExportReportDefinition;
            return FileUtil.CompressJsonDefinition(definition, DefaultSettings, context.Name);
        }
    }
}
