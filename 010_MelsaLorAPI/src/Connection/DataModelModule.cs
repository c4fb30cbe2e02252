using System;
using System.Collections.Generic;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.Schema;
using MelsaLor.Logic.Contracts;
using MelsaLor.Core.Factories;
using Nancy.ModelBinding;
using MelsaLor.Logic.Tenant;
using MelsaLor.Framework.Constants;
using MelsaLor.API.Results;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.API.Models;
using MelsaLor.API.Helper;

namespace MelsaLor.API.Connection
{
    /// <summary>
    /// DataModel Module
    /// </summary>
    public class DataModelModule : TelteraModule
    {
        /// <summary>
        /// Read by the Process helpers and UpdateConnectionColor. The route lambdas in the
        /// constructor capture the constructor parameter of the same name instead, which is the
        /// same instance.
        /// </summary>
        private readonly IDataModelLogic dataModelLogic;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="dataModelLogic"></param>
        /// <param name="contextLogic"></param>
        /// <param name="userLogic"></param>
        /// <param name="tenantLogic"></param>
        /// <param name="extensibility"></param>
        public DataModelModule(IDataModelLogic dataModelLogic, IAuthorizationLogic contextLogic, IUserLogic userLogic, ITenantLogic tenantLogic, IExtensibilityFactory extensibility)
            : base(extensibility, contextLogic, userLogic, tenantLogic, "dataModel")
        {
            this.dataModelLogic = dataModelLogic;

            // Binds the whole DataModel from the request and replies with the OperationResult from
            // ProcessUpdateDataModel, whose Success equals the bool returned by UpdateDataModel.
            Post["/"] = _ =>
            {
                var dataModelRequest = this.Bind<DataModel>();
                return Response.AsJson(ProcessUpdateDataModel(dataModelRequest));
            };

            Post["/loadQuerySources"] = parameters =>
            {
                var pagedRequest = this.Bind<QuerySourcePagedRequest>();
                // The cast of the dynamic route parameters to object keeps this call statically
                // bound. C# rejects a lambda argument in a dynamically dispatched call, so
                // removing the cast stops the code from compiling.
                return ExecuteInMornitoringContext(false, (object)parameters, () =>
                {
                    var pagedList = dataModelLogic.GetQuerySourceOfVisibleConnections(pagedRequest);
                    return JsonUtcResult.CreateResponse(pagedList, Nancy.HttpStatusCode.OK);
                });
            };

            Post["/loadQuerySourceFields"] = parameters =>
            {
                var pagedRequest = this.Bind<QuerySourceFieldPagedRequest>();
                return ExecuteInMornitoringContext(false, (object)parameters, () =>
                {
                    var pagedList = dataModelLogic.GetQuerySourceFields(pagedRequest);
                    return JsonUtcResult.CreateResponse(pagedList, Nancy.HttpStatusCode.OK);
                });
            };

            Post["/reloadQuerySourceFields"] = parameters =>
            {
                // The reload runs through ProcessReloadQuerySourceFields, so the reply is a
                // DataResult wrapper rather than the bare paged list that /loadQuerySourceFields
                // returns.
                var reloadRequest = this.Bind<ReloadQuerySourceRequest>();
                return JsonUtcResult.CreateResponse(
                    ProcessReloadQuerySourceFields(reloadRequest),
                    Nancy.HttpStatusCode.OK);
            };

            Get["/basicConnectionsInfo/{tenantId?}"] = (parameters) =>
            {
                // Copying the dynamic segment into a string gives it a static type for the wrapper
                // call. An omitted optional segment yields null here.
                string tenantIdValue = parameters.tenantId;

                return ExecuteInMornitoringContext(false, tenantIdValue, () =>
                {
                    // An absent or empty segment becomes a null tenant id; otherwise the text must
                    // be a valid GUID, or Guid.Parse throws a FormatException inside the monitored
                    // callback.
                    var tenantId = string.IsNullOrEmpty(tenantIdValue) ? (Guid?) null : Guid.Parse(tenantIdValue);

                    var result = dataModelLogic.GetBasicConnectionInfo(tenantId);
                    return Response.AsJson(result);
                });
            };

            Post["/basicConnectionsInfo"] = (parameters) =>
            {
                var pagedRequest = this.Bind<PagedRequest>();
                // The boolean first argument differs between routes (false for most lookups, true
                // for writes and several paged loads); its effect lies in
                // ExecuteInMornitoringContext, so keep each route's value when editing.
                return ExecuteInMornitoringContext(true, pagedRequest, () =>
                {
                    var pagedList = dataModelLogic.GetBasicConnectionsInfo(pagedRequest);
                    return Response.AsJson(pagedList);
                });
            };

            Get["/basicQuerySourceCategoriesInfo/{connectionId}"] = (parameters) =>
            {
                // The parse happens before the wrapper is entered, so malformed connection id text
                // throws FormatException outside ExecuteInMornitoringContext. The same holds for
                // the other routes that parse a GUID at this point.
                Guid connectionId = Guid.Parse(parameters.connectionId);

                return ExecuteInMornitoringContext(false, connectionId, () =>
                {
                    var result = dataModelLogic.GetBasicQuerySourceCategoryInfo(connectionId);
                    return Response.AsJson(result);
                });
            };

            Post["/connectionsInfo"] = (parameters) =>
            {
                var pagedRequest = this.Bind<PagedRequest>();
                return ExecuteInMornitoringContext(true, pagedRequest, () =>
                {
                    var pagedResult = dataModelLogic.LoadConnectionsInfo(pagedRequest);
                    return Response.AsJson(pagedResult);
                });
            };

            Post["/basicQuerySourceCategoriesInfo"] = (parameters) =>
            {
                var pagedRequest = this.Bind<QuerySourceCategoryPagedRequest>();
                return ExecuteInMornitoringContext(true, pagedRequest, () =>
                {
                    var pagedResult = dataModelLogic.GetBasicQuerySourceCategoryInfo(pagedRequest);
                    return Response.AsJson(pagedResult);
                });
            };

            Get["/basicQuerySourcesInfo/{connectionId}/{type?}"] = (parameters) =>
            {
                Guid connectionId = Guid.Parse(parameters.connectionId);
                // Optional segment: when omitted, type is null and is passed through unchanged to
                // GetBasicQuerySourceInfo.
                string type = parameters.type;

                return ExecuteInMornitoringContext(false, connectionId, () =>
                {
                    var result = dataModelLogic.GetBasicQuerySourceInfo(connectionId, type);
                    return Response.AsJson(result);
                });
            };

            Get["/basicQuerySourceFieldsInfo/{querySourceId}"] = (parameters) =>
            {
                Guid querySourceId = Guid.Parse(parameters.querySourceId);

                // Only querySourceId is used by the logic call; the full route parameters are
                // passed as the context argument, cast to object for the same binding reason as
                // above.
                return ExecuteInMornitoringContext(false, (object)parameters, () =>
                {
                    var result = dataModelLogic.GetBasicQuerySourceFieldInfo(querySourceId);
                    return Response.AsJson(result);
                });
            };

            /* Relationship resources */
            Get["/relationship/joinTypes"] = parameters =>
            {
                // The route takes no input, so null is passed as the context argument.
                return ExecuteInMornitoringContext(false, null, () =>
                {
                    var joinTypes = dataModelLogic.GetRelationshipJoinType();
                    return Response.AsJson(joinTypes);
                });
            };
            Post["/loadRelationships"] = parameters =>
            {
                var pagedRequest = this.Bind<RelationshipPagedRequest>();

                return ExecuteInMornitoringContext(false, pagedRequest, () =>
                {
                    var pagedList = dataModelLogic.GetRelationships(pagedRequest);
                    return JsonUtcResult.CreateResponse(pagedList, Nancy.HttpStatusCode.OK);
                });
            };

            Post["/relationships"] = parameters =>
            {
                // Binds a JSON array into the list, and the whole list is saved in one
                // UpdateRelationships call rather than one call per item.
                var relationships = this.Bind<List<Relationship>>();
                return Response.AsJson(ProcessUpdateRelationship(relationships));
            };

            Delete["/relationship/{relationshipId}"] = parameters =>
            {
                // The id stays a string here; converting it to a Guid is left to
                // ProcessDeleteRelationship, inside its monitored callback.
                string relationshipId = parameters.relationshipId;
                return JsonUtcResult.CreateResponse(
                        ProcessDeleteRelationship(relationshipId),
                        Nancy.HttpStatusCode.OK);
            };

            /* Schema resources */
            Get["/schema/{tenantId?}"] = parameters =>
            {
                string tenantIdValue = parameters.tenantId;

                return ExecuteInMornitoringContext(false, tenantIdValue, () =>
                {
                    // Same tenant handling as /basicConnectionsInfo/{tenantId?}: null when omitted
                    // or empty, otherwise parsed as a GUID.
                    var tenantId = string.IsNullOrEmpty(tenantIdValue) ? (Guid?)null : Guid.Parse(tenantIdValue);
                    var schema = dataModelLogic.LoadDataModelSchema(tenantId);
                    return JsonUtcResult.CreateResponse(schema, Nancy.HttpStatusCode.OK);
                });
            };

            Post["/schema/updateConnectionColor"] = parameters =>
            {
                var connectionColor = this.Bind<ConnectionColor>();
                // UpdateConnectionColor wraps the monitored call, so this handler only adds the
                // JSON response around its OperationResult.
                var updateResult = UpdateConnectionColor(connectionColor);

                return JsonUtcResult.CreateResponse(
                    updateResult,
                    Nancy.HttpStatusCode.OK);
            };

            Get["/indicator/{tenantId?}"] = (parameters) =>
            {
                // Unlike /schema and /basicConnectionsInfo, the tenant id is not converted to a
                // Guid. The raw string, or null when omitted, goes straight to
                // CountChangedQuerySourceType.
                string tenantId = parameters.tenantId;

                return ExecuteInMornitoringContext(false, tenantId, () =>
                {
                    return Response.AsJson(dataModelLogic.CountChangedQuerySourceType(tenantId));
                });
            };

            Post["/validateCalculatedField"] = (parameters) =>
            {
                var calculatedFiled = this.Bind<QuerySourceField>();

                return ExecuteInMornitoringContext(true, calculatedFiled, () =>
                {
                    // Only Success is set, taken directly from the validator's bool; the caller
                    // gets no further detail on why a calculated field fails.
                    OperationResult result = new OperationResult();
                    result.Success = dataModelLogic.ValidateCalculatedField(calculatedFiled);

                    return Response.AsJson(result);
                });
            };

            Post["/functionOperators"] = (parameters) =>
            {
                var param = this.Bind<CalculatedFieldFunctionParam>();
                return ExecuteInMornitoringContext(false, param, () =>
                {
                    // Forwards the three bound members unchanged; the member names are used as
                    // they appear on CalculatedFieldFunctionParam.
                    var sqlFunctions = dataModelLogic.GetSupportFunctionsOperators(param.TenantId, param.QuerySourceIds, param.includeCustomJsonFunction);
                    return JsonUtcResult.CreateResponse(sqlFunctions, Nancy.HttpStatusCode.OK);
                });
            };

            Get["/querySourcesInfo/{connectionId}/{type?}"] = (parameters) =>
            {
                Guid connectionId = Guid.Parse(parameters.connectionId);
                string type = parameters.type;

                return ExecuteInMornitoringContext(false, connectionId, () =>
                {
                    // Same inputs as /basicQuerySourcesInfo, but it calls
                    // GetQuerySourceInformation instead of GetBasicQuerySourceInfo.
                    var result = dataModelLogic.GetQuerySourceInformation(connectionId, type);
                    return Response.AsJson(result);
                });
            };

            Delete["querySourceField/{querySourceFieldId}"] = (parameters) =>
            {
                Guid querySourceFieldId = Guid.Parse(parameters.querySourceFieldId);

                return ExecuteInMornitoringContext(false, querySourceFieldId, () =>
                {
                    // The bool from the delete is serialized as the entire response body, with no
                    // OperationResult wrapper.
                    bool result = dataModelLogic.DeleteQuerySourceField(querySourceFieldId);

                    return Response.AsJson(result);
                });
            };

            Post["/customQuerySource"] = (parameters) =>
            {
                var param = this.Bind<QuerySource>();
                return ExecuteInMornitoringContext(true, param, () =>
                {
                    // Saving and validating a custom query source both bind a QuerySource and
                    // return the logic's result as is. They differ only in which logic method
                    // runs.
                    var executedPram = dataModelLogic.UpdateCustomQuerySource(param);
                    return JsonUtcResult.CreateResponse(executedPram);
                });
            };

            Post["/validateCustomQuerySource"] = (parameters) =>
            {
                var param = this.Bind<QuerySource>();
                return ExecuteInMornitoringContext(true, param, () =>
                {
                    var executedPram = dataModelLogic.ValidateCustomQuerySource(param);
                    return JsonUtcResult.CreateResponse(executedPram);
                });
            };

            Post["/deleteCustomQuerySource"] = (parameters) =>
            {
                var querySource = this.Bind<QuerySource>();
                return ExecuteInMornitoringContext(true, querySource, () =>
                {
                    var result = dataModelLogic.DeleteCustomQuerySource(querySource);
                    // The result is wrapped in an anonymous object, so the JSON body carries it
                    // under a Result property instead of as a bare value. /databaseMapping POST
                    // does the same.
                    return JsonUtcResult.CreateResponse(new { Result = result });
                });
            };

            Get["/querySource/{querySourceId}"] = (parameters) =>
            {
                Guid querySourceId = Guid.Parse(parameters.querySourceId);
                return ExecuteInMornitoringContext(true, querySourceId, () =>
                {
                    var result = dataModelLogic.GetQuerySource(querySourceId);
                    return JsonUtcResult.CreateResponse(result);
                });
            };

            Get["/databaseMapping"] = (parameters) =>
            {
                // Takes no input; the route parameters are passed only as the context argument.
                return ExecuteInMornitoringContext(true, (object)parameters, () =>
                {
                    return Response.AsJson(dataModelLogic.LoadGlobalDatabaseMappings());
                });
            };

            Post["/databaseMapping"] = (parameters) =>
            {
                // Binds a JSON array of mappings, and the whole list is saved in one
                // SaveGlobalDatabaseMapping call.
                var param = this.Bind<List<GlobalDatabaseMapping>>();
                return ExecuteInMornitoringContext(true, param, () =>
                {
                    var result = dataModelLogic.SaveGlobalDatabaseMapping(param);
                    return JsonUtcResult.CreateResponse(new {Result = result});
                });
            };

            Post["/loadDatabaseNames"] = (parameters) =>
            {
                var param = this.Bind<DatabaseMappingPagedRequest>();
                return ExecuteInMornitoringContext(true, param, () =>
                {
                    // Database names come back as a paged list of object. The sibling
                    // /loadDatabaseObjects route returns a paged list of string from the same
                    // request type.
                    PagedResult<List<object>> databaseNames = dataModelLogic.LoadDatabaseMappingDatabaseNames(param);
                    return JsonUtcResult.CreateResponse(databaseNames);
                });
            };

            Post["/loadDatabaseObjects"] = (parameters) =>
            {
                var param = this.Bind<DatabaseMappingPagedRequest>();
                return ExecuteInMornitoringContext(true, param, () =>
                {
                    PagedResult<List<string>> databaseNames = dataModelLogic.LoadDatabaseMappingObjects(param);
                    return JsonUtcResult.CreateResponse(databaseNames);
                });
            };
        }

