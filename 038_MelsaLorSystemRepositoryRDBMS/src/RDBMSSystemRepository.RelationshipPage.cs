/*
 * Reads one page of relationship records that match a search request and returns them with paging
 * details. Search parameters come from the request's criteria plus its query source, object and
 * tenant ids. The page query runs with those parameters passed through WithPage, and each dynamic
 * row is copied field by field into a Relationship. If the rows give no total, a second count
 * query runs with the same parameters to fill in the total used for IsLastPage.
 */
using MelsaLor.Core;
using MelsaLor.Framework;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Logging;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Transactions;
using Newtonsoft.Json;
using MelsaLor.Framework.Models.Common;

namespace MelsaLor.SystemRepository.RDBMS
{
    using Dapper;

    public abstract partial class RDBMSSystemRepository
    {
        /// <summary>
        /// Get relationships by searching criteria
        /// </summary>
        /// <param name="pageRequest"> </param>
        /// <returns></returns>
        public PagedResult<List<Relationship>> GetRelationships(RelationshipPagedRequest pageRequest)
        {
            List<Relationship> result = new List<Relationship>();
            // Search by critera
            var param = GenerateRelationshipSearchParameters(pageRequest.Criteria); ;
            // Each id is sent as a string of at most 255 characters, and a null id is sent as a
            // null value.
            param.Add(DBConstant.PARAM_NAME_QUERY_SOURCE_ID, pageRequest.QuerySourceId?.ToString(), DbType.String, ParameterDirection.Input, null, 255);
            param.Add(DBConstant.PARAM_NAME_OBJECT_ID, pageRequest.ObjectId?.ToString(), DbType.String, ParameterDirection.Input, null, 255);
            param.Add(DBConstant.PARAM_NAME_TENANT_ID, pageRequest.TenantId?.ToString(), DbType.String, ParameterDirection.Input, null, 255);
            var sql = Queries.GetRelationships(pageRequest);
            // The rows are materialised with ToList because they are read again below: once for
            // mapping and again for the Total column.
            var data = this.Query<dynamic>(sql, WithPage(param, pageRequest)).ToList();
            foreach (var item in data)
            {
                Relationship rel = new Relationship();
                rel.Id = item.Id;
                rel.JoinConnectionId = item.JoinConnectionId;
                rel.ForeignConnectionId = item.ForeignConnectionId;
                rel.JoinQuerySourceId = item.JoinQuerySourceId;
                rel.ForeignQuerySourceId = item.ForeignQuerySourceId;
                rel.JoinFieldId = item.JoinFieldId;
                rel.ForeignFieldId = item.ForeignFieldId;
                rel.Alias = (string)item.Alias;
                rel.SystemRelationship = item.SystemRelationship;
                rel.JoinType = item.JoinType;
                rel.Modified = item.Modified;
                // A null category id in the row is stored as Guid.Empty; the foreign category id
                // below follows the same rule.
                rel.JoinDataSourceCategoryId = ((item.JoinDataSourceCategoryId == null) ? Guid.Empty : item.JoinDataSourceCategoryId);
                rel.ForeignDataSourceCategoryId = ((item.ForeignDataSourceCategoryId == null) ? Guid.Empty : item.ForeignDataSourceCategoryId);
                rel.JoinDataSourceCategoryName = item.JoinDataSourceCategoryName;
                rel.ForeignDataSourceCategoryName = item.ForeignDataSourceCategoryName;
                rel.JoinQuerySourceName = item.JoinQuerySourceName;
                rel.JoinQuerySourceAlias = item.JoinQuerySourceAlias;
                rel.JoinFieldName = item.JoinFieldName;
                rel.JoinFieldAlias = item.JoinFieldAlias;
                rel.ForeignQuerySourceName = item.ForeignQuerySourceName;
                rel.ForeignQuerySourceAlias = item.ForeignQuerySourceAlias;
                rel.ForeignFieldName = item.ForeignFieldName;
                rel.ForeignFieldAlias = item.ForeignFieldAlias;
                // The position is assigned only when the row has one, so a null keeps the
                // Relationship's default value.
                if (item.RelationshipPosition != null)
                    rel.RelationshipPosition = item.RelationshipPosition;

                result.Add(rel);
            }
            int total = 0;

            // The total is read from the Total column of the first row only.
            if (data.Any())
                total = data.First().Total;
            // Total records is not fetched. Get total records after limitting search result
            if (total == 0)
            {
                // The count query runs only when this page returned rows, so an empty page keeps a
                // total of 0 without a second query.
                if (result.Count > 0)
                {
                    var totalSql = Queries.GetTotalRelationships(pageRequest);
                    // The count query takes the unpaged parameters, so the total covers every
                    // match and not just this page.
                    var totalData = this.Query<dynamic>(totalSql, param).FirstOrDefault();
                    total = ((totalData == null) ? 0 : totalData.Total);
                }
            }
            var pagedResult = new PagedResult<List<Relationship>>()
            {
                PageSize = pageRequest.PageSize,
                PageIndex = pageRequest.PageIndex,
                Result = result,
                Total = total,
                IsLastPage = pageRequest.PageIndex >= 1 && (pageRequest.PageSize * pageRequest.PageIndex) >= total ? true : false
            };
            return pagedResult;
        }
    }

}
