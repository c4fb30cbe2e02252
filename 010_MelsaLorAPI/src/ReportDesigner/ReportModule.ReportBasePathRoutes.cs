/*
 * Registers the report designer's HTTP routes in Nancy, covering metadata lookups, saving and
 * versioning, data-source category trees, criteria, master reports and JSON import. Each handler
 * reads its input from route parameters, the query string or the request body, either through
 * model binding or raw Newtonsoft parsing. It then hands that input to ExecuteInMornitoringContext
 * with the flag true and a lambda. The lambda calls the shared reportDesignerLogic field and
 * serializes the result with either AsJson or JsonUtcResult.CreateResponse. All routes are
 * registered by assigning lambdas to the Get and Post indexers inside the constructor, so they
 * exist once the module is constructed.
 */
using Nancy;
using System;
using Newtonsoft.Json;
using Nancy.ModelBinding;
using MelsaLor.Framework.Attributes;
using MelsaLor.Framework.Models.Authentication;
using MelsaLor.Framework.Models.ReportDesigner;
using System.Collections.Generic;
using MelsaLor.API.Summary;
using Newtonsoft.Json.Linq;
using MelsaLor.Logic;
using MelsaLor.Logic.AuthenticationProvider;
using MelsaLor.Framework.Models.Implementations.ReportDesigner;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Implementations.Authentication;
using MelsaLor.Framework.Services.ReportService.Validation;
using MelsaLor.Logic.Query;
using MelsaLor.Framework.Models.ReportView;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Services.ReportViewService.Filter;
using MelsaLor.Framework.Models.Query;
using MelsaLor.Logic.Scheduled;
using MelsaLor.Framework.Enums;
using MelsaLor.Framework.Models.Scheduled;
using MelsaLor.API.ApiModel;
using MelsaLor.Framework.Interfaces;
using MelsaLor.API.Helper;

