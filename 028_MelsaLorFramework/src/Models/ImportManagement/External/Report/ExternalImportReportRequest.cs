/*
 * Holds the reports of an external import, validates them, and turns them into report definitions.
 * ValidateValidModel returns entries, while the other checks append ErrorDetail items to the
 * ExternalAPIError they are given. Only ValidateValidModel and ValidateRequireImportObject accept
 * a null Reports list; the other methods read it directly.
 */
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Resource;
using Teltera.Synergy.StorageProvider;
using System.Collections.Generic;
using System.Linq;

namespace MelsaLor.Framework.Models.ImportManagement.External.Report
{
    public class ExternalImportReportRequest : ExternalImportRequest
    {
        public ExternalImportReportRequest() {}

        public List<ExternalReportFile> Reports { get; set; }

        /// <summary>
        /// Starts from the base list and appends one entry for each report whose own checks fail.
        /// For example, if only the report at i = 0 fails, one entry is added, keyed by the Reports
        /// field name followed by [0] and holding that report's errors.
        /// </summary>
        public override List<ExternalMetadataValidation> ValidateValidModel()
        {
            var validations = base.ValidateValidModel();

            // A null list adds no entries here; the required-object check reports it.
            for (var i = 0; Reports != null && i < Reports.Count; i++)
            {
                if (Reports[i].ValidateValidModel().Any())
                {
                    validations.Add(new ExternalMetadataValidation
                    {
                        ErrorKey = string.Format("{0}[{1}]", Constants.Json.Report.Reports, i),
                        ValidationErrors = Reports[i].ValidateValidModel()
                    });
                }
            }

            return validations;
        }

        /// <summary>
        /// Adds a single detail when the list is null or empty, so an import must name at least one
        /// report; otherwise the error is left unchanged.
        /// </summary>
        public override void ValidateRequireImportObject(ExternalAPIError error)
        {
            if (Reports == null || !Reports.Any())
            {
                error.Details.Add(new ErrorDetail
                {
                    Field = Constants.Json.Report.Reports,
                    Location = Constants.ExternalErrorLocation.Body,
                    Issue = Messages.ExternalReportListRequired
                });
            }
        }

        /// <summary>
        /// For each report with a non-blank FileId, asks the storage provider whether that id
        /// exists and adds a detail for each one that does not; blank ids are skipped. Reports must
        /// be non-null here, or the loop throws.
        /// </summary>
        public override void ValidateExistingFileId(ExternalAPIError error, IStorageProvider storageProvider)
        {
            for (var i = 0; i < Reports.Count; i++)
            {
                if (!string.IsNullOrWhiteSpace(Reports[i].FileId))
                {
                    if (!storageProvider.IsExisting(Reports[i].FileId))
                    {
                        error.Details.Add(new ErrorDetail
                        {
                            Field = string.Format(Constants.Json.Template.TemplateExternalObjectError,
                                Constants.Json.Report.Reports, i, Constants.Json.SuccessResponse.FileId),
                            Location = Constants.ExternalErrorLocation.Body,
                            Issue = Messages.ExternalNotExistFileId
                        });
                    }
                }
            }
        }

        /// <summary>
        /// With a tenant present, every report flagged global is rejected. Each one gets its own
        /// detail naming its index and the global field, with Value "True".
        /// </summary>
        public override void ValidateValidImportObjectWhenHaveTenant(ExternalAPIError error)
        {
            for (var i = 0; i < Reports.Count; i++)
            {
                if (Reports[i].IsGlobal)
                {
                    error.Details.Add(new ErrorDetail
                    {
                        Field = string.Format(Constants.Json.Template.TemplateExternalObjectError,
                            Constants.Json.Report.Reports, i, Constants.Json.Global),
                        Location = Constants.ExternalErrorLocation.Body,
                        Issue = Messages.ExternalInvalidImportReportGlobal,
                        Value = Reports[i].IsGlobal.ToString()
                    });
                }
            }
        }

        /// <summary>
        /// Copies each report's name, definition, file id, scope, category, organization unit,
        /// approval flag and category fields into an ExportReportDefinition, then asks
        /// GetSourceReports for each. Null results are dropped, so the list can be shorter than
        /// Reports.
        /// </summary>
        public override List<ReportDefinition> GetAllSourceReports(IStorageProvider storageProvider)
        {
            var result = new List<ReportDefinition>();

            var exportReportDefinitions = Reports.Select(r => new ExportReportDefinition
            {
                Name = r.ReportName,
                Definition = r.File,
                FileId = r.FileId,
                IsGlobal = r.IsGlobal,
                Category = r.Category,
                OrganizationUnitId = r.OrganizationUnitId,
                OrganizationUnitName = r.OrganizationUnitName,
                OrganizationUnitFullPath = r.OrganizationUnitFullPath,
                Approved = r.Approved,
                ReportCategories = r.ReportCategories,
                ReportCategoryName = r.ReportCategoryName
            }).ToList();

            exportReportDefinitions.RemoveAll(x => x == null);

            exportReportDefinitions.ForEach(exportReportDefinition =>
            {
                var report = GetSourceReports(exportReportDefinition, storageProvider);
                if (report != null)
                {
                    result.Add(report);
                }
            });

            return result;
        }
    }
}
