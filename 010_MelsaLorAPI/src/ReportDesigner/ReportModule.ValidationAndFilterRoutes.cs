/*
 * Registers the report designer's validation, relationship and filter endpoints as Nancy POST
 * routes, all set up when the module is constructed. Each handler binds the request body (or
 * optional route segments) to a model, passes it to reportDesignerLogic and serializes what comes
 * back as JSON, most with an explicit 200 status. Validation routes put a boolean outcome into the
 * Success flag of a fresh OperationResult, while lookup routes return the logic's result as is.
 * Handlers that validate a ReportSavingParameter first copy identity values from ReportKey onto
 * Report, so the logic reads them from one place.
 */
using System;
using System.Collections.Generic;
using Nancy;
using Nancy.ModelBinding;
using MelsaLor.API.Helper;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.ReportDesigner;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace MelsaLor.API.ReportDesigner
{
    public partial class ReportModule : TelteraModule
    {
        /// <summary>
        /// Route tables are filled only here, so a route exists only if this constructor ran.
        /// Handlers registered later under the same path and verb replace earlier ones.
        /// </summary>
        public ReportModule()
            : base()
        {
            // Both segments are optional: an empty or missing value becomes null, and otherwise
            // Guid.Parse requires a well-formed GUID and throws on anything else. For example,
            // "/GetReportByCategory/" passes null for both ids.
            Post["/GetReportByCategory/{tenantId?}/{categoryId?}"] = parameters => JsonUtcResult.CreateResponse(reportDesignerLogic.GetReportByCategory(
                 string.IsNullOrEmpty(parameters.tenantId) ? null : Guid.Parse(parameters.tenantId),
                 string.IsNullOrEmpty(parameters.categoryId) ? null : Guid.Parse(parameters.categoryId)));

            // Rename, delete and category lookup respond through JsonUtcResult.CreateResponse,
            // while the routes further down use Response.AsJson, so their JSON may be serialized
            // differently.
            Post["/RenameReport"] = parameters =>
            {
                var reportParameter = this.Bind<ReportRenameParameter>();
                return JsonUtcResult.CreateResponse(reportDesignerLogic.RenameReport(reportParameter.ReportKey, reportParameter.Name), HttpStatusCode.OK);
            };

            Post["/DeleteReport"] = parameters =>
            {
                var reportParameter = this.Bind<ReportParameter>();
                // Deletion goes through the logic's authorize-handler variant, keyed only by
                // ReportKey from the body.
                return JsonUtcResult.CreateResponse(reportDesignerLogic.DeleteReportWithAuthorizeHandler(reportParameter.ReportKey), HttpStatusCode.OK);
            };

            Post["/LoadReportSelectedQuerySourceDetail"] = _ =>
                {
                    var report = this.Bind<ReportSelectedPagedRequest>();
                    return Response.AsJson(reportDesignerLogic.LoadReportSelectedQuerySourceDetail(report), HttpStatusCode.OK);
                };

            // Despite the route name, the bound ReportDefinition is checked by
            // ValidateExistingReportName, and that boolean becomes Success.
            Post["/ValidateCategoryName"] = parameters =>
            {
                var result = new OperationResult();
                var model = this.Bind<ReportDefinition>();
                result.Success = reportDesignerLogic.ValidateExistingReportName(model);
                return Response.AsJson(result, HttpStatusCode.OK);
            };

            Post["/ValidateReport"] = _ =>
            {
                var result = new OperationResult();
                // The untyped Bind infers ReportSavingParameter from the declared variable type.
                ReportSavingParameter reportParameter = this.Bind();
                // ReportKey may be absent, and then TenantId is set to null rather than left as
                // sent. Report itself must be present in the body, because its property is
                // assigned here.
                reportParameter.Report.TenantId = reportParameter.ReportKey?.TenantId;
                result.Success = reportDesignerLogic.ValidateReport(reportParameter);
                return Response.AsJson(result, HttpStatusCode.OK);
            };

            Post["/ValidateCycleRelationships"] = _ =>
            {
                var result = new OperationResult();
                // The body is a JSON array bound straight to a list of relationships, which is
                // checked as a whole for cycles.
                var relationships = this.Bind<List<Relationship>>();
                result.Success = reportDesignerLogic.ValidateCycleRelationships(relationships);
                return Response.AsJson(result, HttpStatusCode.OK);
            };

            Post["/ValidateFilterSyntax"] = _ =>
            {
                var result = new OperationResult();
                var filterSyntax = this.Bind<FilterSyntax>();
                result.Success = reportDesignerLogic.ValidateFilterSyntax(filterSyntax);
                return Response.AsJson(result, HttpStatusCode.OK);
            };

            // This route returns the logic's result directly instead of wrapping a boolean in
            // OperationResult, so its response shape differs from the other Validate routes.
            Post["/ValidateFilterContainedAggregatedAndNonAggregatedFilterFields"] = _ =>
            {
                var reportFilterSetting = this.Bind<ReportFilterSetting>();
                return Response.AsJson(reportDesignerLogic.ValidateFilterContainedAggregatedAndNonAggregatedFilterFields(reportFilterSetting), HttpStatusCode.OK);
            };

            // Relationship

            Post["/LoadRelationships"] = _ =>
            {
                var request = this.Bind<RelationshipPagedRequest>();
                return Response.AsJson(reportDesignerLogic.LoadRelationships(request), HttpStatusCode.OK);
            };

            // The route name is used as it stands and must match what callers post to.
            Post["/DectectRelationshipChangeByDataSource"] = _ =>
            {
                var request = this.Bind<RelationshipPagedRequest>();
                return Response.AsJson(reportDesignerLogic.DectectRelationshipChangeByDataSource(request), HttpStatusCode.OK);
            };

            Post["/GetSelectedReportDataSourceCategories"] = _ =>
            {
                var reportParameter = this.Bind<ReportSavingParameter>();
                return Response.AsJson(reportDesignerLogic.GetSelectedReportDataSourceCategories(reportParameter), HttpStatusCode.OK);
            };

            Post["/GetJoinQuerySourceByRelationship"] = _ =>
            {
                var reportParameter = this.Bind<ReportParameter>();
                return Response.AsJson(reportDesignerLogic.GetJoinQuerySourceByRelationship(reportParameter), HttpStatusCode.OK);
            };

            Post["/GetReportModeOfDesigner"] = _ =>
            {
                // The body binds to a nullable Guid, so a request without a usable id can reach
                // GetReportMode as null.
                var reportId = this.Bind<Guid?>();
                return Response.AsJson(reportDesignerLogic.GetReportMode(reportId), HttpStatusCode.OK);
            };

            Post["/GetReportFilter"] = _ =>
            {
                var reportFilterParameter = this.Bind<ReportFilterParameter>();
                return Response.AsJson(reportDesignerLogic.GetReportFilter(reportFilterParameter), HttpStatusCode.OK);
            };

            Post["/GetFilterField"] = _ =>
            {
                var reportFilterParameter = this.Bind<ReportFilterParameter>();
                return Response.AsJson(reportDesignerLogic.GetFilterField(reportFilterParameter), HttpStatusCode.OK);
            };

            Post["/GetReportFilterFieldDataSources"] = _ =>
            {
                var reportParameter = this.Bind<ReportSavingParameter>();
                return Response.AsJson(reportDesignerLogic.GetReportFilterFieldDataSources(reportParameter), HttpStatusCode.OK);
            };

            Post["/GetReportFilterComparisonFields"] = _ =>
            {
                var reportFilterParameter = this.Bind<ReportFilterParameter>();
                return Response.AsJson(reportDesignerLogic.GetReportFilterComparisonFields(reportFilterParameter), HttpStatusCode.OK);
            };

            Post["/GetReportQuerySourceFieldDetail"] = _ =>
            {
                // A non-nullable Guid is bound here, so a missing value reaches the logic as
                // Guid.Empty rather than null.
                var fieldId = this.Bind<Guid>();
                return Response.AsJson(reportDesignerLogic.GetReportQuerySourceFieldDetail(fieldId), HttpStatusCode.OK);
            };

            Post["/GetFilterDataFormats"] = _ =>
            {
                // The body binds to a plain string naming the data type, which selects the formats
                // returned. GetFieldDataFormats below takes the same input.
                var dataType = this.Bind<string>();
                return Response.AsJson(reportDesignerLogic.GetFilterDataFormats(dataType), HttpStatusCode.OK);
            };

            Post["/GetFieldDataFormats"] = _ =>
            {
                var dataType = this.Bind<string>();
                return Response.AsJson(reportDesignerLogic.GetFieldDataFormats(dataType), HttpStatusCode.OK);
            };

            Post["/ValidateRelationshipSyntax"] = _ =>
            {
                var result = new OperationResult();
                ReportSavingParameter reportSetting = this.Bind();
                // TenantId and Id are filled from ReportKey before validation. A missing key gives
                // a null tenant and Guid.Empty as the id, for example a report never saved.
                reportSetting.Report.TenantId = reportSetting.ReportKey?.TenantId;
                reportSetting.Report.Id = reportSetting.ReportKey?.Key ?? Guid.Empty;
                // Only Report is validated, and the second argument is passed as true.
                result.Success = reportDesignerLogic.ValidateRelationshipSyntax(reportSetting.Report, true);
                // A single ModelError with an empty key carries the resource message
                // ValidRelationshipSyntax; it is assigned after Success.
                result.Messages = new List<ModelError> { new ModelError { Key = string.Empty, Messages = new List<string> { MelsaLor.Resource.Messages.ValidRelationshipSyntax } } };
                return Response.AsJson(result, HttpStatusCode.OK);
            };

            Post["/GetFilterFieldData"] = _ =>
            {
                var reportSavingParameter = this.Bind<ReportSavingParameter>();
                // GetFilterFieldData and GetFilterFieldDataAsTree take the same
                // ReportSavingParameter and differ only in the logic method they call.
                return Response.AsJson(reportDesignerLogic.GetFilterFieldData(reportSavingParameter), HttpStatusCode.OK);
            };

            Post["/GetFilterFieldDataAsTree"] = _ =>
            {
                var reportSavingParameter = this.Bind<ReportSavingParameter>();
                return Response.AsJson(reportDesignerLogic.GetFilterFieldDataAsTree(reportSavingParameter), HttpStatusCode.OK);
            };

            Post["/LoadReportFilterFieldData"] = _ =>
            {
                // The paged request carries the paging values for the filter-field data, and the
                // logic's result is returned unchanged.
                var filterFieldPagedRequest = this.Bind<ReportFilterFieldPagedRequest>();
                return Response.AsJson(reportDesignerLogic.LoadReportFilterFieldData(filterFieldPagedRequest), HttpStatusCode.OK);
            };
        }
    }
}
