/*
 * Serves report data, generated query text and expression validation over HTTP, with all routes
 * registered in the constructor through Nancy's Get and Post indexers. Each handler binds its
 * input from the route, query string or body, runs inside ExecuteInMornitoringContext, and passes
 * the work to the injected IFusionLogic. Data routes return JSON, and a list holding a single
 * result is sent as that one object. Print-query routes return the concatenated query text as a
 * UTF-8 "query.txt" attachment. The GET routes also read pNValue and pNOperator query-string keys
 * into override dictionaries before querying. The only shared state is the injected logic and
 * three fixed result keys.
 */
using TotalTypes = MelsaLor.Framework.Constants.TotalPercentageType;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MelsaLor.API.Helper;
using MelsaLor.Framework.Models;
using MelsaLor.Logic.Contracts;
using MelsaLor.Core.Factories;
using Newtonsoft.Json;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Utility;
using System.Text.RegularExpressions;
using MelsaLor.API.Models;
using Nancy.ModelBinding;
using MelsaLor.Logic.Tenant;
using Nancy;
using Nancy.Responses;

namespace MelsaLor.API.Fusion
{
    /// <summary>
    /// Route handlers are closures created once per module instance, so they reach the logic
    /// through the field or the captured constructor parameter.
    /// </summary>
    public class FusionModule : TelteraModule
    {
        #region Fields

        /// <summary>
        /// Every route uses this single instance, assigned in the constructor.
        /// </summary>
        private readonly IFusionLogic fusionLogic;
        /// <summary>
        /// Key under which validation routes store the string returned by the logic in
        /// ValidationOperationResult.Result.
        /// </summary>
        private readonly string validateExpresionResultKey = "telteraDataType";
        /// <summary>
        /// Key for the running-field flag that ValidateExpression and ValidateDataModelExpression
        /// set through a ref argument.
        /// </summary>
        private readonly string runningFieldKey = "isRunningField";
        /// <summary>
        /// Key for the composite-field flag set through the second ref argument.
        /// </summary>
        private readonly string compositeFieldKey = "isCompositeField";

        #endregion

        #region Constructors

