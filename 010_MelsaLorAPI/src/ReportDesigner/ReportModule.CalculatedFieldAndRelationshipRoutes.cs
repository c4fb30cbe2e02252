/*
 * Registers the POST routes that serve calculated fields, relationships, report cancellation,
 * report definitions and report categories on the Nancy module. Each handler either reads ids from
 * the route parameters or binds a ReportParameter from the request body. It then passes the values
 * to reportDesignerLogic and wraps the return value with JsonUtcResult.CreateResponse. The
 * handlers share reportDesignerLogic and the request Context, and none of them needs another to be
 * called first.
 */
using MelsaLor.API.Helper;
using MelsaLor.API.Helpers;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models.DomainObject;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Utility;
using MelsaLor.Logic;
using MelsaLor.Logic.Contracts;
using Nancy.ModelBinding;
using System;
using System.Security.Claims;

namespace MelsaLor.API.ReportDesigner
{
    public partial class ReportModule : TelteraModule
    {        
        /// <summary>
        /// Routes are added after the base constructor runs, by assigning lambdas into Nancy's Post
        /// route table keyed by RoutePath constants.
        /// </summary>
        public ReportModule()
            : base()
        {
            Post[RoutePath.GET_CALCULATED_FIELD] = parameters =>
            {
                // A missing or empty id becomes Guid.Empty rather than an error, while a non-empty
                // value that is not a GUID makes Guid.Parse throw FormatException.
                var fieldId = string.IsNullOrEmpty(parameters.calculatedFieldId) ? Guid.Empty : Guid.Parse(parameters.calculatedFieldId);
                var result = reportDesignerLogic.GetCalculatedField(fieldId);
                return JsonUtcResult.CreateResponse(result);
            };

            Post[RoutePath.GET_RELATIONSHIP] = parameters =>
            {
                // The id is converted with ToString before the emptiness check, and an empty value
                // ends the handler with a null response without calling the logic layer.
                if (string.IsNullOrEmpty(parameters.relationshipId.ToString()))
                {
                    return null;
                }

                var relationshipId = Guid.Parse(parameters.relationshipId);
                var result = reportDesignerLogic.GetRelationship(relationshipId);
                return JsonUtcResult.CreateResponse(result);
            };

            Post[RoutePath.IS_RELATIONSHIP_USING_IN_REPORT] = parameters =>
            {
                // Unlike the calculated-field lookup, an empty id is passed on as null, so the
                // logic layer receives a nullable Guid.
                var relationshipId = string.IsNullOrEmpty(parameters.relationshipId) ? null : Guid.Parse(parameters.relationshipId);
                var result = reportDesignerLogic.IsRelationshipUsingInReport(relationshipId);
                return JsonUtcResult.CreateResponse(result);
            };

            Post[RoutePath.IS_FIELD_USING_IN_REPORT] = parameters =>
            {
                // Uses the same null-for-empty rule as the relationship check above.
                var fieldId = string.IsNullOrEmpty(parameters.calculatedFieldId) ? null : Guid.Parse(parameters.calculatedFieldId);
                var result = reportDesignerLogic.IsFieldUsingInReport(fieldId);
                return JsonUtcResult.CreateResponse(result);
            };
			
            Post[RoutePath.CANCEL_REPORT_CALL] = parameters =>
            {                
                // The report key is bound from the request body, not read from the route
                // parameters.
                var reportParameter = this.Bind<ReportParameter>();
                return JsonUtcResult.CreateResponse(reportDesignerLogic.CancelReport(reportParameter.ReportKey));
            };
            
            Post[RoutePath.GETREPORT_DEFINITION_FOR_BUILDER] = parameters =>
            {
                var reportParameter = this.Bind<ReportParameter>();
                var report = reportDesignerLogic.GetReportDefinitionForDesigner(reportParameter.ReportKey, true, reportParameter.ValidateReportDataSource);

                // The returned key keeps the requested Key but takes its TenantId from the loaded
                // report rather than from the request.
                var result = new ReportSavingParameter
                {
                    ReportKey = new ReportKey
                    {
                        Key = reportParameter.ReportKey.Key,
                        TenantId = report.TenantId
                    },
                    Report = report
                };
                return JsonUtcResult.CreateResponse(result);
            };

            Post[RoutePath.GET_CATEGORIES] = parameters =>
            {
                    // The tenant id is read from the request context, may be null, and is passed
                    // on unchanged.
                    Guid? tenantId = TenantHelper.GetTenantIdFromContext(Context);
                    var result = reportDesignerLogic.GetAllReportCategories(tenantId);
                    return JsonUtcResult.CreateResponse(result);
            };
        }
    }
}
