/*
 * Registers the report designer HTTP routes in the Nancy module's constructor, covering reports,
 * dashboards, categories, subscriptions, access lists and name validation. Each handler takes its
 * input from model binding, the query string or the route parameters, then runs its work as a
 * delegate passed to ExecuteInMornitoringContext along with a boolean flag and that input. Inside
 * the delegate a new logic object (ReportLogic, DashboardLogic, ReportCategoryLogic or
 * SubscriptionLogic) is built per request, sometimes with the integration API key header, and its
 * result is returned or turned into a JSON InstanceResponse with a localized message and an HTTP
 * status. The save routes check for an existing name before saving, and the subscription routes
 * check the bound input before calling SubscriptionLogic.
 */
using System;
using MelsaLor.Core;
using MelsaLor.Core.Interfaces;
using MelsaLor.Logic;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.SearchCriterias;
using MelsaLor.Framework.Models.ViewModels;
using MelsaLor.Logging;
using MelsaLor.Resource.Language;
using Nancy;
using Nancy.ModelBinding;
using System.Collections.Generic;
using MelsaLor.Utility;
using MelsaLor.SystemRepository;

namespace MelsaLor.API.ReportDesigner
{
    /// <summary>
    /// Handling request form client side
    /// </summary>
    public partial class ReportModule : TelteraModule
    {
        /// <summary>
        /// Nancy routes are only registered here; each lambda runs later, once per matching
        /// request, so nothing in the handlers is evaluated when the module is constructed.
        /// </summary>
        public ReportModule()
        {
            // search for report
            Get["/api/reportdesigner/report/search"] = parameters =>
            {
                // get tenantId
                var tenantIdStr = this.Request.Query.tenantId;
                // A missing or empty tenantId becomes null, which SearchReports receives as "no
                // tenant". A non-empty value that is not a GUID makes Guid.Parse throw a
                // FormatException before the monitoring context is entered.
                Guid? tenantId = string.IsNullOrEmpty(tenantIdStr) ? null : (Guid?)Guid.Parse(tenantIdStr);
                // includeGlobal
                bool? includeGlobal = this.Request.Query.includeGlobal;

                return this.ExecuteInMornitoringContext(false, tenantId, () =>
                {
                    ReportLogic appLogic = new ReportLogic();
                    IEnumerable<object> reports = appLogic.SearchReports(tenantId, includeGlobal);

                    return reports;
                });
            };

            // get report by name
            Get["/api/reportdesigner/reportbyname"] = parameters =>
            {
                // The criteria are bound before the monitoring context so the same object can be
                // handed to it as input.
                ReportDashboardSearchCriteria criteria = this.Bind<ReportDashboardSearchCriteria>();

                return this.ExecuteInMornitoringContext(false, criteria, () =>
                {
                    // The integration API key header is passed to the ReportLogic constructor, so
                    // lookups on this route run for that integration.
                    string integrationId = this.GetHeaderValue(Constant.IntegrationApiKeyHeader);
                    ReportLogic appLogic = new ReportLogic(integrationId);
                    object result;
                    bool validCriteria = false;

                    // Only a non-blank ReportName counts as valid criteria; a blank or missing
                    // name takes the else branch and, because validCriteria stays false, ends in
                    // the InvalidCriteria reply.
                    if (IsNotBlank(criteria.ReportName))
                    {
                        validCriteria = true;
                        result = appLogic.GetReportDashboardDTOBySearchCriteria(criteria);
                    }
                    else
                    {
                        result = appLogic.GetReportDashboardDTOBySearchCriteria(new ReportDashboardSearchCriteria());
                    }

                    // With a valid name the result is returned as is. A null result becomes a 400
                    // whose message is the resource text formatted with the requested name, e.g. a
                    // missing report "Sales" yields that text with "Sales" filled in.
                    if (validCriteria)
                    {
                        return result ?? Response.AsJson(new InstanceResponse(null, -1, string.Format(StringResourceManager.Instance.GetResource("ReportDesigner.ReportModule.ReportNameDoesNotFound"), criteria.ReportName), true, null), HttpStatusCode.BadRequest);
                    }
                    else
                    {
                        return Response.AsJson(new InstanceResponse(null, -1, StringResourceManager.Instance.GetResource("ReportDesigner.ReportModule.InvalidCriteria"), true, null), HttpStatusCode.BadRequest);
                    }
                });
            };

            // get category by name
            Get["/api/reportdesigner/categorybyname"] = parameters =>
            {
                // Only Name is read from the bound category; the whole object is also handed to
                // the monitoring context.
                Category reportCategory = this.Bind<Category>();

                return this.ExecuteInMornitoringContext(true, reportCategory, () =>
                {
                    ReportCategoryLogic appLogic = new ReportCategoryLogic();
                    Category result = appLogic.GetReportCategoryByName(reportCategory.Name);

                    return result;
                });
            };

            // delete report/dashboard/reportcategory dashboard
            Get["/api/reportdesigner/report/delete"] = parameters =>
            {
                // The dynamic route parameters are cast to object so they can be passed to
                // ExecuteInMornitoringContext, and the same dynamic value is then handed to
                // DeleteReportDTO.
                return this.ExecuteInMornitoringContext(true, (object)parameters, () =>
                {
                    ReportLogic appLogic = new ReportLogic();
                    // The cast requires DeleteReportDTO to return a string array; any other
                    // runtime type throws InvalidCastException inside the monitoring context.
                    string[] results = (string[])appLogic.DeleteReportDTO(parameters);

                    return results;
                });
            };

            //Search report, Dashboard
            Get["/api/reportdesigner/dashboard/search"] = parameters =>
            {
                ReportDashboardSearchCriteria criteria = this.Bind<ReportDashboardSearchCriteria>();
                return this.ExecuteInMornitoringContext(true, criteria, () =>
                {
                    DashboardLogic appLogic = new DashboardLogic();
                    object result = appLogic.GetReportDashboardDTOBySearchCriteria(criteria);
                    return result;
                });
            };

            //Get Last dashboard
            Get["/api/reportdesigner/dashboard/last"] = parameters =>
            {
                // The bound criteria only reach the monitoring context; GetLastModifiedItem below
                // takes no argument.
                ReportDashboardSearchCriteria criteria = this.Bind<ReportDashboardSearchCriteria>();
                return this.ExecuteInMornitoringContext(true, criteria, () =>
                {
                    DashboardLogic appLogic = new DashboardLogic();
                    object result = appLogic.GetLastModifiedItem();

                    return result;
                });
            };

            //Search report, dashbord for migration
            Get["/api/reportdesigner/dashboard/migration"] = parameters =>
            {
                ReportDashboardSearchCriteria criteria = this.Bind<ReportDashboardSearchCriteria>();
                return this.ExecuteInMornitoringContext(true, criteria, () =>
                {
                    DashboardLogic appLogic = new DashboardLogic();
                    object result = appLogic.SearchReportForMigration(criteria);
                    return result;
                });
            };

            //Search report, dashbord for export
            Get["/api/reportdesigner/dashboard/export"] = parameters =>
            {
                ReportDashboardSearchCriteria criteria = this.Bind<ReportDashboardSearchCriteria>();
                return this.ExecuteInMornitoringContext(true, criteria, () =>
                {
                    DashboardLogic appLogic = new DashboardLogic();
                    object result = appLogic.SearchReportForExport(criteria);
                    return result;
                });
            };

            // save report definition
            Post["/api/reportdesigner/report/save"] = parameters =>
            {
                ReportDefinition report = this.Bind<ReportDefinition>();

                return this.ExecuteInMornitoringContext(true, report, () =>
                {
                    ReportLogic appLogic = new ReportLogic();

                    // The category name is null when no CategoryDTO was bound. The integration
                    // header goes to the name check only; the ReportLogic instance itself is built
                    // without it.
                    var existResult = appLogic.CheckNameExists(report.DisplayName, report.CategoryDTO == null ? null : report.CategoryDTO.Name, report.TenantId, this.GetHeaderValue(Constant.IntegrationApiKeyHeader));

                    // Three outcomes of the check: -1 clears IgnoreCategoryNameExists and then
                    // saves; 1 stops and replies without saving; any other value saves with the
                    // flag as it was bound.
                    if (existResult == -1)
                    {
                        report.IgnoreCategoryNameExists = false;
                    }
                    else
                        if (existResult == 1)
                        {
                            // The duplicate reply uses status 200, so the report_existed header
                            // set next is what lets the client tell it apart from a saved report.
                            Response response = this.Response.AsJson(new InstanceResponse(1, 1, StringResourceManager.Instance.GetResource("ReportDesigner.ReportModule.ReportExistInCategory"), true, 0, null), HttpStatusCode.OK);
                            response.Headers["report_existed"] = "true";
                            return response;
                        }
                    // The impersonation header value is passed with the report, so the save is
                    // made on behalf of that identity when the header is present.
                    string result = appLogic.SaveReportDTO(report, GetHeaderValue(Constant.ImpersonationIdHeader));

                    return result;
                });
            };
            // Repeats the /api/reportdesigner/report/save sequence step for step under a second
            // path; a change to one of the two handlers does not reach the other.
            Post["/api/newreportdesigner/report/save"] = parameters =>
            {
                ReportDefinition report = this.Bind<ReportDefinition>();

                return this.ExecuteInMornitoringContext(true, report, () =>
                {
                    ReportLogic appLogic = new ReportLogic();

                    int existResult = appLogic.CheckNameExists(report.DisplayName, report.CategoryDTO == null ? null : report.CategoryDTO.Name, report.TenantId, this.GetHeaderValue(Constant.IntegrationApiKeyHeader));

                    if (existResult == -1)
                    {
                        report.IgnoreCategoryNameExists = false;
                    }
                    else
                        if (existResult == 1)
                        {
                            Response response = this.Response.AsJson(new InstanceResponse(1, 1, StringResourceManager.Instance.GetResource("ReportDesigner.ReportModule.ReportExistInCategory"), true, 0, null), HttpStatusCode.OK);
                            response.Headers["report_existed"] = "true";
                            return response;
                        }
                    string result = appLogic.SaveReportDTO(report, GetHeaderValue(Constant.ImpersonationIdHeader));

                    return result;
                });
            };

            // The dynamic route parameters go straight to ApplyReportCategoryDTO; true is returned
            // once that call returns without throwing.
            Get["/api/reportdesigner/report/applyreportcategory"] = parameters =>
            {
                return this.ExecuteInMornitoringContext(true, (object)parameters, () =>
                {
                    ReportLogic appLogic = new ReportLogic();
                    appLogic.ApplyReportCategoryDTO(parameters);

                    return true;
                });

            };

            Get["/api/reportdesigner/categories/list/public"] = parameters =>
            {
                // The bound category is used only as the monitoring-context input;
                // GetAllPublicCategories takes no filter.
                Category reportCategory = this.Bind<Category>();
                return this.ExecuteInMornitoringContext(true, reportCategory, () =>
                {
                    ReportCategoryLogic reportCategoryLogic = new ReportCategoryLogic();
                    return reportCategoryLogic.GetAllPublicCategories();
                });
            };

            Post["/api/reportdesigner/report/subscription/send/immediatelly"] = parameters =>
            {
                return this.ExecuteInMornitoringContext(false, (object)parameters, () =>
                    {
                        // All GUIDs are collected before SendImmediately is called, so a single
                        // value that fails to parse throws a FormatException and nothing is sent.
                        var ids = new List<Guid>();
                        // Form key names are ignored; the values under every key are treated as
                        // subscription ids.
                        foreach (var item in Request.Form)
                        {
                            foreach (var value in Request.Form[item])
                            {
                                ids.Add(Guid.Parse(value));
                            }
                        }
                        SubscriptionLogic subsLogic = new SubscriptionLogic();
                        subsLogic.SendImmediately(ids);

                        // The literal "Success" is returned only after SendImmediately has
                        // returned without throwing.
                        return "Success";
                    });
            };

            // Binds the same request type and calls the same GetPagedSubscriptions method as the
            // /pagedsubscriptions route further down, so both paths give the same paged result.
            Post["/api/reportdesigner/report/pagedsubcriptions"] = parameters =>
                {
                    var pageRequest = this.Bind<SubscriptionPagedRequest>();
                    return this.ExecuteInMornitoringContext(false, pageRequest, () =>
                        {
                            ReportLogic appLogic = new ReportLogic();
                            PagedResponse pagedSubScriptions = appLogic.GetPagedSubscriptions(pageRequest);

                            return pagedSubScriptions;
                        });
                };

            Post["/api/reportdesigner/report/subscription/update"] = parameters =>
                {
                    var reportSubscriptions = this.Bind<List<Subscription>>();
                    return this.ExecuteInMornitoringContext(true, reportSubscriptions, () =>
                    {
                        string message = string.Empty;
                        // An empty list is rejected with a localized message and no update. A
                        // non-empty list is updated and the empty string is returned, so the
                        // client can read an empty reply as success.
                        if (reportSubscriptions.Count <= 0)
                        {
                            message = StringResourceManager.Instance.GetResource("Report.Subscription.ShouldSelectAtLeast1Report");
                        }
                        else
                        {
                            SubscriptionLogic subscriptionLogic = new SubscriptionLogic();
                            subscriptionLogic.UpdateSubscription(reportSubscriptions);
                        }

                        return message;
                    });
                };

            Post["/api/reportdesigner/report/subscription/save"] = parameters =>
                {
                    var reportSubscription = this.Bind<Subscription>();
                    return this.ExecuteInMornitoringContext(true, reportSubscription, () =>
                    {
                        var message = string.Empty;
                        // A null binding result returns the ReportInvalid message; otherwise the
                        // reply is whatever message SaveSubscription returns.
                        if (reportSubscription == null)
                        {
                           message = StringResourceManager.Instance.GetResource("Report.Subscription.ReportInvalid");
                        }
                        else
                        {
                            SubscriptionLogic subscriptionLogic = new SubscriptionLogic();
                            message = subscriptionLogic.SaveSubscription(reportSubscription);
                        }

                        return message;
                    });
                };

            // save subscription
            Post["/api/reportdesigner/report/notenabled/subscription/save"] = parameters =>
                {
                    // This route and the next one hand the bound ReportSavingParameter to
                    // ReportSubscriptionSaving and return its result unchanged, so both paths
                    // behave the same.
                    ReportSavingParameter reportParameter = this.Bind<ReportSavingParameter>();
                    return this.ExecuteInMornitoringContext(true, reportParameter, () =>
                    {
                        return ReportSubscriptionSaving(reportParameter);
                    });
                };

            // save subscription using ReportSavingParameter
            Post["/api/reportdesigner/report/saveusingreportsavingparamter/subscription/save"] = parameters =>
                {
                    ReportSavingParameter reportParameter = this.Bind<ReportSavingParameter>();
                    return this.ExecuteInMornitoringContext(true, reportParameter, () =>
                    {
                        return ReportSubscriptionSaving(reportParameter);
                    });
                };

            // get all Access to Dashboard/ Report
            Post["/api/reportdesigner/report/pagedreportaccesscontrols"] = parameters =>
                {
                    // The bound paging request is passed whole to GetPagedReportAccesses, which
                    // builds the paged response.
                    var pagedRequest = this.Bind<AccessPagedRequest>();
                    return this.ExecuteInMornitoringContext(false, pagedRequest, () =>
                    {
                        ReportLogic appLogic = new ReportLogic();
                        PagedResponse pagedReportAccess = appLogic.GetPagedReportAccesses(pagedRequest);

                        return pagedReportAccess;
                    });
                };

            // get all Subscriptions
            Post["/api/reportdesigner/report/pagedsubscriptions"] = parameters =>
                {
                    var pagedRequest = this.Bind<SubscriptionPagedRequest>();
                    return this.ExecuteInMornitoringContext(false, pagedRequest, () =>
                    {
                        ReportLogic appLogic = new ReportLogic();
                        PagedResponse pagedSubScriptions = appLogic.GetPagedSubscriptions(pagedRequest);

                        return pagedSubScriptions;
                    });
                };

            // The integration header scopes the ReportLogic, and the name, category and tenant
            // from the body are checked together by ReportNameValidation.
            Post["/api/reportdesigner/validation/reportexisted"] = parameters =>
            {
                var reportValidation = this.Bind<ReportValidation>();
                return this.ExecuteInMornitoringContext(true, reportValidation, () =>
                {
                    string integrationId = this.GetHeaderValue(Constant.IntegrationApiKeyHeader);
                    ReportLogic appLogic = new ReportLogic(integrationId);
                    bool isValid = appLogic.ReportNameValidation(reportValidation.ReportName, reportValidation.CategoryName, reportValidation.TenantId);

                    // The boolean result is wrapped in an InstanceResponse rather than returned
                    // bare.
                    return new InstanceResponse(isValid);
                });
            };

            Post["/api/reportdesigner/validation/namedatasourceexisted"] = parameters =>
            {
                var reportValidation = this.Bind<ReportValidation>();
                return this.ExecuteInMornitoringContext(true, reportValidation, () =>
                {
                    var integrationId = this.GetHeaderValue(Constant.IntegrationApiKeyHeader);
                    int result =  new ReportLogic(integrationId).CheckNameDataSourceExistsInReport(reportValidation.DataSourceName);
                    // A -1 from CheckNameDataSourceExistsInReport is reported as 0, and any other
                    // value passes through, e.g. -1 gives 0 and 1 stays 1.
                    return result == -1 ? 0 : result;
                });
            };

            Post["/api/reportdesigner/validation/isreportadmin"] = parameters =>
            {
                return this.ExecuteInMornitoringContext(false, (object)parameters, () =>
                {
                    var integrationId = this.GetHeaderValue(Constant.IntegrationApiKeyHeader);
                    // The result of IsReportAdmin for the integration given in the header is
                    // returned directly.
                    return new ReportLogic(integrationId).IsReportAdmin();
                });
            };
            // delete report/dashboard/reportcategory dashboard
            Post["/api/reportdesigner/report/delete"] = parameters =>
            {
                // Unlike the GET delete route, which calls DeleteReportDTO, this POST route calls
                // DeleteReport. The same string-array cast applies and throws if the result has
                // another type.
                return this.ExecuteInMornitoringContext(true, (object)parameters, () =>
                {
                    ReportLogic appLogic = new ReportLogic();
                    string[] results = (string[])appLogic.DeleteReport(parameters);

                    return results;
                });
            };

            Post["/api/reportdesigner/report/saveas"] = parameters =>
            {
                var report = this.Bind<ReportDefinition>();
                return this.ExecuteInMornitoringContext(true, report, () =>
                {
                    var integrationId = this.GetHeaderValue(Constant.IntegrationApiKeyHeader);
                    var reportLogic = new ReportLogic(integrationId);
                    // SaveReport is called with true and without the CheckNameExists step that the
                    // save routes perform; its result is returned as is.
                    var reportResult = reportLogic.SaveReport(report, true);
                    return reportResult;
                });
            };
        }
    }
}