        /// <summary>
        /// Passes "fusion" to the base along with the shared services, then registers every route;
        /// handlers run only when a request arrives.
        /// </summary>
        public FusionModule(IFusionLogic fusionLogic,
            IAuthorizationLogic authenticationLogic,
            IUserLogic userLogic,
            ITenantLogic tenantLogic,
            IExtensibilityFactory extensibility) : base(extensibility, authenticationLogic, userLogic, tenantLogic, "fusion")
        {
            // Must be set here because GetReportData and ValidateTotalExpression read the field
            // rather than the constructor parameter.
            this.fusionLogic = fusionLogic;

            #region Total

            // get report component data
            Get["/{reportId}/{reportPartId}/{pageIndex?0}/{pageSize?0}"] = parameters =>
            {
                // Route values are parsed inside the monitored delegate, so a malformed id raises
                // its FormatException from Guid.Parse within that context.
                return ExecuteInMornitoringContext(true, (object)parameters, () =>
                {
                    Guid reportId = Guid.Parse((string)parameters.reportId);
                    Guid reportPartId = Guid.Parse((string)parameters.reportPartId);
                    // The optional segments default to "0" in the route pattern, so an omitted
                    // page index or size arrives as 0.
                    int pageIndex = Convert.ToInt32(parameters.pageIndex.Value);
                    int pageSize = Convert.ToInt32(parameters.pageSize.Value);
                    // The helper also reads filter overrides from the query string, not only these
                    // route values.
                    return GetReportDataResponse(reportId, reportPartId, pageIndex, pageSize);
                });
            };

            // Same route values as the data GET, but the queries are built in print mode and
            // returned as text instead of data.
            Get["/printQuery/{reportId}/{reportPartId}/{pageIndex?0}/{pageSize?0}"] = parameters =>
            {
                return ExecuteInMornitoringContext(true, (object)parameters, () =>
                {
                    Guid reportId = Guid.Parse((string)parameters.reportId);
                    Guid reportPartId = Guid.Parse((string)parameters.reportPartId);
                    int pageIndex = Convert.ToInt32(parameters.pageIndex.Value);
                    int pageSize = Convert.ToInt32(parameters.pageSize.Value);
                    var text = GetReportQuery(reportId, reportPartId, pageIndex, pageSize);
                    // The factory builds a new MemoryStream from the text each time the response
                    // body is written.
                    return new StreamResponse(() => new global::System.IO.MemoryStream(global::System.Text.Encoding.UTF8.GetBytes(text)), "text/csv").AsAttachment("query.txt");
                });
            };

            Post["/loadData"] = parameters =>
            {
                // Bound before entering the context so the same request object can be passed as
                // the monitored parameter and its UserAction forwarded.
                var request = this.Bind<FusionDataRequest>();

                return ExecuteInMornitoringContext(true, request, () =>
                {
                    // A missing ReportId or ReportPartId becomes Guid.Empty through
                    // GetValueOrDefault. The false sits in the print-query position used by
                    // GetReportData, so real data is loaded.
                    var result = fusionLogic.Query(request.ReportId.GetValueOrDefault(), request.ReportPartId.GetValueOrDefault(),
                        request.TenantId, request.ExpandedLevel, request.Filters, request.MasterReportId, request.InheritMasterReportFilter,
                        request.Paging, request.OverridingFilterValue, request.OverridingFilterOperator, false, request.SortOrders,
                        request.LoadDraft, request.LoadAll);
                    // Zero results give FirstOrDefault null, so a null body is serialized with
                    // status 200.
                    return result.Count > 1 ? JsonUtcResult.CreateResponse(result, HttpStatusCode.OK) : JsonUtcResult.CreateResponse(result.FirstOrDefault(), HttpStatusCode.OK);
                }, false, request.UserAction);
            };

            Post["/printQuery"] = parameters =>
            {
                var request = this.Bind<FusionDataRequest>();

                return ExecuteInMornitoringContext(true, request, () =>
                {
                    // True in the print-query position asks the logic for query text, and LoadAll
                    // is forced to false here whatever the request says.
                    var result = fusionLogic.Query(request.ReportId.GetValueOrDefault(), request.ReportPartId.GetValueOrDefault(),
                        request.TenantId, request.ExpandedLevel, request.Filters, request.MasterReportId, request.InheritMasterReportFilter,
                        request.Paging, request.OverridingFilterValue, request.OverridingFilterOperator, true, request.SortOrders,
                        request.LoadDraft, false);
                    // Joins the queries carried by every result into one string for the
                    // attachment.
                    var text = ReportCommon.ConcatQueries(result);
                    return new StreamResponse(() => new global::System.IO.MemoryStream(global::System.Text.Encoding.UTF8.GetBytes(text)), "text/csv").AsAttachment("query.txt");
                });
            };

            Post["/printQuery/reportPartPreview"] = parameters =>
            {
                var reportParameter = this.Bind<ReportPartPreviewParameter>();

                return ExecuteInMornitoringContext(true, reportParameter, () =>
                {
                    // The report from the body takes its tenant and id from ReportKey, so values
                    // already on Report are overwritten; a null Key gives Guid.Empty.
                    reportParameter.Report.TenantId = reportParameter.ReportKey.TenantId;
                    reportParameter.Report.Id = reportParameter.ReportKey.Key ?? Guid.Empty;

                    // The two nulls fill the override slots, and the trailing true selects
                    // query-text mode with the load-all argument fixed to false.
                    var result = fusionLogic.LoadReportPartData(reportParameter.ReportKey, reportParameter.Report, reportParameter.ReportKey.TenantId,
                        reportParameter.Title, reportParameter.ExpandedLevel, reportParameter.Filters, reportParameter.Paging,
                        null, null, true,false);
                    var text = ReportCommon.ConcatQueries(result);
                    return new StreamResponse(() => new global::System.IO.MemoryStream(global::System.Text.Encoding.UTF8.GetBytes(text)), "text/csv").AsAttachment("query.txt");
                });
            };

            Post["/reportPartPreview"] = parameters =>
            {
                var reportParameter = this.Bind<ReportPartPreviewParameter>();

                return ExecuteInMornitoringContext(true, reportParameter, () =>
                {
                    reportParameter.Report.TenantId = reportParameter.ReportKey.TenantId;
                    reportParameter.Report.Id = reportParameter.ReportKey.Key ?? Guid.Empty;

                    // Same call as the print preview, except query mode is off and LoadAll comes
                    // from the request.
                    var result = fusionLogic.LoadReportPartData(reportParameter.ReportKey, reportParameter.Report, reportParameter.ReportKey.TenantId,
                        reportParameter.Title, reportParameter.ExpandedLevel, reportParameter.Filters, reportParameter.Paging,
                        null, null, false, reportParameter.LoadAll);
                    return result.Count > 1 ? JsonUtcResult.CreateResponse(result, HttpStatusCode.OK) : JsonUtcResult.CreateResponse(result.FirstOrDefault(), HttpStatusCode.OK);
                });
            };

            Post["/retrieveRandomExpandedLevelData"] = parameters =>
            {
                var reportParameter = this.Bind<ReportPartPreviewParameter>();

                return ExecuteInMornitoringContext(true, reportParameter, () =>
                {
                    reportParameter.Report.TenantId = reportParameter.ReportKey.TenantId;
                    reportParameter.Report.Id = reportParameter.ReportKey.Key ?? Guid.Empty;

                    // Same key copying and null override slots as the preview, but the data comes
                    // from LoadRandomExpandedLevelData.
                    var result = fusionLogic.LoadRandomExpandedLevelData(reportParameter.ReportKey, reportParameter.Report,
                        reportParameter.ReportKey.TenantId, reportParameter.Title, reportParameter.ExpandedLevel, reportParameter.Filters, reportParameter.Paging,
                        null, null);
                    return result.Count > 1 ? JsonUtcResult.CreateResponse(result, HttpStatusCode.OK) : JsonUtcResult.CreateResponse(result.FirstOrDefault(), HttpStatusCode.OK);
                });
            };

            #endregion

            #region Calculated field

            Post["/validateExpression"] = parameters =>
            {
                var param = this.Bind<ReportExpressionParameter>();

                return ExecuteInMornitoringContext(true, param, () =>
                {
                    // A fresh result object per request, so the three Add calls cannot meet an
                    // existing key.
                    var resultObj = new ValidationOperationResult();
                    bool isRunningField = false;
                    bool isCompositeField = false;
                    // The logic sets both flags through the ref arguments, and they are reported
                    // next to the returned string; the trailing argument is passed as null.
                    var result = fusionLogic.ValidateExpression(param.ReportKey, param.Expression, param.TelteraDataType, ref isRunningField, ref isCompositeField, param.QuerySourceFieldId, param.PreviewRecord, null);
                    resultObj.Success = true;
                    resultObj.Result.Add(validateExpresionResultKey, result);
                    resultObj.Result.Add(runningFieldKey, isRunningField);
                    resultObj.Result.Add(compositeFieldKey, isCompositeField);
                    return JsonUtcResult.CreateResponse(resultObj, HttpStatusCode.OK);
                });
            };

            Post["/validateDataModelExpression"] = parameters =>
            {
                // Binds into an anonymous shape, so ids arrive as strings and are parsed below.
                var param = this.BindAnonymous(new
                {
                    TelteraDataType = (string)null,
                    Expression = (string)null,
                    QuerySourceId = (string)null,
                    QuerySourceFieldId = (Guid?)null,
                    TenantId = (string)null
                });

                return ExecuteInMornitoringContext(true, param, () =>
                {
                    var resultObj = new ValidationOperationResult();
                    // A missing or empty QuerySourceId becomes Guid.Empty, while non-empty text
                    // that is not a Guid throws from Guid.Parse.
                    Guid querySourceId = string.IsNullOrEmpty(param.QuerySourceId) ? Guid.Empty : Guid.Parse(param.QuerySourceId);
                    // An empty TenantId becomes null rather than Guid.Empty, leaving the logic to
                    // treat the tenant as absent.
                    Guid? tenantId = !string.IsNullOrEmpty(param.TenantId) ? Guid.Parse(param.TenantId) : null;
                    var isRunningField = false;
                    var isCompositeField = false;
                    var result = fusionLogic.ValidateDataModelExpression(querySourceId, param.Expression, param.TelteraDataType, ref isRunningField, ref isCompositeField, param.QuerySourceFieldId, tenantId);
                    resultObj.Success = true;
                    resultObj.Result.Add(validateExpresionResultKey, result);
                    resultObj.Result.Add(runningFieldKey, isRunningField);
                    resultObj.Result.Add(compositeFieldKey, isCompositeField);
                    // Serialized with Nancy's AsJson, unlike the JsonUtcResult used by the other
                    // routes.
                    return Response.AsJson(resultObj, HttpStatusCode.OK);
                });
            };

            // ValidateTotalExpression binds the body and runs the monitored work itself; this
            // lambda only wraps the returned OperationResult in a 200 response.
            Post["/validateSubTotalExpression"] = parameters => JsonUtcResult.CreateResponse(ValidateTotalExpression((int)TotalTypes.SubTotal), HttpStatusCode.OK);

            Post["/validateGrandTotalExpression"] = parameters => JsonUtcResult.CreateResponse(ValidateTotalExpression((int)TotalTypes.GrandTotal), HttpStatusCode.OK);


            Post["/previewCalculatedField"] = parameters =>
            {
                var param = this.Bind<ReportExpressionParameter>();

                return ExecuteInMornitoringContext(true, param, () =>
                {
                    var result = fusionLogic.PreviewCalculatedField(param.ReportKey, param.Expression, param.TelteraDataType, param.PreviewRecord);
                    return JsonUtcResult.CreateResponse(result, HttpStatusCode.OK);
                });
            };

            Post["/previewSubTotal"] = parameters =>
            {
                var reportParameter = this.Bind<ReportPartValidateExpressionParameter>();

                // Runs with false as the first context argument, unlike the validation routes,
                // which pass true.
                return ExecuteInMornitoringContext(false, reportParameter, () =>
                {
                    var totalType = (int)TotalTypes.SubTotal;
                    reportParameter.Report.Id = reportParameter.ReportKey.Key ?? Guid.Empty;
                    // Tenant precedence is Report.TenantId, then ReportKey.TenantId, then
                    // Guid.Empty. For example, a null Report tenant with key tenant T gives T, and
                    // both null gives Guid.Empty.
                    reportParameter.Report.TenantId = reportParameter.Report.TenantId ?? (reportParameter.ReportKey.TenantId ?? Guid.Empty);

                    // Identical to the grand-total preview apart from the total type constant.
                    var result = fusionLogic.PreviewTotalValue(reportParameter.Report, reportParameter.Title, reportParameter.ReportField, totalType,
                        reportParameter.TelteraDataType, reportParameter.PreviewRecord, reportParameter.Expression);
                    return JsonUtcResult.CreateResponse(result, HttpStatusCode.OK);
                });
            };

            Post["/previewGrandTotal"] = parameters =>
            {
                var reportParameter = this.Bind<ReportPartValidateExpressionParameter>();

                return ExecuteInMornitoringContext(false, reportParameter, () =>
                {
                    var totalType = (int)TotalTypes.GrandTotal;
                    reportParameter.Report.Id = reportParameter.ReportKey.Key ?? Guid.Empty;
                    reportParameter.Report.TenantId = reportParameter.Report.TenantId ?? (reportParameter.ReportKey.TenantId ?? Guid.Empty);

                    var result = fusionLogic.PreviewTotalValue(reportParameter.Report, reportParameter.Title, reportParameter.ReportField, totalType,
                        reportParameter.TelteraDataType, reportParameter.PreviewRecord, reportParameter.Expression);
                    return JsonUtcResult.CreateResponse(result, HttpStatusCode.OK);
                });
            };


            Post["/calculatedFieldValue"] = parameters =>
            {
                var param = this.Bind<DataModelCalculatedFieldParameter>();

                return ExecuteInMornitoringContext(true, param, () =>
                {
                    // Same id parsing as the data-model validation route: empty gives Guid.Empty
                    // or null, and malformed text throws.
                    var querySourceId = string.IsNullOrEmpty(param.QuerySourceId) ? Guid.Empty : Guid.Parse(param.QuerySourceId);
                    var tenantId = !string.IsNullOrEmpty(param.TenantId) ? Guid.Parse(param.TenantId) : (Guid?)null;
                    var result = fusionLogic.GetCalculatedFieldValue(querySourceId, param.Expression, param.TelteraDataType, tenantId);
                    return JsonUtcResult.CreateResponse(result, HttpStatusCode.OK);
                });
            };

            #endregion
        }