        /// <summary>
        /// reprocesses/recalculates the query source fields
        /// </summary>
        /// <param name="reloadRequest"></param>
        /// <returns></returns>
        public OperationResult ProcessReloadQuerySourceFields(ReloadQuerySourceRequest reloadRequest)
        {
            return ExecuteInMornitoringContext(true, reloadRequest, () =>
            {
                // The query source id and posted parameters are passed separately and also inside
                // the full request. Success is set to true whenever the reload returns without
                // throwing, and Data carries the paged list of reloaded fields.
                var reloadResult = dataModelLogic.ReloadQuerySourceFields(reloadRequest.QuerySourceId, reloadRequest.PostedParameters, reloadRequest);
                return new DataResult<PagedResult<List<QuerySourceField>>>()
                {
                    Data = reloadResult,
                    Success = true
                };
            });
        }

        /// <summary>         
        /// <return>updates data model and save</return>
        /// </summary>
        public OperationResult ProcessUpdateDataModel(DataModel dataModelRequest)
        {
            // Shared by the POST "/" route; it is public, so other callers go through the same
            // monitored update.
            return ExecuteInMornitoringContext(true, dataModelRequest, () =>
            {
                // The initial true is overwritten at once, so the reported Success is exactly the
                // bool from UpdateDataModel. The same pattern is used in the helpers below.
                OperationResult operationResult = new OperationResult() { Success = true };
                operationResult.Success = dataModelLogic.UpdateDataModel(dataModelRequest);
                return operationResult;
            });
        }

