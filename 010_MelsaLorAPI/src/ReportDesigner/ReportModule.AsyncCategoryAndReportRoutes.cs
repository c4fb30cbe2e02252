/*
 * Registers the Nancy routes for report categories and reports in the module constructor. Each
 * handler takes its input from a path segment or binds it from the request body, passes it to the
 * matching reportDesignerLogic method and serializes what comes back, either with
 * JsonUtcResult.CreateResponse or with Response.AsJson. The routes flagged true are async
 * handlers, but none of them awaits anything, so every logic call runs synchronously on the
 * request. Several routes wrap the logic's return value in an OperationResult or an anonymous
 * object, so the client reads that shape rather than the raw value.
 */
using System;
using System.Collections.Generic;
using Nancy;
using Nancy.ModelBinding;

using MelsaLor.Core.ReportDesigner;
using MelsaLor.Core.ReportDesigner.DataAccess.Interface;

using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Authentication;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.DevExpressSerialization;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Constants;
using MelsaLor.Logging.Interface;
using MelsaLor.API.Helper;
using MelsaLor.Framework.Models.SearchCriterias;

namespace MelsaLor.API.ReportDesigner
{
    public partial class ReportModule : TelteraModule
    {
        /// <summary>
        /// Report category and report procedures
        /// </summary>
        public ReportModule()
        {
            #region Category

            /// <summary>
            /// Search report category with criteria type => for breadcrumb
            /// </summary>
            Get["/Category/Search/{criteria}", true] = async (parameters, _) =>
            {
                // The path segment arrives as a dynamic value, so this cast is resolved at
                // runtime; a segment that cannot be converted to the criteria type throws before
                // the logic is called.
                ReportDashboardSearchCriteria criteria = (ReportDashboardSearchCriteria)parameters.criteria;
                var result = reportDesignerLogic.SearchReportsOrTemplates(criteria);

                return JsonUtcResult.CreateResponse(result);
            };

            /// <summary>
            /// Search report category with criteria type => for treeview
            /// </summary>        
            Get["/Category/SearchForTree/{criteria}", true] = async (parameters, _) =>
            {
                ReportDashboardSearchCriteria criteria = (ReportDashboardSearchCriteria)parameters.criteria;
                // The logic method fills this dictionary as a second output channel. The reads
                // below use the indexer, so a missing TotalItems, NumOfChilds, NumOfCheckedChilds,
                // Indeterminate or IsLastLeaf key throws KeyNotFoundException instead of producing
                // a partial response.
                var summary = new Dictionary<string, object>();
                var result = reportDesignerLogic.SearchReportsOrTemplates2(criteria, summary);

                // Response shape for the tree view: the page of items, the overall total, and the
                // child counts and flags the client uses to keep parent checkboxes consistent
                // across pages.
                var jsonSerialize = new
                {
                    items = result,
                    itemsTotal = summary["TotalItems"],
                    // data for synchronize checkboxes when paging
                    numOfChilds = summary["NumOfChilds"],
                    numOfCheckedChilds = summary["NumOfCheckedChilds"],
                    indeterminate = summary["Indeterminate"],
                    isLastLeaf = summary["IsLastLeaf"],
                };

                return JsonUtcResult.CreateResponse(jsonSerialize);
            };

            /// <summary>
            /// copy report
            /// </summary>
            Post["/Category/CopyReport"] = _ =>
            {
                ReportDefinition report = this.Bind<ReportDefinition>();
                // The nullable id is serialized as JSON null when the logic returns no copy id.
                Guid? id = reportDesignerLogic.CopyReport(report);

                return Response.AsJson(id);
            };

            /// <summary>
            /// move report
            /// </summary>
            Post["/Category/MoveReport"] = _ =>
            {
                ReportDefinition report = this.Bind<ReportDefinition>();
                bool result = reportDesignerLogic.MoveReport(report);

                return Response.AsJson(result);
            };

            /// <summary>
            /// Get email templates
            /// </summary>
            Get["/Category/GetEmailTemplates/{templateType}", true] = async (parameters, _) =>
            {
                // The dynamic segment is cast to int first and then to the enum. An enum cast does
                // no range check, so an undefined number such as 99 still reaches
                // GetEmailTemplates as a TemplateType.
                TemplateType reportTemplateType = (TemplateType)(int)parameters.templateType;
                List<KeyValuePair<string, string>> result = reportDesignerLogic.GetEmailTemplates(reportTemplateType);

                return Response.AsJson(result);
            };

            /// <summary>
            /// Validate report category procedure
            /// </summary>
            /// <returns></returns>
            Post["/Category/ValidateReportCategoryName"] = _ =>
            {
                Category reportCategory = this.Bind<Category>();
                // The bool from the logic is wrapped so that the client always receives an object;
                // Success false here means the name failed validation, not that the request
                // failed.
                OperationResult result = new OperationResult();

                result.Success = reportDesignerLogic.ValidateReportCategoryName(reportCategory);

                return Response.AsJson(result);
            };

            #endregion Category

            #region Report

            /// <summary>
            /// Get Report Definition
            /// </summary>
            Get["/Report/GetReportDefinition/{reportId}/{property}", true] = async (parameters, _) =>
            {
                // Guid.Parse throws FormatException for a malformed id, so a bad path segment
                // never reaches the logic.
                Guid reportKey = Guid.Parse(parameters.reportId);
                // The true argument makes the match case-insensitive, so "name" and "NAME" select
                // the same member. Enum.Parse also accepts numeric strings and throws
                // ArgumentException for an unknown name.
                ReportProperty property = Enum.Parse(typeof(ReportProperty), parameters.property, true);

                return JsonUtcResult.CreateResponse(reportDesignerLogic.GetReportDefinition(reportKey, property));
            };

            /// <summary>
            /// Get list subscription by request page
            /// </summary>
            Post["/Report/LoadSubscriptions", true] = async (parameters, _) =>
            {
                SubscriptionPagedRequest pageRequest = this.Bind<SubscriptionPagedRequest>();
                PagedResponse result = reportDesignerLogic.LoadReportSubscriptions(pageRequest);

                return JsonUtcResult.CreateResponse(result);
            };

            /// <summary>
            /// update report subscription
            /// </summary>
            /// <returns></returns>
            Post["/Report/UpdateSubscriptions", true] = async (parameters, _) =>
            {
                // The whole list is bound from the body and saved in one call, so the single
                // Success value covers the entire batch.
                var reportSubscriptions = this.Bind<List<Subscription>>();
                var result = new OperationResult();
                result.Success = reportDesignerLogic.UpdateReportSubscriptions(reportSubscriptions);

                return JsonUtcResult.CreateResponse(result);
            };

            /// <summary>
            /// Validate report subscription
            /// </summary>
            Post["/Report/ValidateSubscription", true] = async (parameters, _) =>
            {
                Subscription reportSubscription = this.Bind<Subscription>();
                // Success is fixed to true; the validation outcome travels in Data, so the client
                // has to inspect Data.
                var result = new { Success = true, Data = reportDesignerLogic.ValidateReportSubscription(reportSubscription) };

                return JsonUtcResult.CreateResponse(result);
            };

            /// <summary>
            /// Check report schema match query schema
            /// </summary>
            Post["/Report/CheckDifferentQuerySourceSchemas", true] = async (parameters, _) =>
            {
                ReportSavingParameter reportParameter = this.Bind<ReportSavingParameter>();

                // Passed by ref, so the logic may fill this list or replace it. Starting with an
                // empty list means the response carries [] rather than null when nothing is
                // reported.
                List<ReportFilterField> invalidFields = new List<ReportFilterField>();
                // The report body does not carry its own key here; the id is copied from
                // ReportKey, and a null key becomes Guid.Empty. Both ReportKey and Report must be
                // present in the body, or these assignments throw NullReferenceException.
                reportParameter.Report.Id = reportParameter.ReportKey.Key ?? Guid.Empty;
                reportParameter.Report.TenantId = reportParameter.ReportKey.TenantId;
                bool status = reportDesignerLogic.CheckDifferentQuerySourceSchemas(reportParameter.Report, ref invalidFields);

                var datacheck = new {
                    status,
                    invalidFields
                };

                // This route and the CopyReport, MoveReport, GetEmailTemplates and
                // ValidateReportCategoryName routes serialize with Response.AsJson, while the
                // other routes use JsonUtcResult.CreateResponse.
                return Response.AsJson(datacheck);
            };

            /// <summary>
            /// Update report data model
            /// </summary>
            Post["/Report/UpdateReportDataModel", true] = async (parameters, _) =>
            {
                ReportSavingParameter reportParameter = this.Bind<ReportSavingParameter>();

                // Only the tenant is copied onto the report here, unlike the schema check above;
                // the key itself is passed to the logic as a separate argument.
                reportParameter.Report.TenantId = reportParameter.ReportKey.TenantId;

                ReportSavingResult result = reportDesignerLogic.UpdateReportDataModel(reportParameter.ReportKey, reportParameter.Report);
                return JsonUtcResult.CreateResponse(result);
            };

            /// <summary>
            /// report paging
            /// </summary>
            Post["/Report/LoadReportDefinitions", true] = async (parameters, _) =>
            {
                // The paging and filter settings are bound from the body, and the logic's paged
                // result is returned unchanged.
                ReportPagedRequest pageRequest = this.Bind<ReportPagedRequest>();
                return JsonUtcResult.CreateResponse(reportDesignerLogic.LoadReportDefinitions(pageRequest));
            };

            /// <summary>
            /// Get list users, groups by request page
            /// </summary>
            Post["/Report/LoadAccesses", true] = async (parameters, _) =>
            {
                // The body's paging settings select one page of users and groups from the logic.
                AccessPagedRequest pagedRequest = this.Bind<AccessPagedRequest>();
                var result = reportDesignerLogic.LoadAccesses(pagedRequest);

                return JsonUtcResult.CreateResponse(result);
            };

            /// <summary>
            /// Load scheduled report by request page
            /// </summary>
            Post["/Report/LoadSchedules", true] = async (parameters, _) =>
            {
                // Uses the same SubscriptionPagedRequest type as LoadSubscriptions but calls the
                // schedule query.
                SubscriptionPagedRequest pagedRequest = this.Bind<SubscriptionPagedRequest>();
                PagedResponse result = reportDesignerLogic.LoadReportSchedules(pagedRequest);

                return JsonUtcResult.CreateResponse(result);
            };

            /// <summary>
            /// Validate report's field has existed
            /// </summary>
            /// <returns></returns>
            Post["/Report/ValidateExistingField", true] = async (parameters, _) =>
            {
                ReportValidation reportValidation = this.Bind<ReportValidation>();

                // Success is always true in the response below; whether the field exists is
                // carried in Data.
                bool exist = reportDesignerLogic.ValidateExistingField(reportValidation);
                var data = new OperationResult()
                {
                    Success = true,
                    Data = exist
                };

                return JsonUtcResult.CreateResponse(data);
            };

            /// <summary>
            /// Get report id by report name and category name
            /// </summary>
            /// <returns></returns>
            Post["/Report/GetReportIdByReportNameAndCategoryName", true] = async (parameters, _) =>
            {
                ReportValidation reportValidation = this.Bind<ReportValidation>();

                // The id is nullable, so Data can be null while Success is still true. The client
                // must therefore check Data to tell whether a report was found.
                Guid? id = reportDesignerLogic.GetReportIdByReportNameAndCategoryName(reportValidation);
                var data = new OperationResult()
                {
                    Success = true,
                    Data = id
                };

                return JsonUtcResult.CreateResponse(data);
            };

            /// <summary>
            /// Validate report's name has existed
            /// </summary>
            /// <returns></returns>
            Post["/Report/ValidateExistingReport", true] = async (parameters, _) =>
            {
                ReportValidation reportValidation = this.Bind<ReportValidation>();

                // Same reply pattern as the field check: the existence result goes into Data, and
                // Success stays true.
                bool exist = reportDesignerLogic.ValidateExistingReport(reportValidation);
                var data = new OperationResult()
                {
                    Success = true,
                    Data = exist
                };

                return JsonUtcResult.CreateResponse(data);
            };

            #endregion Report
        }
    }
}
