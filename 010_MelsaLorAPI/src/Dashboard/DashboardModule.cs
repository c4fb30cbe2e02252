/*
 * Exposes the dashboard operations as HTTP routes on a Nancy module, and hands each one to
 * IDashboardLogic. Every handler reads its input from the route, the query string or the bound
 * request body, then runs its work as a lambda inside ExecuteInMornitoringContext, passing a flag
 * and the bound input along with it. Some list and tree endpoints pass an empty dictionary that
 * the logic fills. The handler then reads fixed keys out of it to build the response. The
 * constructor is the only code that runs, and it registers all routes at construction time.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using MelsaLor.API.Helper;
using MelsaLor.API.Models;
using MelsaLor.Core.Factories;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Dashboard;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.SearchCriterias;
using MelsaLor.Framework.Utility;
using MelsaLor.Logic.Contracts;
using MelsaLor.Logic.Tenant;
using Nancy.ModelBinding;
using Nancy;

namespace MelsaLor.API.Dashboard
{
	public class DashboardModule : TelteraModule
	{
		/// <summary>
		/// The logic service that every route delegates to; it is set once in the constructor and
		/// never replaced.
		/// </summary>
		private readonly IDashboardLogic dashboardLogic;

		/// <summary>
		/// Registers all routes in this constructor. The authorization, user, tenant and
		/// extensibility services and the string "dashboard" go to the base constructor; only the
		/// dashboard logic is kept here. The route lambdas use the constructor parameter
		/// dashboardLogic, which refers to the same object as the field.
		/// </summary>
		public DashboardModule(
			IDashboardLogic dashboardLogic,
			IAuthorizationLogic authenticationLogic,
			IUserLogic userLogic,
			ITenantLogic tenantLogic,
			IExtensibilityFactory extensibility)
			: base(extensibility, authenticationLogic, userLogic, tenantLogic, "dashboard")
		{
			this.dashboardLogic = dashboardLogic;
			Get["/categories/{tenantId?}"] = parameters =>
			{
				var tenantId = parameters.tenantId;
				// An absent or empty tenant segment means no tenant. Any other text must be a
				// valid GUID, or Guid.Parse throws FormatException here, before the monitored
				// context is entered.
				Guid? tenant = string.IsNullOrEmpty(tenantId) ? null : Guid.Parse(tenantId);
				return ExecuteInMornitoringContext(false, tenant, () =>
				{
					var dashboardCategories = dashboardLogic.GetDashboardCategoryTreeSturcture(tenant, true);
					return Response.AsJson(dashboardCategories);
				});
			};
			Post["/categories"] = paramters =>
			{
				var criteria = this.Bind<ReportDashboardSearchCriteria>();
				return ExecuteInMornitoringContext(false, criteria, () =>
				{
					// The logic fills this dictionary as a second output. Each of the five keys
					// read below must be present, or the Dictionary indexer throws
					// KeyNotFoundException while the response is built.
					Dictionary<string, object> parameters = new Dictionary<string, object>();
					var dashboardCategories = dashboardLogic.GetDashboardCategoryTreeSturcture2(criteria, parameters);
					// Wraps the category tree together with the paging and check-state figures
					// from the dictionary, so the client gets both in one object.
					return JsonUtcResult.CreateResponse(new
					{
						Categories = dashboardCategories,
						TotalItems = parameters["TotalItems"],
						NumOfChilds = parameters["NumOfChilds"],
						NumOfCheckedChilds = parameters["NumOfCheckedChilds"],
						Indeterminate = parameters["Indeterminate"],
						IsLastLeaf = parameters["IsLastLeaf"]
					});
				});
			};
			Post["/category"] = parameters =>
			{
				var dashboardCategory = this.Bind< Category>();
				return ExecuteInMornitoringContext(true, dashboardCategory, () =>
				{

					var renameResult = new OperationResult();
					renameResult.Success = dashboardLogic.RenameDashboardCategory(dashboardCategory);
					return Response.AsJson(renameResult);
				});

			};
			// The category id is captured as a string and parsed only inside the monitored lambda.
			Delete["/category/{dashboardCategoryId}"] = parameters =>
			{
				string categoryId = parameters.dashboardCategoryId;
				return ExecuteInMornitoringContext(true, categoryId, () =>
				{
					Guid cid;
					// The result of TryParse is ignored. An id that is not a GUID leaves cid at
					// default(Guid), and that value is what DeleteDashboardCategory receives.
					Guid.TryParse(categoryId, out cid);
					var deleteReuslt = new OperationResult();
					deleteReuslt.Success = dashboardLogic.DeleteDashboardCategory(cid);
					return Response.AsJson(deleteReuslt);
				});
			};
			// Shares the Category binding and the OperationResult shape with the rename route, but
			// reports whether the name passes validation instead of renaming.
			Post["/validateCategoryName"] = parameters =>
			{
				var dashboardCategory = this.Bind<Category>();
				return ExecuteInMornitoringContext(true, dashboardCategory, () =>
				{
					var renameResult = new OperationResult();
					renameResult.Success = dashboardLogic.ValidateDashboardCategoryName(dashboardCategory);
					return Response.AsJson(renameResult);
				});
			};
			Post["/"] = parameters =>
			{
				var param = this.Bind<DashboardSavingParameter>();
				return ExecuteInMornitoringContext(true, param, () =>
				{
					// SaveAs is passed through with the definition. The response always reports
					// Success true with whatever dashboard the logic returns; a failure can only
					// show as an exception from SaveDashboard.
					var dashboard = dashboardLogic.SaveDashboard(param.Dashboard, param.SaveAs);
					return JsonUtcResult.CreateResponse(new
					{
						Success = true,
						Dashboard = dashboard
					});
				});
			};
			// The anonymous template passed to BindAnonymous gives the typed result its Dashboard
			// and CommonFilterName members. The same two-field shape is reused by the tree and
			// comparison-field routes below.
			Post["/loadFilterFieldData"] = parameters =>
			{
				var param = NancyModuleHelper.BindAnonymous(this, new
				{
					Dashboard = default(DashboardDefinition),
					CommonFilterName = default(string)
				});
				return ExecuteInMornitoringContext(true, param, () =>
				{
					var data = dashboardLogic.GetCommonFilterFieldData(param.Dashboard, param.CommonFilterName);
					return Response.AsJson(data);
				});
			};
			Post["/loadFilterFieldDataAsTree"] = parameters =>
			{
				var param = NancyModuleHelper.BindAnonymous(this, new
				{
					Dashboard = default(DashboardDefinition),
					CommonFilterName = default(string)
				});
				return ExecuteInMornitoringContext(true, param, () =>
				{
					var data = dashboardLogic.GetCommonFilterFieldDataAsTree(param.Dashboard, param.CommonFilterName);
					return Response.AsJson(data);
				});
			};
			// The paged variants bind a DashboardFilterFieldPagedRequest instead of a dashboard
			// and filter name, so the client can fetch filter values a page at a time.
			Post["/loadPartialFilterFieldData"] = parameters =>
			{
				var pagedRequest = this.Bind<DashboardFilterFieldPagedRequest>();
				return ExecuteInMornitoringContext(true, pagedRequest, () =>
				{
					var data = dashboardLogic.LoadCommonFilterFieldData(pagedRequest);
					return Response.AsJson(data);
				});
			};
			Post["/loadPartialFilterFieldDataAsTree"] = parameters =>
			{
				var pagedRequest = this.Bind<DashboardFilterFieldPagedRequest>();
				return ExecuteInMornitoringContext(true, pagedRequest, () =>
				{
					var data = dashboardLogic.LoadCommonFilterFieldDataAsTree(pagedRequest);
					return Response.AsJson(data);
				});
			};
			Post["/loadFilterComparisonFields"] = parameters =>
			{
				var param = NancyModuleHelper.BindAnonymous(this, new
				{
					Dashboard = default(DashboardDefinition),
					CommonFilterName = default(string)
				});
				return ExecuteInMornitoringContext(true, param, () =>
				{
					var data = dashboardLogic.GetCommonReportFilterComparisonFields(param.Dashboard, param.CommonFilterName);
					return Response.AsJson(data);
				});
			};
			// Reuses DashboardSavingParameter but reads only its Dashboard; SaveAs is bound and
			// ignored.
			Post["/detectDashboardChange"] = parameters =>
			{
				var param = this.Bind<DashboardSavingParameter>();
				return ExecuteInMornitoringContext(true, param, () =>
				{
					var data = dashboardLogic.DetectDashboardChange(param.Dashboard);
					return Response.AsJson(data);
				});
			};
            Post["/loadDashboard"] = parameters =>
            {
                var param = this.Bind<DashboardParameter>();
                return ExecuteInMornitoringContext(true, param, () =>
                {
                    // DashboardId is nullable. A request without it makes .Value throw
                    // InvalidOperationException before GetDashboard is called.
                    var dashboard = dashboardLogic.GetDashboard(param.DashboardId.Value);
                    return JsonUtcResult.CreateResponse(new
                        {
                            Success = true,
                            Dashboard = dashboard
                        });
                });
            };
			Post["/loadSubscriptions"] = parameters =>
			{
				var pageRequest = this.Bind<SubscriptionPagedRequest>();
				return ExecuteInMornitoringContext(false, pageRequest, () =>
				{
					return JsonUtcResult.CreateResponse(dashboardLogic.LoadSubscriptions(pageRequest));
				});
			};
			// Binds a subscription together with the common filter fields it is checked against.
			// The response echoes the subscription that the validation returns.
			Post["/subscription/validate"] = parameters =>
			{
				var param = NancyModuleHelper.BindAnonymous(this, new
				{
					Subscription = default(Subscription),
					CommonFilterFields = default(List<CommonFilterField>)
				});

				return ExecuteInMornitoringContext(true, param, () =>
				{
					var subscription = dashboardLogic.ValidateSubscription(param.Subscription, param.CommonFilterFields);
					return JsonUtcResult.CreateResponse(new
					{
						Success = true,
						Subscription = subscription
					});
				});
			};
			Post["/subscriptions"] = parameters =>
			{
				var dashboard = this.Bind<DashboardDefinition>();
				return ExecuteInMornitoringContext(true, dashboard, () =>
				{
					var result = new OperationResult();
					result.Success = dashboardLogic.UpdateDashboardSubscriptions(dashboard);
					return JsonUtcResult.CreateResponse(result);
				});
			};
			Get["/emailTemplates/{templateType}"] = parameters =>
			{
				return ExecuteInMornitoringContext(true, (object)parameters, () =>
				{
					// The route value is converted to int and then cast to TemplateType. The enum
					// cast accepts any integer, including ones that are not defined members.
					var templateType = (TemplateType)(int)parameters.templateType;
					var templates = dashboardLogic.GetEmailTemplates(templateType);
					return Response.AsJson(templates);
				});
			};
			// Whatever RenameDashboard returns is serialised directly as the response body, not
			// wrapped in an OperationResult.
			Post["/rename"] = parameters =>
			{
				var renameParam = this.Bind<DashboardRenameParameter>();
				return ExecuteInMornitoringContext(true, renameParam, () =>
				{
					var success = dashboardLogic.RenameDashboard(renameParam.DashboardId, renameParam.Name);
					return JsonUtcResult.CreateResponse(success);
				});
			};
			Post["/move"] = parameters =>
			{
				var dashboard = this.Bind<DashboardDefinition>();
				return ExecuteInMornitoringContext(true, dashboard, () =>
				{
					var result = dashboardLogic.MoveDashboard(dashboard);
					return Response.AsJson(result);
				});
			};
			Post["/copy"] = parameters =>
			{
				var dashboard = this.Bind<DashboardDefinition>();
				return ExecuteInMornitoringContext(true, dashboard, () =>
				{
					var result = dashboardLogic.CopyDashboard(dashboard);
					return JsonUtcResult.CreateResponse(result);
				});
			};
			Delete["/{dashboardId}"] = parameters =>
			{
				string id = parameters.dashboardId;
				return ExecuteInMornitoringContext(true, id, () =>
				{
					Guid did;
					// As in the category delete, a non-GUID id is not rejected here; did keeps
					// default(Guid) and is passed to DeleteDashboard.
					Guid.TryParse(id, out did);
					return JsonUtcResult.CreateResponse(dashboardLogic.DeleteDashboard(did));
				});
			};
			Post["/loadCommonFilters"] = parameters =>
			{
				var dashboard = this.Bind<DashboardDefinition>();
				return ExecuteInMornitoringContext(true, dashboard, () =>
				{
                    return JsonUtcResult.CreateResponse(dashboardLogic.LoadCommonFilters(dashboard));
				});
			};
			Get["/commonFilters/{dashboardId}"] = parameters =>
			{
				// Nancy converts the route value to Guid on assignment. A malformed value fails
				// here, outside the monitored context.
				Guid dashboardId = parameters.dashboardId;
				return ExecuteInMornitoringContext(true, dashboardId, () =>
				{
					return JsonUtcResult.CreateResponse(dashboardLogic.LoadCommonFilters(dashboardId));
				});
			};
			Post["/list"] = parameters =>
			{
				var criteria = this.Bind<ReportDashboardSearchCriteria>();
				// A missing includeHashCode query value converts to null and so defaults to false.
				// The flag is copied onto the criteria so the logic sees it too.
				bool includeHashCode = ((bool?)this.Request.Query.includeHashCode).GetValueOrDefault(false);
				criteria.IncludeHashcode = includeHashCode;
				return ExecuteInMornitoringContext(true, criteria, () =>
				{
					criteria.TenantId = criteria.TenantId.EmptyToNull();

					var dashboards = dashboardLogic.GetDashboardsByCategory(criteria, true);
					// The response shape depends on the flag. With it, the client gets an object
					// holding Dashboards and a hash computed over them; without it, a bare
					// dashboard array.
					if (includeHashCode)
					{
						return JsonUtcResult.CreateResponse(new
						{
							Dashboards = dashboards,
							HashCode = dashboardLogic.GetHashCodeDashboard(dashboards)
						});
					}

					return Response.AsJson(dashboards);
				});
			};
			Post["/list2"] = parameters =>
			{
				var criteria = this.Bind<ReportDashboardSearchCriteria>();
				bool includeHashCode = ((bool?)this.Request.Query.includeHashCode).GetValueOrDefault(false);
				criteria.IncludeHashcode = includeHashCode;
                return ExecuteInMornitoringContext(true, criteria, () =>
                    {
                        criteria.TenantId = criteria.TenantId.EmptyToNull();

                        string hashCode = "";
                        Dictionary<string, object> parameters1 = new Dictionary<string, object>();
                        // hashCode starts empty and is filled through ref, and the dictionary is
                        // filled with the paging figures. Both are produced whether or not the
                        // flag is set, but they are returned only when includeHashCode is true.
                        var dashboards = dashboardLogic.GetDashboardsByCategory2(criteria, ref hashCode, parameters1, true);
                        if (includeHashCode)
                        {
                            return JsonUtcResult.CreateResponse(new
                            {
                                Dashboards = dashboards,
                                HashCode = hashCode,
                                TotalItems = parameters1["TotalItems"],
                                NumOfChilds = parameters1["NumOfChilds"],
                                NumOfCheckedChilds = parameters1["NumOfCheckedChilds"],
                                Indeterminate = parameters1["Indeterminate"],
                                IsLastLeaf = parameters1["IsLastLeaf"]
                            });
                        }

                        // Without the flag, only the dashboards are returned, and the hash and
                        // dictionary values are dropped.
                        return Response.AsJson(dashboards);
                    });
			};
			Post["/search"] = parameters =>
			{
				var criteria = this.Bind<ReportDashboardSearchCriteria>();
				return ExecuteInMornitoringContext(true, criteria, () =>
				{
					var dashboards = dashboardLogic.SearchDashboards(criteria);
					return Response.AsJson(dashboards);
				});
			};
			Post["/search2"] = parameters =>
			{
				var criteria = this.Bind<ReportDashboardSearchCriteria>();
				return ExecuteInMornitoringContext(true, criteria, () =>
				{
					// Same dictionary contract as /categories: SearchDashboards2 must set all five
					// keys read below. Its results are returned under the name Categories.
					Dictionary<string, object> parameters1 = new Dictionary<string, object>();
					var dashboards = dashboardLogic.SearchDashboards2(criteria, parameters1);
					return JsonUtcResult.CreateResponse(new
					{
						Categories = dashboards,
						TotalItems = parameters1["TotalItems"],
						NumOfChilds = parameters1["NumOfChilds"],
						NumOfCheckedChilds = parameters1["NumOfCheckedChilds"],
						Indeterminate = parameters1["Indeterminate"],
						IsLastLeaf = parameters1["IsLastLeaf"]
					});
				});
			};
			Post["/loadAccesses"] = parameters =>
			{
				var pagedRequest = this.Bind<AccessPagedRequest>();
				return ExecuteInMornitoringContext(false, pagedRequest, () =>
				{
					var data = dashboardLogic.LoadAccesses(pagedRequest);
					return JsonUtcResult.CreateResponse(data);
				});
			};
			Post["/validateDashboardName"] = parameters =>
			{
				var dashboard = this.Bind<DashboardDefinition>();
				return ExecuteInMornitoringContext(true, dashboard, () =>
				{
					var result = new OperationResult();
					// Any return value of ValidateDashboardName is not used. Success is set true
					// whenever the call returns, so a rejected name can reach the client only by
					// this call throwing.
					dashboardLogic.ValidateDashboardName(dashboard);
					result.Success = true;
					return Response.AsJson(result);
				});
			};
			// As with the name check, Success is fixed at true. A failed validation shows only as
			// an exception from ValidateDashboard, and the same holds for the global variant
			// below.
			Post["/validate"] = parameters =>
			{
				var dashboard = this.Bind<DashboardDefinition>();
				return ExecuteInMornitoringContext(true, dashboard, () =>
				{
					dashboardLogic.ValidateDashboard(dashboard);
					return JsonUtcResult.CreateResponse(new OperationResult
					{
						Success = true
					});
				});
			};
			Post["/validateGlobalDashboard"] = parameters =>
			{
				var dashboard = this.Bind<DashboardDefinition>();
				return ExecuteInMornitoringContext(true, dashboard, () =>
				{
					dashboardLogic.ValidateGlobalDashboard(dashboard);
					return JsonUtcResult.CreateResponse(new OperationResult
					{
						Success = true
					});
				});
			};
			Post["/previewDashboardPartData"] = parameters =>
			{
				var param = NancyModuleHelper.BindAnonymous(this, new
				{
					DashboardPart = default(DashboardPart),
					DataRequest = default(FusionDataRequest)
				});
				return ExecuteInMornitoringContext(true, param, () =>
				{
					// Previews a part that may not be saved yet: the DashboardPart object itself
					// is passed instead of an id. LoadDefaultData is the last of eleven arguments
					// and LoadAll is not passed. A body without DataRequest throws
					// NullReferenceException on the first member access.
					var data = dashboardLogic.LoadDashboardPartData(
						param.DashboardPart,
						param.DataRequest.TenantId,
						param.DataRequest.ExpandedLevel,
						param.DataRequest.Filters,
						param.DataRequest.MasterReportId,
						param.DataRequest.InheritMasterReportFilter,
						param.DataRequest.Paging,
						param.DataRequest.OverridingFilterValue,
						param.DataRequest.OverridingFilterOperator,
						param.DataRequest.SortOrders,
						param.DataRequest.LoadDefaultData
					);
					return JsonUtcResult.CreateResponse(data);
				});
			};
			Post["/loadDashboardPartData"] = parameters =>
			{
				var request = this.Bind<FusionDataRequest>();
				return ExecuteInMornitoringContext(true, request, () =>
				{
					// Loads a saved part by id, so DashboardPartId must be set or .Value throws.
					// The twelfth argument is fixed at false, which differs from
					// /loadDashboardPartData2.
					var data = dashboardLogic.LoadDashboardPartData(
						request.DashboardPartId.Value,
						request.TenantId,
						request.ExpandedLevel,
						request.Filters,
						request.MasterReportId,
						request.InheritMasterReportFilter,
						request.Paging,
						request.OverridingFilterValue,
						request.OverridingFilterOperator,
						request.SortOrders,
						request.LoadAll,
						false
					);

					return JsonUtcResult.CreateResponse(data);
				});
			};
			Post["/loadDashboardPartData2"] = parameters =>
			{
				var request = this.Bind<FusionDataRequest>();
				return ExecuteInMornitoringContext(true, request, () =>
				{
					// Identical to /loadDashboardPartData except that the last argument comes from
					// the request's LoadDefaultData rather than being false.
					var data = dashboardLogic.LoadDashboardPartData(
						request.DashboardPartId.Value,
						request.TenantId,
						request.ExpandedLevel,
						request.Filters,
						request.MasterReportId,
						request.InheritMasterReportFilter,
						request.Paging,
						request.OverridingFilterValue,
						request.OverridingFilterOperator,
						request.SortOrders,
						request.LoadAll,
						request.LoadDefaultData
					);
					return JsonUtcResult.CreateResponse(data);
				});
			};
			// Binds the report id list and the dashboard part together so that both reach
			// LoadFilterDescription in one call.
			Post["/loadFilterDescription"] = parameters =>
			{
				var param = NancyModuleHelper.BindAnonymous(this, new
				{
					ReportIds = default(List<Guid>),
					DashboardPart = default(DashboardPart)
				});
				return ExecuteInMornitoringContext(true, param, () =>
				{
					var data = dashboardLogic.LoadFilterDescription(param.ReportIds, param.DashboardPart);
					return JsonUtcResult.CreateResponse(data);
				});
			};
			Get["/dashboardPart/{id}"] = parameters =>
			{
				// Guid.Parse throws on a malformed id before the monitored context runs, unlike
				// the delete routes that use TryParse.
				Guid dashboardPartId = Guid.Parse(parameters.id);
				return ExecuteInMornitoringContext(false, dashboardPartId, () =>
				{
					var dashboardPart = dashboardLogic.GetDashboardPart(dashboardPartId);
					return JsonUtcResult.CreateResponse(dashboardPart);
				});
			};
			Post["/accesses/validate"] = parameters =>
			{
				var dashboard = this.Bind<DashboardDefinition>();
				return ExecuteInMornitoringContext(true, dashboard, () =>
				{
					var result = new
					{
						Success = dashboardLogic.ValidateAccess(dashboard)
					};
					var data = JsonUtcResult.CreateResponse(result);
					return data;
				});
			};
			Get["/allowedSavingCategories/{tenantId?}"] = parameters =>
			{
				var tenantId = parameters.tenantId;
				// A missing isGlobal query value binds as null and is treated as false when passed
				// to the logic.
				bool? isGlobal = Request.Query.isGlobal;
				Guid? tenant = string.IsNullOrEmpty(tenantId) ? null : Guid.Parse(tenantId);
				return ExecuteInMornitoringContext(true, tenant, () =>
				{
					var categories = dashboardLogic.GetAllowedSavingDashboardCategories(tenant, isGlobal ?? false);
					var result = JsonUtcResult.CreateResponse(categories);
					return result;
				});
			};
			Post["/allowedSavingCategories"] = parameters =>
			{
				var criteria = this.Bind<ReportDashboardSearchCriteria>();
				return ExecuteInMornitoringContext(false, criteria, () =>
					{
						Dictionary<string, object> parameters1 = new Dictionary<string, object>();
						// Only the IsLastLeaf key is read from the dictionary here, so the logic
						// needs to set just that one for this route; the sub-category route below
						// follows the same rule.
						var dashboardCategories = dashboardLogic.GetAllowedSavingDashboardCategories2(criteria, parameters1);
						return JsonUtcResult.CreateResponse(new
						{
							Categories = dashboardCategories,                            
							IsLastLeaf = parameters1["IsLastLeaf"]
						});
					});
			};
			Post["/allowedSavingSubCategories"] = parameters =>
			{
				var criteria = this.Bind<ReportDashboardSearchCriteria>();
				return ExecuteInMornitoringContext(false, criteria, () =>
				{
					Dictionary<string, object> parameters1 = new Dictionary<string, object>();
					var dashboardCategories = dashboardLogic.GetAllowedSavingDashboardSubCategories2(criteria, parameters1);
					return JsonUtcResult.CreateResponse(new
					{
						Categories = dashboardCategories,
						IsLastLeaf = parameters1["IsLastLeaf"]
					});
				});
			};
			Post["/updateRenderingTime"] = parameters =>
			{
				var dashboard = this.Bind<DashboardDefinition>();
				return ExecuteInMornitoringContext(true, dashboard, () =>
				{
					var result = new OperationResult();
					result.Success = dashboardLogic.UpdateDashboardRenderingTime(dashboard);
					return JsonUtcResult.CreateResponse(result);
				});
			};
			Post["/draft"] = parameters =>
			{
				var dashboard = this.Bind<DashboardDefinition>();
				return ExecuteInMornitoringContext(true, dashboard, () =>
				{
					// Stores the definition as a draft and returns only the new draft id, wrapped
					// as { Id }. GET /draft/{id} reads it back.
					var newDraftId = dashboardLogic.InsertDashboardAsDraft(dashboard);
					var result = JsonUtcResult.CreateResponse(new
					{
						Id = newDraftId
					});
					return result;
				});
			};
			Get["/draft/{id}"] = parameters =>
			{
				Guid id = parameters.id;
				return ExecuteInMornitoringContext(true, id, () =>
				{
					// The route id is converted to Guid on assignment above. Whatever
					// GetDashboardAsDraft returns, the draft or otherwise, is serialised as is.
					var draft = dashboardLogic.GetDashboardAsDraft(id);
					var result = JsonUtcResult.CreateResponse(draft);
					return result;
				});
			};
			Post["/findByName"] = paramters =>
			{
				var dashboard = this.Bind<DashboardDefinition>();
				return ExecuteInMornitoringContext(true, dashboard, () =>
				{
					// The bound definition carries the name to look up. The match, or whatever the
					// logic returns when none is found, is serialised unchanged.
					var data = dashboardLogic.GetDashboardDefinitionByName(dashboard);
					var result = JsonUtcResult.CreateResponse(data);
					return result;
				});
			};
			// bind report / dashboard part
			Get["/embeddedReports/{dashboardPartId}"] = parameters =>
			{
				// The route value converts straight to Guid, and the embedded reports or report
				// parts for that dashboard part are returned.
				Guid dashboardPartId = parameters.dashboardPartId;
				return ExecuteInMornitoringContext(true, dashboardPartId, () =>
				{
					var embeddedReports = dashboardLogic.GetEmbeddedReportsOrReportParts(dashboardPartId);
					return JsonUtcResult.CreateResponse(embeddedReports);
				});
			};
			Get["/loadRelatedDashboardParts/{dashboardId}"] = parameters =>
			{
				Guid dashboardId = parameters.dashboardId;
				return ExecuteInMornitoringContext(true, dashboardId, () =>
				{
					// Returns the ids of the dashboard's parts that take part in cross-filtering,
					// as LoadRelatedCrossFilteringDashboardPartIds computes them for this
					// dashboard id.
					var relatedDashboardParts = dashboardLogic.LoadRelatedCrossFilteringDashboardPartIds(dashboardId);
                    return JsonUtcResult.CreateResponse(relatedDashboardParts);
				});
			};
		}
	}
}
