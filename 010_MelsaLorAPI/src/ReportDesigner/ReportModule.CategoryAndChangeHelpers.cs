/*
 * Nancy handlers for the report designer that serve data-source categories and report category
 * trees, detect report changes and save calculated fields. Each handler takes route values,
 * query-string flags or a bound model, passes them to reportDesignerLogic or fusionLogic, and
 * returns the result as JSON. The two paged category handlers get their IsLastLeaf flag through a
 * dictionary that the logic call fills in.
 */
#region

using MelsaLor.API.Helper;
using MelsaLor.Core;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Constants.ReportDesigner;
using MelsaLor.Framework.Enums;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Exceptions.ReportDesigner;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.SearchCriterias;
using MelsaLor.Framework.Models.SettingModels;
using MelsaLor.Logic;
using MelsaLor.Logic.ReportDesigner;
using MelsaLor.Logic.ReportRunner.ChartHandle.Utils;
using Nancy;
using Nancy.ModelBinding;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Collections.Generic;
using MelsaLor.Logic.Export;

#endregion

namespace MelsaLor.API.ReportDesigner
{
    public partial class ReportModule : TelteraModule
    {
        private object LoadReportSelectedQuerySource(ReportSelectedPagedRequest report)
        {
            List<ReportDataSourceCategory> categories = reportDesignerLogic.LoadReportSelectedQuerySource(report);
            // The whole list is sent as one final page: with 5 categories the client gets
            // PageIndex 0, Total 5, Skip 0, HasMore false and IsLastPage true.
            return JsonUtcResult.CreateResponse(new
            {
                Data = categories,
                PageIndex = 0,
                Total = categories.Count,
                Skip = 0,
                HasMore = false,
                IsLastPage = true
            }, HttpStatusCode.OK);
        }

        private object GetReportCategories(dynamic parameters)
        {
            // The type name from the route is matched ignoring case, and a name that is not a
            // CategoryType member makes Enum.Parse throw.
            CategoryType type = Enum.Parse(typeof(CategoryType), parameters.type, true);
            // A missing or empty tenantId becomes null, while a non-empty value that is not a GUID
            // makes Guid.Parse throw.
            Guid? tenantId = !string.IsNullOrEmpty(parameters.tenantId) ? Guid.Parse(parameters.tenantId) : null;
            // If the query flags are absent they convert to null, and the call below treats them
            // as false.
            bool? isGlobal = Request.Query.isGlobal;
            bool? loadVisible = Request.Query.loadVisible;
            return Response.AsJson(reportDesignerLogic.GetReportCategories(type, tenantId, isGlobal ?? false, loadVisible ?? false));
        }

        private object GetPagedReportCategories(ReportDashboardSearchCriteria criteria)
        {
            var extraData = new Dictionary<string, object>();
            List<Category> categories = reportDesignerLogic.GetReportCategories2(criteria, extraData);
            // The dictionary indexer needs GetReportCategories2 to have stored an "IsLastLeaf"
            // entry, or it throws KeyNotFoundException.
            return JsonUtcResult.CreateResponse(new { Categories = categories, IsLastLeaf = extraData["IsLastLeaf"] }, HttpStatusCode.OK);
        }

        private object GetPagedSubReportCategories(ReportDashboardSearchCriteria criteria)
        {
            var extraData = new Dictionary<string, object>();
            List<Category> categories = reportDesignerLogic.GetSubReportCategories2(criteria, extraData);
            return JsonUtcResult.CreateResponse(new { Categories = categories, IsLastLeaf = extraData["IsLastLeaf"] }, HttpStatusCode.OK);
        }

        private object GetSubReportCategories(dynamic parameters)
        {
            var parentIdValue = parameters.parentId;
            // This follows the same rule as tenantId: empty means null and anything else must
            // parse as a GUID.
            Guid? parentId = !string.IsNullOrEmpty(parentIdValue) ? Guid.Parse(parentIdValue) : null;
            bool? loadVisible = Request.Query.loadVisible;
            return Response.AsJson(reportDesignerLogic.GetSubReportCategories(parentId, loadVisible ?? false));
        }

        private object DetectReportChange(ReportSavingParameter reportParameter)
        {
            var result = new OperationResult();
            ReportDefinition report = reportParameter.Report;
            // The report takes its tenant from the key before the comparison, so the tenant sent
            // inside the report body is overwritten.
            report.TenantId = reportParameter.ReportKey.TenantId;
            result.Success = reportDesignerLogic.DetectReportChange(reportParameter.ReportKey, reportParameter.Report, reportParameter.Section, reportParameter.IsSavingReport);
            return Response.AsJson(result);
        }

        private object SaveCalculatedField(ReportCalculatedFieldParameter param)
        {
            bool isAggregate = false;
            bool hasParameter = false;
            // The aggregate and parameter flags set by validation are not used here, and the save
            // below runs only if validation returns normally.
            fusionLogic.ValidateExpression(param.ReportKey, param.CalculatedField.Expression, param.CalculatedField.TelteraDataType, ref isAggregate, ref hasParameter, null, 0, param.CalculatedField);
            return JsonUtcResult.CreateResponse(reportDesignerLogic.SaveCalculatedField(param.ReportKey, param.CalculatedField), HttpStatusCode.OK);
        }
    }
}
