/*
 * Reads one page of query sources for a tenant and query-source type, and returns it with a total
 * count and a last-page flag. The search criteria become Dapper parameters, and WithPage adds the
 * page window to them. Each dynamic row is mapped to a QuerySource. The total comes from the first
 * row's TotalQuerySources column or, failing that, from a separate count query. Custom definitions
 * are then loaded in one more query, keyed by the ids on the page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dapper;

using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Paging;

namespace MelsaLor.SystemRepository.RDBMS
{
    public abstract partial class RDBMSSystemRepository : ISystemRepository
    {
        protected const string ParamTenantId = "TenantId";
        protected const string ParamQuerySourceType = "QuerySourceType";

        /// <summary>
        /// The caller's parameters with the @PageSize and @Offset of the request's page, which
        /// the paged queries of QueryCommandBase bind.
        /// </summary>
        protected static DynamicParameters WithPage(object param, PagingInfo request)
        {
            var parameters = new DynamicParameters(param);
            parameters.Add("PageSize", request.PageSize);
            // Page indexes start at 1, so index 3 with size 20 skips 40 rows. An index of 0 or
            // below clamps to offset 0.
            parameters.Add("Offset", Math.Max(request.PageIndex - 1, 0) * request.PageSize);
            return parameters;
        }

        public virtual PagedResult<List<QuerySource>> GetQuerySourceOfVisibleConnections(QuerySourcePagedRequest pageRequest)
        {
            List<QuerySource> querySources = new List<QuerySource>();
            Guid? tenantId = pageRequest.TenantId;

            var parameters = GenerateQuerySourceSearchParameters(pageRequest.Criteria);

            parameters.Add(ParamQuerySourceType, pageRequest.QuerySourceType);

            // The tenant Guid is bound as its string form, or as null when the request has no
            // tenant.
            parameters.Add(ParamTenantId, tenantId != null ? tenantId.ToString() : null);

            var sql = Queries.GetQuerySourceOfVisibleConnection(pageRequest);
            var records = this.Query<dynamic>(sql, WithPage(parameters, pageRequest)).ToList();
            var dataSourceQuerySourceIds = new List<Guid>();
            foreach (var record in records)
            {
                var querySource = new QuerySource
                {
                    Id = record.QuerySourceId,
                    Name = record.QuerySourceName,
                    RealName = record.QuerySourceRealName,
                    Alias = record.QuerySourceAlias,
                    DataSourceCategoryId = record.DataSourceCategoryId == null ? null : record.DataSourceCategoryId,
                    DataSourceCategoryName = record.DataSourceCategoryName,
                    ConnectionId = record.DataSourceId,
                    ConnectionName = record.DataSourceName,
                    ExtendedProperties = record.ExtendedProperties,
                    Modified = record.Modified,
                    Type = record.QuerySourceOriginalType,
                    PhysicalChange = record.PhysicalChange == null ? false : record.PhysicalChange,
                    Approval = record.Approval == null ? false : record.Approval,
                    CategoryId = record.CategoryId,
                    CustomDefinition = record.CustomDefinition,
                    QuerySourceCategoryName = record.QuerySourceCategoryName
                };

                querySources.Add(querySource);
                // These ids drive the custom-definition lookup further down.
                dataSourceQuerySourceIds.Add(querySource.Id);
            }

            int total = 0;
            if (records.Any())
                total = records.First().TotalQuerySources;

            // Zero covers an empty page, such as one past the end, where no row carries the total.
            // The count query gets the parameters without the page values.
            if (total == 0)
            {
                var totalQuerySourceStr = Queries.GetTotalQuerySourcesQuery(pageRequest);
                var totalRecord = this.Query<dynamic>(totalQuerySourceStr, parameters).FirstOrDefault();
                total = totalRecord != null ? totalRecord.TotalQuerySources : 0;
            }

            if (querySources.Count > 0)
            {
                // Get QueryString
                var customQuerySources = this.Query<QuerySource>(Queries.GetCustomQuerySources(dataSourceQuerySourceIds)).ToList();

                if (customQuerySources.Count > 0)
                {
                    // Once any custom row is found, every source on the page is overwritten: a
                    // matched id takes that row's definition and an unmatched one gets an empty
                    // string. When no custom rows are found, the values mapped from the first
                    // query stay.
                    querySources.ForEach(query =>
                    {
                        var customQueryString = customQuerySources.FirstOrDefault(item => item.Id == query.Id);
                        query.CustomDefinition = customQueryString != null ? customQueryString.CustomDefinition : "";
                    });
                }
            }

            var result = new PagedResult<List<QuerySource>>()
            {
                PageSize = pageRequest.PageSize,
                PageIndex = pageRequest.PageIndex,
                Result = querySources,
                Total = total,
                IsLastPage = pageRequest.PageIndex <= 0 ? true : pageRequest.PageSize * pageRequest.PageIndex + pageRequest.SkipItems >= total ? true : false,
            };

            return result;
        }
    }
}
