/*
 * Exposes report designer operations as Nancy HTTP GET and POST routes under a base path built
 * from ConstantStrings segments. Each handler first turns route values, query values or the bound
 * request body into a typed argument. It then passes a flag, that argument and a lambda to
 * ExecuteInMornitoringContext, and the lambda's ReportService result becomes the response. Every
 * lambda creates its own ReportService from the shared helper, so handlers keep no state between
 * requests.
 */
using System;
using System.Collections.Generic;
using MelsaLor.Logic.Services.ReportDesigner;
using MelsaLor.Framework.Common;
using MelsaLor.Core.Cache;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Core.Security;
using MelsaLor.Framework.Constants;
using MelsaLor.API.Helper;
using Nancy.ModelBinding;
using MelsaLor.Utility;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Logic.Services.ClientSchema;

namespace MelsaLor.API.ReportDesigner
{
    public partial class ReportModule: TelteraModule
	{
        /// <summary>
        /// Expression-bodied, so HelperService.Current is read again on every access rather than
        /// captured once when the module is built.
        /// </summary>
        private IHelperService _helper => HelperService.Current;

        /// <summary>
        /// Nancy modules register their routes in the constructor; the base path here is "/" + API
        /// + "/" + ReportDesigner + "/" + Report, and the route keys below are relative to it.
        /// </summary>
        public ReportModule()
            : base(
            @"/" + ConstantStrings.API + @"/" + ConstantStrings.ReportDesigner + @"/" + ConstantStrings.Report, @"Report Designer")
        {
            #region Report

            Get[ConstantStrings.GET_Report_ReportById_URL] = (parameters) =>
            {
                // The route value is parsed before the monitoring wrapper runs, so a non-GUID
                // string makes Guid.Parse throw outside ExecuteInMornitoringContext.
                Guid? reportId;
                if (!string.IsNullOrEmpty(parameters.reportId))
                {
                    reportId = Guid.Parse(parameters.reportId);
                }
                else
                {
                    // An empty or missing route value becomes null, and that null is passed both
                    // to the wrapper and to GetReportById.
                    reportId = null;
                }
                return ExecuteInMornitoringContext(true, reportId, () =>
                {
                    var Service = new ReportService(_helper);
                    return Service.GetReportById(reportId);
                });
            };

            Get[ConstantStrings.GET_Report_ReportHistory_URL] = (parameters) =>
            {
                // Bind fills the paged request from the request's query and body values.
                var request = this.Bind<ReportHistoryPagedRequest>();
                return ExecuteInMornitoringContext(false, request, () =>
                {
                    var Service = new ReportService(_helper);
                    return Service.GetReportHistoryPaging(request);
                });
            };

            Get[ConstantStrings.GET_Report_ReportsByMasterName_URL] = (parameters) =>
            {
                // Query values are dynamic and are converted on assignment to the nullable types
                // declared here.
                Guid? masterReportId = Request.Query.masterReportId;
                bool? returnValue = Request.Query.inheritMasterReportFilter;
                // Bundles the route parameters with the two query values so one object serves as
                // the wrapper argument and as the source of the service call's inputs.
                // GetValueOrDefault turns a null id into Guid.Empty and a null flag into false.
                var result = new
                {
                    parameters,
                    masterReportId = masterReportId.GetValueOrDefault(),
                    inheritMasterReportFilter = returnValue.GetValueOrDefault()
                };
                return ExecuteInMornitoringContext(true, 
                    result, 
                    () =>{
                        var Service = new ReportService(_helper);
                        return Service.GetReportsByMasterName(result.parameters, result.masterReportId, result.inheritMasterReportFilter);
                    });
            };

            Get[ConstantStrings.GET_Report_ReportDefinition_URL] = (parameters) =>
            {
                // Declared dynamic so it can hold either null or a parsed Guid and still work with
                // the ?? below.
                dynamic reportId = null;
                if (!string.IsNullOrEmpty(parameters.reportId))
                {
                    reportId = Guid.Parse(parameters.reportId);
                }

                // The version defaults to 0 when the route carries none; int.Parse throws on a
                // non-numeric value.
                dynamic versionValue = 0;
                if (!string.IsNullOrEmpty(parameters.version))
                {
                    versionValue = int.Parse(parameters.version);
                }

                // The anonymous template sets the names and defaults for values read from the
                // request: no reportId, usePublishedModel false and null dictionaries when absent.
                var param = Helper.NancyModuleHelper.BindAnonymous(this,
                        new
                        {
                            reportId = (Guid?)null,
                            usePublishedModel = false,
                            customProperties = (Dictionary<string, string>)null,
                            versionsById = (Dictionary<string, Guid>)null
                        });

                return ExecuteInMornitoringContext(true, param, () => {
                    var Service = new ReportService(_helper);
                    // A reportId from the route takes precedence; only when the route had none is
                    // the bound reportId used. For example, route id A with bound id B loads A,
                    // while no route id with bound id B loads B.
                    return Service.GetReportDefinition(reportId ?? param.reportId, param.usePublishedModel, param.customProperties,
                    param.versionsById, versionValue);
                });
            };

            Get[ConstantStrings.GET_Report_GeneratedSql_URL] = (parameters) =>
            {
                // parameters is dynamic, so casting it to object keeps this call statically bound
                // instead of being resolved at run time.
                return ExecuteInMornitoringContext(false, (object)parameters, () =>
                {
                    var Service = new ReportService(_helper);
                    return Service.GetGeneratedSql(parameters);
                });
            };

            Get[ConstantStrings.GET_Report_NoParameterGeneratedSql_URL] = (parameters) =>
            {
                // Same shape as the generated SQL route, but it calls the no-parameter variant of
                // the SQL generation.
                return ExecuteInMornitoringContext(false, (object)parameters, () =>
                {
                    var Service = new ReportService(_helper);
                    return Service.GetNoParameterGeneratedSql(parameters);
                });
            };

            Post[ConstantStrings.POST_Report_RenameRpt_URL] = parameters =>
            {
                // The bound body supplies both the report id and the new name that RenameRpt
                // receives.
                var reportParameter = this.Bind<ReportRenameParameter>();
                return ExecuteInMornitoringContext(true, reportParameter, () =>
                {
                    var Service = new ReportService(_helper);

                    return Service.RenameRpt(reportParameter.reportId, reportParameter.newName);
                });
            };

            Post[ConstantStrings.POST_Report_DeleteSelectedReport_URL] = parameters =>
            {
                // Only reportId from the bound ReportParameter is passed to the delete call.
                var reportParameter = this.Bind<ReportParameter>();
                return ExecuteInMornitoringContext(false, reportParameter, () =>
                {
                    var Service = new ReportService(_helper);

                    return Service.DeleteSelectedReport(reportParameter.reportId);
                });
            };

            Post[ConstantStrings.POST_Report_SimpleSelectedReport_URL] = parameters =>
            {
                // The whole bound paged request goes to SimpleSelectedReport unchanged.
                var report = this.Bind<ReportSelectedPagedRequest>();
                return ExecuteInMornitoringContext(true, report, () =>
                {
                    var Service = new ReportService(_helper);

                    return Service.SimpleSelectedReport(report);
                });
            };

            Post[ConstantStrings.POST_Report_SaveMethod_URL] = parameters =>
            {
                // The full report definition is bound from the request and saved as is by
                // SaveMethod.
                var report = this.Bind<ReportDefinition>();
                return ExecuteInMornitoringContext(true, report, () =>
                {
                    var Service = new ReportService(_helper);
                    return Service.SaveMethod(report);
                });
            };

            Post[ConstantStrings.POST_Report_SaveMethodWithNewHistoryVersion_URL] = parameters =>
            {
                // Unlike SaveMethod, this route binds a wrapper carrying the report plus a
                // comment, and passes both to the history-version save.
                var param = this.Bind<ReportSavingParameter>();
                return ExecuteInMornitoringContext(true, param, () =>
                {
                    var Service = new ReportService(_helper);
                    return Service.SaveMethodWithNewHistoryVersion(param.report, param.comment);
                });
            };
            #endregion

            #region Report - Designer

            Post[ConstantStrings.POST_Report_GetAvailableRelationships_URL] = parameters =>
            {
                // The body is bound as a list of relationships, and the service call receives the
                // same list.
                var relationships = this.Bind<List<Relationship>>();
                return ExecuteInMornitoringContext(true, relationships, () =>
                {
                    var Service = new ReportService(_helper);

                    return Service.GetAvailableRelationships(relationships);
                });
            };

            Post[ConstantStrings.POST_Report_GetFilterFormatedSyntax_URL] = parameters =>
            {
                // The bound filter syntax goes straight to GetFilterFormatedSyntax.
                var filterSyntax = this.Bind<FilterSyntax>();
                return ExecuteInMornitoringContext(true, filterSyntax, () =>
                {
                    var Service = new ReportService(_helper);

                    return Service.GetFilterFormatedSyntax(filterSyntax);
                });
            };

            Post[ConstantStrings.POST_Report_GetFilterSetting_URL] = parameters =>
            {
                // The bound filter setting goes straight to GetFilterSetting.
                var reportFilterSetting = this.Bind<ReportFilterSetting>();
                return ExecuteInMornitoringContext(true, reportFilterSetting, () =>
                {
                    var Service = new ReportService(_helper);

                    return Service.GetFilterSetting(reportFilterSetting);
                });
            };

            Post[ConstantStrings.POST_Report_GetAllOtherEntitiesRelationshipsPaging_URL] = parameters =>
            {
                // Binds the same RelationshipPagedRequest type as the next route; the two differ
                // in the service method they call and in the flag passed to the wrapper.
                var request = this.Bind<RelationshipPagedRequest>();
                return ExecuteInMornitoringContext(true, request, () =>
                {
                    var Service = new ReportService(_helper);

                    return Service.GetAllOtherEntitiesRelationshipsPaging(request);
                });
            };

            Post[ConstantStrings.POST_Report_GetEntityToRelatedEntityRelationshipsPaging_URL] = parameters =>
            {
                var request = this.Bind<RelationshipPagedRequest>();
                // Passes false as the wrapper flag, where the previous relationship route passes
                // true.
                return ExecuteInMornitoringContext(false, request, () =>
                {
                    var Service = new ReportService(_helper);

                    return Service.GetEntityToRelatedEntityRelationshipsPaging(request);
                });
            };
        }
        #endregion
    }
}
