/*
 * Holds the dashboards of an external import, validates them, and turns them into report
 * definitions. ValidateValidModel returns entries, while the other checks append ErrorDetail items
 * to the ExternalAPIError they are given. Only ValidateValidModel and ValidateRequireImportObject
 * accept a null Dashboards list; the other methods read it directly.
 */
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Resource;
using Teltera.Synergy.StorageProvider;
using System.Collections.Generic;
using System.Linq;

namespace MelsaLor.Framework.Models.ImportManagement.External.Dashboard
{
    public class ExternalImportDashboardRequest : ExternalImportRequest
    {
        public ExternalImportDashboardRequest() {}

        public List<ExternalDashboardFile> Dashboards { get; set; }

        /// <summary>
        /// Starts from the base list and appends one entry for each dashboard whose own checks
        /// fail. For example, if only the dashboard at i = 2 fails, one entry is added, keyed by
        /// the Dashboards field name followed by [2] and holding that dashboard's errors.
        /// </summary>
        public override List<ExternalMetadataValidation> ValidateValidModel()
        {
            var validations = base.ValidateValidModel();

            // A null list adds no entries here; the required-object check reports it.
            for (var i = 0; Dashboards != null && i < Dashboards.Count; i++)
            {
                if (Dashboards[i].ValidateValidModel().Any())
                {
                    validations.Add(new ExternalMetadataValidation
                    {
                        ErrorKey = string.Format("{0}[{1}]", Constants.Json.Dashboard.Dashboards, i),
                        ValidationErrors = Dashboards[i].ValidateValidModel()
                    });
                }
            }

            return validations;
        }

        /// <summary>
        /// Adds a single detail when the list is null or empty, so an import must name at least one
        /// dashboard; otherwise the error is left unchanged.
        /// </summary>
        public override void ValidateRequireImportObject(ExternalAPIError error)
        {
            if (Dashboards == null || !Dashboards.Any())
            {
                error.Details.Add(new ErrorDetail
                {
                    Field = Constants.Json.Dashboard.Dashboards,
                    Location = Constants.ExternalErrorLocation.Body,
                    Issue = Messages.ExternalDashboardListRequired
                });
            }
        }

        /// <summary>
        /// For each dashboard with a non-blank FileId, asks the storage provider whether that id
        /// exists and adds a detail for each one that does not; blank ids are skipped. Dashboards
        /// must be non-null here, or the loop throws.
        /// </summary>
        public override void ValidateExistingFileId(ExternalAPIError error, IStorageProvider storageProvider)
        {
            for (var i = 0; i < Dashboards.Count; i++)
            {
                if (!string.IsNullOrWhiteSpace(Dashboards[i].FileId))
                {
                    if (!storageProvider.IsExisting(Dashboards[i].FileId))
                    {
                        error.Details.Add(new ErrorDetail
                        {
                            Field = string.Format(Constants.Json.Template.TemplateExternalObjectError,
                                Constants.Json.Dashboard.Dashboards, i, Constants.Json.SuccessResponse.FileId),
                            Location = Constants.ExternalErrorLocation.Body,
                            Issue = Messages.ExternalNotExistFileId
                        });
                    }
                }
            }
        }

        /// <summary>
        /// With a tenant present, every dashboard flagged global is rejected. Each one gets its own
        /// detail naming its index and the global field, with Value "True".
        /// </summary>
        public override void ValidateValidImportObjectWhenHaveTenant(ExternalAPIError error)
        {
            for (var i = 0; i < Dashboards.Count; i++)
            {
                if (Dashboards[i].IsGlobal)
                {
                    error.Details.Add(new ErrorDetail
                    {
                        Field = string.Format(Constants.Json.Template.TemplateExternalObjectError,
                            Constants.Json.Dashboard.Dashboards, i, Constants.Json.Global),
                        Location = Constants.ExternalErrorLocation.Body,
                        Issue = Messages.ExternalInvalidImportDashboardGlobal,
                        Value = Dashboards[i].IsGlobal.ToString()
                    });
                }
            }
        }

        /// <summary>
        /// Copies each dashboard's name, definition, file id, scope, category, organization unit
        /// and category fields into an ExportDashboardDefinition, then asks GetSourceReports for
        /// each. Null results are dropped, so three dashboards can yield fewer than three reports.
        /// </summary>
        public override List<ReportDefinition> GetAllSourceReports(IStorageProvider storageProvider)
        {
            var result = new List<ReportDefinition>();

            var exportDashboardDefinitions = Dashboards.Select(d => new ExportDashboardDefinition
            {
                Name = d.DashboardName,
                Definition = d.File,
                FileId = d.FileId,
                IsGlobal = d.IsGlobal,
                Category = d.Category,
                OrganizationUnitId = d.OrganizationUnitId,
                OrganizationUnitName = d.OrganizationUnitName,
                OrganizationUnitFullPath = d.OrganizationUnitFullPath,
                DashboardCategories = d.DashboardCategories,
                DashboardCategoryName = d.DashboardCategoryName
            }).ToList();

            exportDashboardDefinitions.RemoveAll(x => x == null);

            exportDashboardDefinitions.ForEach(exportDashboardDefinition =>
            {
                var report = GetSourceReports(exportDashboardDefinition, storageProvider);
                if (report != null)
                {
                    result.Add(report);
                }
            });

            return result;
        }
    }
}