        /// <summary>
        /// Shared by both total-validation routes, with only the TotalPercentageType value
        /// differing. It binds the current request, and only the result string is stored, with no
        /// running or composite flags.
        /// </summary>
        private OperationResult ValidateTotalExpression(int totalType)
        {
            var param = this.Bind<ReportPartValidateExpressionParameter>();

            return ExecuteInMornitoringContext(true, param, () =>
            {
                var resultObj = new ValidationOperationResult();
                string result = fusionLogic.ValidateTotalExpression(param.ReportKey, param.Report, param.Title, param.ReportField, param.Expression, totalType, param.TelteraDataType);
                resultObj.Success = true;
                resultObj.Result.Add(validateExpresionResultKey, result);
                return resultObj;
            });
        }

        #endregion

        #region Private

        /// <summary>
        /// Applies the same single-result unwrapping as the POST data routes, so one FusionResult
        /// is sent as an object.
        /// </summary>
        private Response GetReportDataResponse(Guid reportId, Guid reportPartId, int pageIndex, int pageSize)
        {
            List<FusionResult> result = GetReportData(reportId, reportPartId, pageIndex, pageSize);
            return result.Count > 1 ? JsonUtcResult.CreateResponse(result, HttpStatusCode.OK) : JsonUtcResult.CreateResponse(result.FirstOrDefault(), HttpStatusCode.OK);
        }

