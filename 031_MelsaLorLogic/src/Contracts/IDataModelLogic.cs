/*
 * Declares the data model contract: reading and paging query sources and their fields, listing
 * basic connection, category, source and field items, and managing relationships, calculated
 * fields, custom query sources and global database mappings. Many lookups come in pairs, one
 * taking a direct id and returning a plain list, the other taking a PagedRequest subtype and
 * returning a PagedResult.
 */
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.Schema;
using System;
using System.Collections.Generic;

namespace MelsaLor.Logic.Contracts
{
    public interface IDataModelLogic
    {
        /// <summary>
        /// Takes the query source id as a string, while members such as
        /// GetBasicQuerySourceFieldInfo and GetQuerySource take a Guid.
        /// </summary>
        List<QuerySourceField> GetQuerySourceFields(string querySourceId);

        bool UpdateDataModel(DataModel dataModel);

        PagedResult<List<QuerySource>> GetQuerySourceOfVisibleConnections(QuerySourcePagedRequest pageRequest);

        PagedResult<List<QuerySourceField>> GetQuerySourceFields(QuerySourceFieldPagedRequest pageRequest);

        /// <summary>
        /// Takes a Guid, a list of posted QuerySourceField parameters and paging, and returns a
        /// paged field list of the same type as the paged GetQuerySourceFields.
        /// </summary>
        PagedResult<List<QuerySourceField>> ReloadQuerySourceFields(Guid querySourceId, List<QuerySourceField> postedParameters, PagedRequest pagedRequest);

        DataModelSchema LoadDataModelSchema(Nullable<Guid> tenantId);

        List<Item> GetBasicConnectionInfo(Guid? tenantId);

        /// <summary>
        /// Load set of Valid Connections (including tenant information)
        /// </summary>
        /// <param name="pagedRequest"></param>
        /// <returns></returns>
        PagedResult<List<Item>> GetBasicConnectionsInfo(PagedRequest pagedRequest);

        List<Item> GetBasicQuerySourceCategoryInfo(Guid connectionId);

        PagedResult<List<Item>> GetBasicQuerySourceCategoryInfo(QuerySourceCategoryPagedRequest pagedRequest);

        /// <summary>
        /// type defaults to an empty string; GetQuerySourceInformation uses the same default.
        /// </summary>
        List<Item> GetBasicQuerySourceInfo(Guid connectionId, string type = "");

        List<Item> GetBasicQuerySourceFieldInfo(Guid querySourceId);

        List<string> GetRelationshipJoinType();

        PagedResult<List<Relationship>> GetRelationships(RelationshipPagedRequest pageRequest);

        bool UpdateRelationships(List<Relationship> relationships);

        bool DeleteRelationship(Guid relationshipId);

        bool UpdateConnectionColor(ConnectionColor connectionColor);

        /// <summary>
        /// tenantId is a string here, unlike the nullable Guid used by the other tenant-scoped
        /// members.
        /// </summary>
        List<Item> CountChangedQuerySourceType(string tenantId);

        bool ValidateCalculatedField(QuerySourceField calculatedField);

        /// <summary>
        /// querySourceIds is optional and defaults to null; includeCustomJsonFunction defaults to
        /// true.
        /// </summary>
        List<ReportFunction> GetSupportFunctionsOperators(Guid? tenantId, List<Guid> querySourceIds = null, bool includeCustomJsonFunction = true);

        List<QuerySourceInfo> GetQuerySourceInformation(Guid connectionId, string type = "");

        bool DeleteQuerySourceField(Guid Id);

        /// <summary>
        /// Global database mappings load as a full list and save back as a list, with the save
        /// returning success as a bool.
        /// </summary>
        List<GlobalDatabaseMapping> LoadGlobalDatabaseMappings();
        bool SaveGlobalDatabaseMapping(List<GlobalDatabaseMapping> mappings);
        Framework.Models.Paging.PagedResult<List<object>> LoadDatabaseMappingDatabaseNames(Framework.Models.Paging.DatabaseMappingPagedRequest pagedRequest);
        Framework.Models.Paging.PagedResult<List<string>> LoadDatabaseMappingObjects(Framework.Models.Paging.DatabaseMappingPagedRequest pagedRequest);

        /// <summary>
        /// Create or update the custom query source :
        /// </summary>
        /// <param name="querySource">The custom query source post data from client</param>
        QuerySource UpdateCustomQuerySource(QuerySource querySource);

        /// <summary>
        /// Validate the custom query source
        /// </summary>
        /// <param name="querySource"></param>
        /// <returns></returns>
        QuerySourceOperationResult ValidateCustomQuerySource(QuerySource querySource);

        bool DeleteCustomQuerySource(QuerySource querySource);

        QuerySource GetQuerySource(Guid querySourceId);

        Framework.Models.Paging.PagedResult<List<Connection>> LoadConnectionsInfo(Framework.Models.Paging.PagedRequest pagedRequest);
    }
}
