/*
 * Exposes HTTP endpoints for report categories, filter fields, report functions and report or
 * template listings. Each method reads its inputs from the query string, the bound request body or
 * both, and passes them to the shared reportDesignerLogic field. It then returns that call's
 * result as JSON with status 200. The two paged category and report listings give the logic call
 * an empty dictionary, which it must fill with count keys before the response is built.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Runtime.InteropServices;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.DAO;
using MelsaLor.Framework.Helpers;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Action;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.RExpression;
using MelsaLor.API.Helper;
using MelsaLor.Framework.Models.ReportDesigner.Chart;
using MelsaLor.Service;
using MelsaLor.API.Filter;
using Nancy;
using Nancy.Extensions;
using Nancy.ModelBinding;
using MelsaLor.Framework.Helpers.Model;
using MelsaLor.Framework.Models.Result;
using MelsaLor.Logic;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.Menu;
using MelsaLor.Service.RExpressions;
using MelsaLor.Service.RExpressions.Exceptions;
using MelsaLor.Framework.Models.ReportGroup;
using System.Net;
using Nancy.Bootstrapper;
using MelsaLor.Framework.Enums;
using MelsaLor.Framework.Models.SearchCriterias;

using MelsaLor.Framework.Models.ReportPart;
using MelsaLor.SystemRepository;
using MelsaLor.Framework.Extensions;

namespace MelsaLor.API.ReportDesigner
{
	public partial class ReportModule : TelteraModule
	{
		/// <summary>
		/// Gets the leaf tree node data.
		/// </summary>
		/// <returns>List<ValueTreeNode></returns>
		public object GetCategoryLeafTreeNodeData()
		{
			// Query values stay dynamic, so valueField and isNumericValue reach the logic call
			// without conversion; only querySourceIds and reportCategoryId are converted to typed
			// locals.
			dynamic parameters = Request.Query;
			var valueField = parameters.valueField;
			var isNumericValue = parameters.isNumericValue;
			string querySourceIds = parameters.querySourceIds;
			Guid reportCategoryId = parameters.reportCategoryId;
			var leafTreeNodeData = reportDesignerLogic.GetCategoryLeafTreeNodeData(querySourceIds, reportCategoryId, valueField, isNumericValue);
			return Response.AsJson(leafTreeNodeData, HttpStatusCode.OK);
		}

		/// <summary>
		/// Loads the report filter field data as tree.
		/// </summary>
		public object LoadReportFilterFieldDataAsTree()
		{
			// Nancy binding fills the paged request from whatever request sources it reads; the
			// bound object goes unchanged to the logic layer.
			var filterFieldPagedRequest = this.Bind<ReportFilterFieldPagedRequest>();

			var result = reportDesignerLogic.LoadReportFilterFieldDataAsTree(filterFieldPagedRequest);
			return Response.AsJson(result, HttpStatusCode.OK);
		}

		/// <summary>
		/// Gets all filter fields data.
		/// </summary>
		public object GetAllFilterFieldsData()
		{
			dynamic parameters = Request.Query;
			// Only the body is bound, and binding errors are ignored, so a malformed body does not
			// throw here.
			var reportFilterSetting = this.Bind<ReportFilterSetting>(new BindingConfig { BodyOnly = true, IgnoreErrors = true });
			if (reportFilterSetting != null)
			{
				// The querySourceIds query value overwrites any body value, but only when a
				// setting object was bound.
				reportFilterSetting.QuerySourceIds = parameters.querySourceIds;
			}
			// The cast requires the logic call to return a List<object>; any other runtime type
			// throws InvalidCastException.
			var result = (List<object>)reportDesignerLogic.GetAllFilterFieldsData(reportFilterSetting);

			return Response.AsJson(result, HttpStatusCode.OK);
		}

        /// <summary>
        /// Gets the function by data type.
        /// </summary>
        public object GetFunctionByDataType()
        {
            dynamic parameters = Request.Query;            
            // The anonymous template limits binding to the QuerySourceIds list, so a missing body
            // still leaves the null-conditional access at the logic call safe.
            var reportFunctionDataParameter = this.BindAnonymous(new
            {
                QuerySourceIds = (List<Guid>)null
            });
            
            string dataType = parameters.dataType;
			// Parsing ignores case, and an unknown functionMode name throws ArgumentException.
			ReportFunctionMode functionMode = Enum.Parse(typeof(ReportFunctionMode), parameters.functionMode, true);
            // A missing or empty tenantId becomes null; any other text must be a valid Guid, or
            // Guid.Parse throws FormatException.
            Guid? tenant = string.IsNullOrEmpty(parameters.tenantId) ? null : Guid.Parse(parameters.tenantId);
            List<ReportFunction> functions = reportDesignerLogic.GetFunctionByDataType(functionMode, dataType, tenant, reportFunctionDataParameter?.QuerySourceIds);

            return Response.AsJson(functions, HttpStatusCode.OK);
        }

		/// <summary>
		/// Gets all reports for sub report setting.
		/// </summary>
		public object GetAllReportsForSubReportSetting()
		{
			dynamic parameters = Request.Query;
			var tenant = (Guid?)parameters.tenantId;
			var categories = reportDesignerLogic.GetAllReportsForSubReportSetting(tenant);
			return Response.AsJson(categories, HttpStatusCode.OK);
		}

		/// <summary>
		/// Gets all report categories.
		/// </summary>
		public object GetAllReportCategories()
		{
			dynamic parameters = Request.Query;
			CategoryType categoryType = Enum.Parse(typeof(CategoryType), parameters.type, true);
			var tenant = (Guid?)parameters.tenantId;
			var includeGlobal = (bool?)parameters.includeGlobal;
			// includeGlobal defaults to false when the query omits it; the third argument is fixed
			// at true for this endpoint.
			var reportCategories = reportDesignerLogic.GetReportCategoryTreeStructure(tenant, categoryType, true, includeGlobal ?? false);
			return Response.AsJson(reportCategories, HttpStatusCode.OK);
		}

		/// <summary>
		/// Gets the report category tree structure with its item counts.
		/// </summary>
		public object GetAllReportCategories2()
		{
			var criteria = this.Bind<ReportDashboardSearchCriteria>();
			// The logic call must add the TotalItems, NumOfChilds, NumOfCheckedChilds,
			// Indeterminate and IsLastLeaf keys, or the dictionary indexers below throw
			// KeyNotFoundException.
			var totalItems = new Dictionary<string, object>();
			var reportCategories = reportDesignerLogic.GetReportCategoryTreeStructure2(criteria, totalItems);
			var addedKeyResult = new
			{
				data = reportCategories,
				totalItems = totalItems["TotalItems"],
				numOfChilds = totalItems["NumOfChilds"],
				numOfCheckedChilds = totalItems["NumOfCheckedChilds"],
				indeterminate = totalItems["Indeterminate"],
				isLastLeaf = totalItems["IsLastLeaf"]
			};
			// This response goes through JsonUtcResult, unlike the Response.AsJson replies of the
			// non-paged endpoints.
			return JsonUtcResult.CreateResponse(addedKeyResult, HttpStatusCode.OK);
		}

		/// <summary>
		/// Gets all reports and templates.
		/// </summary>
		public object GetAllReportsAndTemplates()
		{
			var criteria = this.Bind<ReportDashboardSearchCriteria>();
			// The includeHashCode query flag is read apart from the bound criteria and defaults to
			// false.
			var includeHashcode = (bool?)Request.Query.includeHashCode ?? false;
			criteria.IncludeHashcode = includeHashcode;
			// Guid.Empty is turned into null, so an all-zero tenant id and an absent one reach the
			// logic layer the same way.
			criteria.TenantId = criteria.TenantId.Equals(Guid.Empty) ? null : criteria.TenantId;
			var allReportsOrTemplates = reportDesignerLogic.GetReportsOrTemplates(criteria, true);

			// With the flag set, the list is wrapped as {data, hashCode}; without it, the bare
			// list is returned, so clients must handle both shapes.
			if (includeHashcode)
			{
				var hashCode = reportDesignerLogic.GetHashCodeReport(allReportsOrTemplates);
				var addedKeyResult = new { data = allReportsOrTemplates, hashCode = hashCode };
				return JsonUtcResult.CreateResponse(addedKeyResult, HttpStatusCode.OK);
			}
			return JsonUtcResult.CreateResponse(allReportsOrTemplates, HttpStatusCode.OK);
		}
        	 

		/// <summary>
		/// Gets all reports and templates.
		/// </summary>
		public dynamic GetAllReportsAndTemplates2()
		{
			var criteria = this.Bind<ReportDashboardSearchCriteria>();
			var includeHashcode = (bool?)Request.Query.includeHashCode ?? false;
			criteria.IncludeHashcode = includeHashcode;
			criteria.TenantId = criteria.TenantId.Equals(Guid.Empty) ? null : criteria.TenantId;
			// hashCode starts empty and is passed by ref, so the response carries whatever value
			// the logic call leaves in it, whether or not includeHashcode was requested.
			var hashCode = "";
			var totalItems = new Dictionary<string, object>();
			var allReportsOrTemplates = reportDesignerLogic.GetReportsOrTemplates2(criteria, ref hashCode, totalItems, true);
			var addedKeyResult = new
			{
				data = allReportsOrTemplates,
				hashCode = hashCode,
				totalItems = totalItems["TotalItems"],
				numOfChilds = totalItems["NumOfChilds"],
				numOfCheckedChilds = totalItems["NumOfCheckedChilds"],
				indeterminate = totalItems["Indeterminate"],
				isLastLeaf = totalItems["IsLastLeaf"]
			};
			return JsonUtcResult.CreateResponse(addedKeyResult, HttpStatusCode.OK);
		}

		/// <summary>
		/// Renames the category.
		/// </summary>
		public object RenameCategory()
		{
			var reportCategory = this.Bind<Category>();
			// The boolean from the rename call becomes Success; the HTTP status stays 200 even
			// when Success is false.
			var operationResult = new OperationResult
			{
				Success = reportDesignerLogic.RenameReportCategory(reportCategory)
			};
			return Response.AsJson(operationResult, HttpStatusCode.OK);
		}

		/// <summary>
		/// Deletes the category.
		/// </summary>
		public object DeleteCategory()
		{
			dynamic parameters = Request.Query;
			var id = (string)parameters.reportCategoryId;
			Guid reportCategoryId;
			// The TryParse result is ignored: a missing or malformed id leaves reportCategoryId as
			// Guid.Empty, which is still passed to DeleteReportCategory.
			Guid.TryParse(id, out reportCategoryId);
			var operationResult = new OperationResult
			{
				Success = reportDesignerLogic.DeleteReportCategory(reportCategoryId)
			};
			return Response.AsJson(operationResult, HttpStatusCode.OK);

		}

	}
}