namespace MelsaLor.API.ReportDesigner
{
    public partial class ReportModule : TelteraModule
    {
        public ReportModule() : base("/report", "reports")
        {
            Get["/metadata/getreportmetadata"] = parameters =>
            {
                Guid? reportId;
                // A missing or empty reportId becomes null and is passed on as such, while a
                // malformed value makes Guid.Parse throw a FormatException before the monitored
                // call starts.
                if (string.IsNullOrEmpty(parameters.reportId))
                {
                    reportId = null;
                }
                else
                {
                    reportId = Guid.Parse(parameters.reportId);
                }

                // The flag stays false unless the query holds a parseable boolean:
                // "?fromdesigner=True" yields true, while "yes" fails TryParse, which also resets
                // the value to false.
                bool fromdesigner = false;
                if (this.Request.Query != null && this.Request.Query["fromdesigner"] != null)
                {
                    bool.TryParse(this.Request.Query["fromdesigner"], out fromdesigner);
                }

                return ExecuteInMornitoringContext(true, reportId, () =>
                {
                    return reportDesignerLogic.GetReportMetadata(reportId, fromdesigner).AsJson(HttpStatusCode.OK);
                });
            };

            // The chained assignment binds both the mixed-case and the lower-case path to the same
            // handler, so either spelling reaches it.
            Post["/metadata/GetReportMetadataByIds"] = Post["/metadata/getreportmetadatabyids"] = parameters =>
            {
                var reportIds = this.Bind<List<Guid>>();
                return ExecuteInMornitoringContext(true, reportIds, () =>
                {
                    return reportDesignerLogic.GetReportMetadataByIds(reportIds).AsJson(HttpStatusCode.OK);
                });
            };

            // No request input is read, so the monitoring context receives null and the logic call
            // takes no arguments.
            Post["DeleteReport"] = _ =>
            {
                return ExecuteInMornitoringContext(true, null, () =>
                {
                    return Response.AsJson(reportDesignerLogic.DeleteAllArchivedVersionsOfReport(), HttpStatusCode.OK);
                });
            };

            Post["SaveReport"] = parameters =>
            {
                var reportParameter = this.Bind<ReportSavingParameter>();
                return ExecuteInMornitoringContext(true, reportParameter, () =>
                {
                    return reportDesignerLogic.SaveReport(reportParameter.TenantId, reportParameter.Report, reportParameter.CloneItemsOnSave, reportParameter.ApplyDefaultControlPrivileges).AsJson(HttpStatusCode.OK);
                });
            };

            Post["DeleteReportVersion"] = parameters =>
            {
                // Relies on the dynamic conversion of the parameter to Guid rather than
                // Guid.Parse, unlike the GetReportVersions route below.
                Guid id = parameters.id;
                return ExecuteInMornitoringContext(true, id, () =>
                {
                    return reportDesignerLogic.DeleteReportVersionById(id).AsJson(HttpStatusCode.OK);
                });
            };

            Get["GetReportVersions"] = parameters =>
            {
                Guid id = Guid.Parse(parameters.id);
                return ExecuteInMornitoringContext(true, id, () =>
                {
                    return reportDesignerLogic.GetReportVersions(id).AsJson(HttpStatusCode.OK);
                });
            };

            Post["GetSpecificVersion"] = parameters =>
            {
                var report = this.Bind<ReportDefinition>();
                return ExecuteInMornitoringContext(true, report, () =>
                {
                    // Only Id and ArchivedVersionNumber of the bound definition are used; any
                    // other posted fields are ignored.
                    return reportDesignerLogic.GetSpecificVersion(report.Id, report.ArchivedVersionNumber).AsJson(HttpStatusCode.OK);
                });
            };

            Post["GetReportDataSourceCategories"] = parameters =>
            {
                // The cast to object is required because passing a dynamic argument would make the
                // call dynamically dispatched, and C# rejects a lambda as an argument to such a
                // call.
                return ExecuteInMornitoringContext(true, (object)parameters, () =>
                {
                    // The tenant comes from the current context here, whereas the "2" variant
                    // below takes TenantId and ReportKey from the posted body.
                    var tenantId = ApplicationSettingBase.GetTenantIdFromCurrentContext();

                    return reportDesignerLogic.GetReportDataSourceCategories(tenantId, null).AsJson(HttpStatusCode.OK);
                }
                );
            };

            Post["GetReportDataSourceCategories2"] = parameters =>
            {
                var request = this.Bind<ReportDataSourceParameter>();
                return ExecuteInMornitoringContext(true, request, () =>
                {
                    return reportDesignerLogic.GetReportDataSourceCategories(request.TenantId, request.ReportKey).AsJson(HttpStatusCode.OK);
                }
                );
            };

            Post["GetDynamicReportDataSourceCategories2"] = parameters =>
            {
                var request = this.Bind<ReportDataSourceParameter>();
                return ExecuteInMornitoringContext(true, request, () =>
                {
                    var categories = reportDesignerLogic.GetDynamicDataSourceCategories(request.TenantId, request.ReportKey);

                    // The counters are fixed placeholders (zero counts, not indeterminate, last
                    // leaf true), so the response has the same shape as the partial-load route
                    // without any paging data.
                    return JsonUtcResult.CreateResponse(
                        new
                        {
                            categories,
                            totalItems = 0,
                            numOfChilds = 0,
                            numOfCheckedChilds = 0,
                            indeterminate = false,
                            isLastLeaf = true
                        }, HttpStatusCode.OK);
                }
                );
            };

            Post["PartialLoadReportDataSourceCategoriesWithStateRequest"] = parameters =>
            {
                // The body is parsed directly with Newtonsoft instead of Nancy model binding, so
                // the JSON property mapping follows Newtonsoft's rules.
                var request = JsonConvert.DeserializeObject<ReportDataSourceParameter>(Request.Body.AsString());

                return ExecuteInMornitoringContext(true, request, () =>
                {
                    var additionalInfo = new Dictionary<string, object>();
                    // The logic call fills additionalInfo as a side channel. Each of the five keys
                    // read below must be set by it, because the Dictionary indexer throws
                    // KeyNotFoundException for a missing key.
                    var categories = reportDesignerLogic.GetPartialReportDataSourceCategories(request, additionalInfo);
                    return JsonUtcResult.CreateResponse(
                        new
                        {
                            categories,
                            totalItems = additionalInfo["TotalItems"],
                            numOfChilds = additionalInfo["NumOfChilds"],
                            numOfCheckedChilds = additionalInfo["NumOfCheckedChilds"],
                            indeterminate = additionalInfo["Indeterminate"],
                            isLastLeaf = additionalInfo["IsLastLeaf"]
                        }, HttpStatusCode.OK);
                }
                );
            };

            Post["GetReportStateByAttributeTypeRequest"] = parameters =>
            {
                var rawRequest = Request.Body.AsString();
                // These defaults are what the logic receives if parsing fails: data stays null and
                // both names stay empty strings.
                dynamic data = null;
                string tableName = "";
                string dataSourceName = "";
                try
                {
                    // Without a target type the body becomes a dynamic JSON object.
                    // dataSourceItemId is read as the table name and dataSourceId as the data
                    // source name, and an absent property yields null.
                    data = JsonConvert.DeserializeObject(rawRequest);
                    tableName = data.dataSourceItemId;
                    dataSourceName = data.dataSourceId;
                }
                catch (Exception) { }

                // The cast to object keeps the call statically bound so the lambda argument
                // compiles; see the data-source categories route above.
                return ExecuteInMornitoringContext(true, (object)data, () =>
                {
                    return reportDesignerLogic.GetDataSourceAttributeState(dataSourceName, tableName).AsJson(HttpStatusCode.OK);
                });
            };

            Post["GetQueryFieldsFromDataSource"] = parameters =>
            {
                var request = this.Bind<ReportDataSourceParameter>();
                return ExecuteInMornitoringContext(true, request, () =>
                {
                    return reportDesignerLogic.GetReportQuerySourceFields(request).AsJson(HttpStatusCode.OK);
                }
                );
            };

            Post["GetReportCriteria"] = parameters =>
            {
                var report = this.Bind<ReportDefinition>();
                return ExecuteInMornitoringContext(true, report, () =>
                {
                    // The result shape depends on the warning: with a non-null definition and a
                    // non-empty warning the client gets {reportDefinition, warningMsg}; otherwise
                    // it gets the bare definition, which may be null.
                    string warnMsg;
                    var reportDefinition = reportDesignerLogic.GetReportCriteria(report, out warnMsg);
                    object reportResult = reportDefinition;
                    if(reportDefinition != null && !string.IsNullOrEmpty(warnMsg))
                    {
                        reportResult = new
                        {
                            reportDefinition = reportDefinition,
                            warningMsg = warnMsg
                        };
                    }
                    return JsonUtcResult.CreateResponse(reportResult, HttpStatusCode.OK);
                }
                );
            };

            Post["UpdateValuesList"] = parameters =>
            {
                var report = this.Bind<ReportSelectedPagedRequest>();
                return ExecuteInMornitoringContext(true, report, () =>
                {
                    // The flag is set on the bound request before it reaches the single-argument
                    // GetReportCriteria overload, so the criteria logic sees a values-list
                    // request.
                    report.IsValuesList = true;
                    return JsonUtcResult.CreateResponse(reportDesignerLogic.GetReportCriteria(report), HttpStatusCode.OK);
                }
                );
            };

            Get["GetMasterReport"] = parameters =>
            {
                // Both query values are converted through dynamic conversion, and a null from
                // either is replaced by Guid.Empty or false when the parameter object is built.
                Guid? masterReportId = null;
                if (Request != null && Request.Query != null)
                {
                    masterReportId = Request.Query["masterReportId"];
                }

                bool? inheritMasterReportFilter = false;
                if (Request != null && Request.Query != null)
                {
                    inheritMasterReportFilter = Request.Query["inheritMasterReportFilter"];
                }
                
                // Bundling the resolved values into one object means the monitoring context and
                // the logic call see the same reportId and inheritFilter. For example, a missing
                // masterReportId gives reportId Guid.Empty.
                var param = new { parameters = parameters, reportId = masterReportId ?? Guid.Empty, inheritFilter = inheritMasterReportFilter ?? false };

                return ExecuteInMornitoringContext(true, param, () =>
                {
                    return JsonUtcResult.CreateResponse(reportDesignerLogic.GetMasterReport(param.reportId, param.inheritFilter), HttpStatusCode.OK);
                }
                );
            };

            Post["/ImportScheduledReportFromJSON"] = _ =>
            {
                // The body is bound as an array of source GUIDs, and the scheduled-logic field is
                // passed along to this import overload.
                var sources = this.Bind<Guid[]>();
                return ExecuteInMornitoringContext(true, sources, () =>
                {
                    var result = reportDesignerLogic.ImportReportFromJson(sources, _telteraScheduledLogic);
                    // The result's fields are renamed to camelCase keys, and LogMsg is sent as
                    // errorMsg.
                    var data = new
                    {
                        reportName = result.Name,
                        reportID = result.Id,
                        errorMsg = result.LogMsg,
                        warningState = result.WarningState
                    };
                    return JsonUtcResult.CreateResponse(data, HttpStatusCode.OK);
                });
            };

            Post["/ImportReportFromJSON"] = _ =>
            {
                var sources = this.Bind<Guid[]>();
                return ExecuteInMornitoringContext(true, sources, () =>
                {
                    string failedDSList;
                    Guid[] removedSrcs;
                    string warnList;
                    var report = reportDesignerLogic.ImportReportFromJson(sources, out failedDSList, out removedSrcs, out warnList);
                    // Removed source ids are sent as one comma-separated string: two GUIDs become
                    // "guid1, guid2", and a null array becomes an empty string.
                    var removedList = string.Join(", ", removedSrcs ?? new Guid[0]);
                    return JsonUtcResult.CreateResponse(new
                    {
                        report = report,
                        failedList = failedDSList,
                        removedList = removedList,
                        warnList = warnList
                    }, HttpStatusCode.OK);
                });
            };
        }
    }
}
