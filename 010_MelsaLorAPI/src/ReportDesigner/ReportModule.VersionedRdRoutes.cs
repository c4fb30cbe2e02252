/*
 * Registers report designer endpoints under the versioned base path "/api/v{versionId:int}/rd" and
 * hands each request to reportDesignerLogic. Each handler reads its inputs either from the
 * parameters dictionary and query string (text ids are parsed as GUIDs) or from the request body
 * through model binding. Results go back as JSON, through either JsonUtcResult.CreateResponse or
 * Response.AsJson. The routes are added in the constructor, so they exist once the module is
 * built.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using MelsaLor.API.Helper;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.Repository;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.ReportPart;
using MelsaLor.API;
using MelsaLor.Utility;
using Nancy;
using Nancy.ModelBinding;
using MelsaLor.Framework.Models.Results;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Constants.Enums;
using MelsaLor.Framework.Models.DBStructure;
using Nancy.Extensions;
using MelsaLor.Framework.Enums;
using MelsaLor.Framework.Models.Paging;

namespace MelsaLor.API.ReportDesigner
{
    /// <summary>
    /// This module represents the namespace designer, which is the main point
    /// for new reporting UI
    /// </summary>
    public partial class ReportModule : TelteraModule
    {
        public ReportModule(): base("/api/v{versionId:int}/rd")
        {
            // Get list of report Parts
            Get["/reportPartDefinition"] = parameters =>
            {
                // Guid.Parse throws when the id text is not a valid GUID, so a bad id fails the
                // request before the logic is called.
                Guid id = Guid.Parse(parameters.id);
                Guid? reportPartId = null;
                    // A missing or empty reportId leaves reportPartId null, and null is what the
                    // logic receives.
                    if (!string.IsNullOrEmpty(parameters.reportId))
                    {
                    reportPartId = Guid.Parse(parameters.reportId);
                }
                return JsonUtcResult.CreateResponse(reportDesignerLogic.GetReportPartDefinition(id, reportPartId), HttpStatusCode.OK);
            };

            // Get reports by tenant
            Get["/getReportsByTanentId"] = parameters =>
            {
                string id = parameters.id;
                Guid? tenantId = null;
                // The tenant filter is optional: for an empty or absent id, GetReportsByTenant is
                // called with a null tenant.
                if (!string.IsNullOrEmpty(id)) {
                    tenantId = Guid.Parse(id);
                }
                return JsonUtcResult.CreateResponse(reportDesignerLogic.GetReportsByTenant(tenantId), HttpStatusCode.OK);
            };

            Get["/validateEmbeddedReport"] = parameters =>
            {
                Guid? tenantId = null;
                if (!string.IsNullOrEmpty(parameters.tenantId))
                {
                    tenantId = Guid.Parse(parameters.tenantId);
                }

                // These three values are read as raw query strings and are not parsed, unlike
                // tenantId, so ValidateEmbeddedReport receives them exactly as sent.
                string reportId = this.Request.Query.reportId;
                string reportName = this.Request.Query.reportName;
                string reportPartName = this.Request.Query.reportPartName;

                return JsonUtcResult.CreateResponse(reportDesignerLogic.ValidateEmbeddedReport(reportId, reportName, reportPartName, tenantId));
            };

            // Updates rendering time for a report
            Post["/updateReportRenderingTime"] = parameters =>
            {
                var report = this.Bind<ReportDefinition>();

                // The boolean returned by UpdateReportRenderingTime becomes Success, and the HTTP
                // status is 200 whether it is true or false.
                return JsonUtcResult.CreateResponse(
                    new OperationResult
                    {
                        Success = reportDesignerLogic.UpdateReportRenderingTime(report)
                    }, HttpStatusCode.OK);
            };

            // Check whether a report is valid or not
            Post["/isReportValid"] = _ =>
            {
                // The body is bound as a nullable Guid, so the logic may receive null.
                var reportId = this.Bind<Guid?>();
                return this.Response.AsJson(reportDesignerLogic.IsReportValid(reportId, true, fromdesigner: false), HttpStatusCode.OK);
            };

            // Check whether a report is valid or not
            Post["/areReportsValid"] = _ =>
            {
                var reportIds = this.Bind<List<Guid>>();
                return this.Response.AsJson(reportDesignerLogic.AreReportsValid(reportIds), HttpStatusCode.OK);
            };

            // Add a report as a draft
            Post["/insertReportAsDraft"] = _ =>
            {
                var reportParameter = this.Bind<ReportSavingParameter>();
                var reportDefinition = reportParameter.Report;
                // A missing key becomes Guid.Empty as the draft's Id. The tenant is taken from the
                // key too, so any Id or TenantId sent inside Report is overwritten.
                reportDefinition.Id = reportParameter.ReportKey.Key ?? Guid.Empty;
                reportDefinition.TenantId = reportParameter.ReportKey.TenantId;

                var id = reportDesignerLogic.InsertReportAsDraft(reportDefinition);
                // The id returned by InsertReportAsDraft goes back wrapped in OperationKeyResult.
                return JsonUtcResult.CreateResponse(new OperationKeyResult<Guid>(id), HttpStatusCode.OK);
            };

            // Get report draft
            Get["/getReportDraftForPrinting/{id}"] = parameters =>
            {
                // The {id} route segment is converted from the dynamic value to a Guid, which
                // fails if the text is not a GUID.
                Guid id = parameters.id;
                return JsonUtcResult.CreateResponse(reportDesignerLogic.GetReportDraftForPrinting(id), HttpStatusCode.OK);
            };

            Get["/getReportingAccessPriority"] = _ =>
            {
                // Here "_" is the parameters dictionary, and its id is converted to a Guid.
                Guid id = _.id;
                return this.Response.AsJson(reportDesignerLogic.GetReportingAccessPriority(id), HttpStatusCode.OK);
            };
            Post["/getReportDefinitionByName"] = _ =>
            {
                // The lookup is driven by the bound ReportDefinition, so the caller posts a
                // definition object rather than a bare name.
                var report = this.Bind<ReportDefinition>();

                return JsonUtcResult.CreateResponse(reportDesignerLogic.GetReportDefinitionByName(report), HttpStatusCode.OK);
            };
        }
    }
}