        /// <summary>
        /// Private helper for /schema/updateConnectionColor. It follows the same monitored pattern
        /// as the public Process methods.
        /// </summary>
        private OperationResult UpdateConnectionColor(ConnectionColor connectionColor)
        {
            return ExecuteInMornitoringContext(true, connectionColor, () =>
            {
                OperationResult operationResult = new OperationResult() { Success = true };
                operationResult.Success = dataModelLogic.UpdateConnectionColor(connectionColor);
                return operationResult;
            });
        }
        /// <summary>         
        /// <return>updates relationship and save</return>
        /// </summary>
        public OperationResult ProcessUpdateRelationship(List<Relationship> relationships)
        {
            // The whole list is passed as the context argument and saved in a single
            // UpdateRelationships call.
            return ExecuteInMornitoringContext(true, relationships, () =>
            {
                OperationResult operationResult = new OperationResult() { Success = true };
                operationResult.Success = dataModelLogic.UpdateRelationships(relationships);
                return operationResult;
            });
        }
        /// <summary>
        /// <return>delete relationship</return>
        /// </summary>
        public OperationResult ProcessDeleteRelationship(string relationshipId)
        {
            return ExecuteInMornitoringContext(true, relationshipId, () =>
            {
                OperationResult operationResult = new OperationResult() { Success = true };
                // Parsing the id here puts it inside the monitored callback, so text that is not a
                // GUID throws FormatException within ExecuteInMornitoringContext rather than in
                // the route handler.
                operationResult.Success = dataModelLogic.DeleteRelationship(Guid.Parse(relationshipId));
                return operationResult;
            });
        }
    }
}
