/*
 * Registers the report designer's internal HTTP routes in the module constructor, all under one
 * base path. Each handler takes its input from the Nancy request, either by model binding or by
 * reading route captures. It then passes that input, together with a lambda that calls the shared
 * reportDesignerLogic member, to ExecuteInMornitoringContext. Some lambdas return the logic result
 * as it is, while others wrap a list in Response.AsJson. The first flag is true only for the
 * report setting save and the dashboard filter field routes, and the last flag is false in every
 * route.
 */
using System;
using System.Collections.Generic;
using MelsaLor.Framework.Constants;
using MelsaLor.Logic.ObjectsPermission;
using Nancy;
using Nancy.ModelBinding;
using MelsaLor.Framework.Models;
using MelsaLor.Utility;
using MelsaLor.Framework.Models.Paging;
using System.Dynamic;
using MelsaLor.API.Models;
using MelsaLor.Framework.Models.ReportDesigner;


namespace MelsaLor.API.ReportDesigner
{
	public partial class ReportModule : TelteraModule
	{
		/// <summary>
		/// Nancy prefixes this base path to every ApiConstant route key registered below, so each
		/// key is relative to it.
		/// </summary>
		public ReportModule() : base("/api/internal/reportdesigner")
		{
			// REPORT_URL is registered for both POST and GET: POST binds a ReportSavingParameter
			// and saves it, and the GET below binds a ReportParameter and reads the report.
			Post[ApiConstant.REPORT_URL] = parameters =>
			   {
			       var reportParameter = this.Bind<ReportSavingParameter>();
			       return ExecuteInMornitoringContext(false, reportParameter,
			          () => reportDesignerLogic.SaveReport(reportParameter), false);
			   };

			Get[ApiConstant.REPORT_URL] = parameters =>
			   {
			       var reportParameter = this.Bind<ReportParameter>();
			       return ExecuteInMornitoringContext(false, reportParameter,
			          () => reportDesignerLogic.GetReport(reportParameter), false);
			   };

			Get[ApiConstant.GET_REPORT] = parameters =>
			   {
			       // An empty reportId capture becomes null and is passed on as null. A non-empty
			       // value that is not a GUID makes Guid.Parse throw before
			       // ExecuteInMornitoringContext runs.
			       Guid? reportId = string.IsNullOrEmpty(parameters.reportId) ? null : Guid.Parse(parameters.reportId);
			       // The cast boxes the Guid? so it can be passed as the input value; a null Guid?
			       // boxes to null.
			       return ExecuteInMornitoringContext(false, (object)reportId, () => reportDesignerLogic.GetReport(reportId), false);
			   };

			Get[ApiConstant.GET_REPORT_FILTER_COLLECTION] = parameters =>
			   {
			       // This route and the next two all bind ReportFilterParameter and differ only in
			       // the logic call: the filter list, a single filter, or a caption preview.
			       ReportFilterParameter reportFilterParameter = this.Bind<ReportFilterParameter>();
			       return ExecuteInMornitoringContext(false, reportFilterParameter, () => reportDesignerLogic.GetReportFilterList(reportFilterParameter), false);
			   };

			Get[ApiConstant.GET_REPORT_FILTER] = parameters =>
			   {
			       ReportFilterParameter reportFilterParameter = this.Bind<ReportFilterParameter>();
			       return ExecuteInMornitoringContext(false, reportFilterParameter, () => reportDesignerLogic.GetReportFilter(reportFilterParameter), false);
			   };

			Post[ApiConstant.REPORT_FILTER_URL] = parameters =>
			   {
			       ReportSavingParameter reportParameter = this.Bind<ReportSavingParameter>();
			       return ExecuteInMornitoringContext(false, reportParameter, () => reportDesignerLogic.SaveReportFilter(reportParameter), false);
			   };

			Get[ApiConstant.GET_REPORT_FILTER_PREVIEW] = parameters =>
			   {
			       ReportFilterParameter reportFilterParameter = this.Bind<ReportFilterParameter>();
			       return ExecuteInMornitoringContext(false, reportFilterParameter, () => reportDesignerLogic.GetReportFilterCaption(reportFilterParameter), false);
			   };

			Get[ApiConstant.GET_FIELD_GROUPS] = parameters =>
			   {
			       var id = parameters.id;
			       // The same empty-to-null and parse rule as the reportId route applies to the id
			       // capture.
			       Guid? fieldId = string.IsNullOrEmpty(id) ? null : Guid.Parse(id);
			       return ExecuteInMornitoringContext(false, (object)fieldId,
			          () => reportDesignerLogic.GetReportFieldGroupsList<ReportFieldGroup>(fieldId), false);
			   };

			Get[ApiConstant.GET_REPORTFILTEROPGROUPS] = parameters =>
			   {
			       // These lookup routes take no request input, so null is passed as the input
			       // value.
			       return ExecuteInMornitoringContext(false, null,
			          () =>
			          Response.AsJson<List<ReportFilterOperatorGroup>>(reportDesignerLogic.GetReportFilterOperatorGroups()), false);
			   };

			Get[ApiConstant.GET_TIME_PERIODS] = parameters =>
			   {
			       return ExecuteInMornitoringContext(false, null,
			          () => Response.AsJson<List<TimePeriod>>(reportDesignerLogic.GetTimePeriods()), false);
			   };

			Get[ApiConstant.GET_REPORT_FILTER_OPERATORS] = parameters =>
			   {
			       // Assigning the dynamic capture to a string converts it once, and that string
			       // is used both as the input value and as the logic argument.
			       string dataType = parameters.dataType;
			       return ExecuteInMornitoringContext(false, dataType,
			               () => Response.AsJson<List<ReportFilterOperator>>(reportDesignerLogic.GetOperatorsList(dataType)), false);
			   };

			Get[ApiConstant.GET_REPORT_COLUMN_OPERATORS] = parameters =>
			   {
			       string dataType = parameters.dataType;
			       // Binds dataType the same way as the route above, but returns the column filter
			       // operators instead of the report filter operators.
			       return ExecuteInMornitoringContext(false, dataType,
			               () => Response.AsJson<List<ReportFilterOperator>>(reportDesignerLogic.GetColumnFilterOperatorsList(dataType)), false);
			   };

			Post[ApiConstant.REPORT_SETTING_URL] = parameters =>
				{
					var reportSetting = this.Bind<ReportSavingParameter>();
					return ExecuteInMornitoringContext(true, reportSetting,
						() => reportDesignerLogic.SaveReportSetting(reportSetting), false);
				};

			Post[ApiConstant.CHECK_REPORT_NAME_EXISTENCE] = parameters =>
				{
					var reportSavingParameter = this.Bind<ReportSavingParameter>();
					return ExecuteInMornitoringContext(false, reportSavingParameter,
						() => reportDesignerLogic.CheckReportNameExistence(reportSavingParameter), false);
				};

			Post[ApiConstant.CHECK_FULL_ACCESS_REPORT] = parameters =>
				{
					var reportSavingParameter = this.Bind<ReportSavingParameter>();
					// Only the Report member of the bound object is passed as the input value and
					// to the access check, not the whole parameter.
					return ExecuteInMornitoringContext(false, reportSavingParameter.Report,
						() => reportDesignerLogic.CheckFullAccessChartReport(reportSavingParameter.Report), false);
				};

			Post[ApiConstant.GET_AVAIABLE_FILTERED_FIELDS] = parameters =>
				{
					// This route and the next bind the same paged request type; one returns
					// available filter fields and the other returns available group filter fields.
					var filterFieldPagedRequest = this.Bind<ReportFilterFieldPagedRequest>();
					return ExecuteInMornitoringContext(false, filterFieldPagedRequest,
						() => reportDesignerLogic.GetPagedAvailableFilterFields(filterFieldPagedRequest), false);
				};

			Post[ApiConstant.GET_AVAILABLE_GROUP_FILTER_FIELDS] = parameters =>
				{
					var filterFieldPagedRequest = this.Bind<ReportFilterFieldPagedRequest>();
					return ExecuteInMornitoringContext(false, filterFieldPagedRequest,
						() => reportDesignerLogic.GetPagedAvailableGroupFilterFields(filterFieldPagedRequest), false);
				};

			Post[ApiConstant.GET_AVAILABLE_FILTERED_FIELDS_IN_DASHBOARD] = parameters =>
				{
					var reportFilterSetting = this.Bind<ReportFilterSetting>();
					return ExecuteInMornitoringContext(true, reportFilterSetting,
						() => reportDesignerLogic.GetAvailableFilterFieldSetting(reportFilterSetting), false);
				};

			Get[ApiConstant.GET_CUSTOM_PARAMETERS] = parameters =>
				{
					// Holding the dynamic route parameters as an object lets the lambda cast them
					// to IDictionary<string, object>, which gives the logic every route capture by
					// name.
					object routeParameters = parameters;
					return ExecuteInMornitoringContext(false, routeParameters,
						() => reportDesignerLogic.GetNonInteractiveReportParameters((IDictionary<string, object>)routeParameters), false);
				};

			Get[ApiConstant.GET_REPORT_CATEGORY_PERMISSION] = parameters =>
			   {
			       var tenantId = parameters.tenantId;
			       // The tenantId capture follows the same empty-to-null and Guid.Parse rule, so a
			       // null tenant is passed through to GetReportCategoryPermission.
			       Guid? tenant = string.IsNullOrEmpty(tenantId) ? null : Guid.Parse(tenantId);
			       return ExecuteInMornitoringContext(false, (object)tenant,
			          () => Response.AsJson(reportDesignerLogic.GetReportCategoryPermission(tenant)), false);
			   };
		}
	}
}