        /// <summary>
        /// Runs the same query-string parsing with print mode on, then joins the returned queries
        /// into one text.
        /// </summary>
        private string GetReportQuery(Guid reportId, Guid reportPartId, int pageIndex, int pageSize)
        {
            var result = GetReportData(reportId, reportPartId, pageIndex, pageSize, true);
            return ReportCommon.ConcatQueries(result);
        }

        /// <summary>
        /// Scans every query-string key. Names like p1Value become filter criteria, and names like
        /// p1Operator become Guid entries. Both tests ignore case and keep the key exactly as sent.
        /// </summary>
        private List<FusionResult> GetReportData(Guid reportId, Guid reportPartId, int pageIndex, int pageSize, bool printQuery = false)
        {
            var criterias = new Dictionary<string, string>();
            var tenants = new Dictionary<string, Guid>();
            var operatorRegex = new Regex(@"^p(?<Position>(\d+))Operator$", RegexOptions.IgnoreCase);
            var valueRegex = new Regex(@"^p(?<Position>(\d+))Value$", RegexOptions.IgnoreCase);

            foreach (string k in Request.Query.Keys)
            {
                Match valueMatch = valueRegex.Match(k);
                // A key with no value is treated as an empty string, so the Split calls below
                // never see null.
                var key = Request.Query[k].Value ?? string.Empty;
                // Value keys are tested first, so a key is checked against the operator pattern
                // only when it is not a value key.
                if (valueMatch != null && valueMatch.Success)
                {
                    if (!string.IsNullOrEmpty(key))
                    {
                        // Commas become the ";#" separator and empty pieces are dropped, so "a,,b"
                        // becomes "a;#b".
                        key = string.Join(";#", key.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
                    }
                    // Stored even when empty, so a blank pNValue still adds its key with an empty
                    // string.
                    criterias[k] = key;
                }
                else
                {
                    Match operatorMatch = operatorRegex.Match(k);
                    if (operatorMatch != null && operatorMatch.Success)
                    {
                        // An empty operator value yields no items and adds no entry.
                        string[] items = key.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                        foreach (string item in items)
                        {
                            // Each item is parsed, so one malformed Guid throws. The key keeps the
                            // last item, so "x,y" leaves y's Guid.
                            tenants[k] = Guid.Parse(item);
                        }
                    }
                }

            }

            // Arguments follow the positions used by the loadData route: no tenant, expanded level
            // -1, no filters or master report, and no master filter inheritance. Criteria go in
            // the overriding-value slot and the Guid map in the overriding-operator slot, with
            // load-draft true and load-all false.
            var result = fusionLogic.Query(reportId, reportPartId,
                       null, -1, null, null, false,
                       new Framework.Models.Paging.PagingInfo()
                       {
                           PageIndex = pageIndex,
                           PageSize = pageSize
                       }, criterias, tenants, printQuery,
                       null, true, false);

            return result;
        }

        #endregion
    }
}
