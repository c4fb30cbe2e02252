using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models.ImportManagement.External.Report;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Resource;
using Teltera.Synergy.StorageProvider;

namespace MelsaLor.Framework.Models.ImportManagement.External
{
    /// <summary>
    /// Base request for external imports. Subclasses override the empty virtual checks below to add
    /// their own validation.
    /// </summary>
    public class ExternalImportRequest
    {
        public ExternalImportRequest()
        {
        }        

        /// <summary>
        /// True to override duplicates, false otherwise.
        /// </summary>
        public bool OverrideDuplicates { get; set; }

        /// <summary>
        /// (Optional) Tenant ID, to which the file will be saved.
        /// </summary>
        public Guid? TenantId { get; set; }

        /// <summary>
        /// (Optional) The database mapping object
        /// </summary>
        public List<ExternalDatabaseMapping> DatabaseMapping { get; set; }

        /// <summary>
        /// (Optional) Indicate if the import will import source ID or not.
        /// </summary>
        public bool ImportSourceId { get; set; }
        /// <summary>
        /// (Optional) Indicate if the import will import access right or not.
        /// </summary>
        public bool ImportAccessRight { get; set; }

        /// <summary>
        /// (Optional) Indicate if the import will import filter values or not.
        /// </summary>
        public bool ImportFilterValues { get; set; }
        /// <summary>
        /// Remove source file right after processing ends.
        /// </summary>
        public bool RemoveSourceFileAfterImport { get; set; }
        /// <summary>
        /// Copied into ImportWorkspace.ImportSourceCat.
        /// </summary>
        public bool ImportSourceCat { get; set; }
        /// <summary>
        /// Validate valid property
        /// </summary>
        /// <returns></returns>
        public virtual List<ExternalMetadataValidation> ValidateValidModel()
        {
            var validationResults = new List<ExternalMetadataValidation>();
            // A null mapping list counts as valid and produces no errors.
            if (this.DatabaseMapping == null) return validationResults;
            for (var i = 0; i < this.DatabaseMapping.Count; i++)
            {
                // Each failing mapping is validated twice, once here and again below. The result
                // is the same because validation only reads the object.
                if (!this.DatabaseMapping[i].ValidateValidModel().Any()) continue;

                // The key is the resource prefix followed by the zero-based index of the mapping,
                // so the error for the third mapping ends in 2.
                validationResults.Add(new ExternalMetadataValidation
                {
                    ErrorKey = string.Format("{0}{1}", Messages.ExternalKeyErrorName, i),
                    ValidationErrors = this.DatabaseMapping[i].ValidateValidModel()
                });
            }

            return validationResults;
        }
        /// <summary>
        /// Validate customize property if all models are valid. 
        /// </summary>
        /// <param name="error"></param>
        public virtual void ValidateRequireImportObject(ExternalAPIError error) { }

        /// <summary>
        /// Validate if file Id exist or not
        /// </summary>
        /// <param name="error"></param>
        public virtual void ValidateExistingFileId(ExternalAPIError error, IStorageProvider storageProvider) { }

        /// <summary>
        /// Validate customize handling when tenant id is not empty 
        /// </summary>
        /// <param name="error"></param>
        public virtual void ValidateValidImportObjectWhenHaveTenant(ExternalAPIError error) { }

        /// <summary>
        /// Get all reports from source
        /// </summary>
        /// <returns></returns>
        public virtual List<ReportDefinition> GetAllSourceReports(IStorageProvider storageProvider) { return new List<ReportDefinition>(); }

        /// <summary>
        /// The report of an exported report file: the stored file when the definition names one,
        /// else the exported text it carries; null when it has neither.
        /// </summary>
        protected ReportDefinition GetSourceReports(ExportReportDefinition definition, IStorageProvider storageProvider)
        {
            var report = ReadExportFile<ExportReportDefinition>(definition.FileId, definition.Definition, storageProvider)?.ReportDefinition;
            LinkConnectionParams(report);
            return report;
        }

        /// <summary>
        /// The reports of an exported dashboard file as one source report: the connections and
        /// report parameters of all its reports, which the database mapping is checked against.
        /// </summary>
        protected ReportDefinition GetSourceReports(ExportDashboardDefinition definition, IStorageProvider storageProvider)
        {
            var reports = ReadExportFile<ExportDashboardDefinition>(definition.FileId, definition.Definition, storageProvider)?.ReportDefinitions;
            if (reports == null)
            {
                return null;
            }
            var source = new ReportDefinition { ReportParams = new List<ReportConnectionParam>() };
            reports.ForEach(report =>
            {
                LinkConnectionParams(report);
                source.Connections.AddRange(report.Connections ?? new List<Connection>());
                source.ReportParams.AddRange(report.ReportParams ?? new List<ReportConnectionParam>());
            });
            return source;
        }

        /// <summary>
        /// Marks each connection of a source report with the report's connection parameter on it,
        /// which the database mapping is matched by.
        /// </summary>
        private static void LinkConnectionParams(ReportDefinition report)
        {
            report?.Connections?.ForEach(connection =>
                connection.ReportParamId = report.ReportParams?.FirstOrDefault(p => p.ConnectionId == connection.Id)?.Id);
        }

        private static T ReadExportFile<T>(string fileId, string text, IStorageProvider storageProvider) where T : class
        {
            if (!string.IsNullOrWhiteSpace(fileId))
            {
                return storageProvider.Get<T>(fileId);
            }
            return string.IsNullOrWhiteSpace(text) ? null : Newtonsoft.Json.JsonConvert.DeserializeObject<T>(text);
        }
    }
}
