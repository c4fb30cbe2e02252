/*
 * Searches scheduled subscriptions one page at a time, either for a single tenant or for each
 * tenant in turn. SearchSystemScheduling looks up the tenant and builds parameters from the
 * criteria plus the tenant id. It runs the paged query, turns the rows into subscriptions and
 * loads their filters. It then works out the total, which may need a second count query.
 * LoadSystemSchedules calls it once per tenant id by rewriting the request's TenantId before each
 * call, then sorts the results by tenant name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dapper;
using MelsaLor.Framework.Enums;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Paging;
using static MelsaLor.SystemRepository.RDBMS.RepositoryConstant.Shared;
using static MelsaLor.SystemRepository.RDBMS.RepositoryConstant.Shared.ActionTypeValues;
using static MelsaLor.SystemRepository.RDBMS.RepositoryConstant.Shared.AuditActionTypeValues;

namespace MelsaLor.SystemRepository.RDBMS
{
    public abstract partial class RDBMSSystemRepository : ISystemRepository
    {
        /// <summary>
        /// Search system scheduling base on request
        /// </summary>
        public SystemSchedulingPagedResult SearchSystemScheduling(SystemSchedulingPagedRequest systemSchedulingPagedRequest)
        {
            var result = new List<Subscription>();
            var tenant = new Tenants();
            // With no tenant id, the new Tenants object is kept, so TenantName comes from it and
            // its Id decides whether TenantId is null.
            if (systemSchedulingPagedRequest.TenantId != null)
            {
                tenant = Select<Tenants>(systemSchedulingPagedRequest.TenantId.Value);
            }
            var resultPagedResult = new SystemSchedulingPagedResult()
            {
                PageSize = systemSchedulingPagedRequest.PageSize,
                PageIndex = systemSchedulingPagedRequest.PageIndex,
                Result = result,
                TenantId = tenant.Id != Guid.Empty ? tenant.Id : null,
                TenantName = tenant.Name,
                Total = DEFAULT_INT_VALUE,
                IsLastPage = DEFAULT_BOOL_VALUE
            };

            var parameters = GenerateSystemSchedulingSearchParameters(systemSchedulingPagedRequest.Criteria);
       
            // A null TenantId is still added, as a null parameter value.
            parameters.Add(TenantIdParam, systemSchedulingPagedRequest.TenantId?.ToString());

            var query = Queries.GetSystemScheduling(systemSchedulingPagedRequest);


            // Runs as a stored procedure when UsingStoreProc says so; the same parameters are reused
            // below for the total query, so both must accept the same parameter set.
            var queryObjectResult = Query<dynamic>(query, WithPage(parameters, systemSchedulingPagedRequest), commandType: UsingStoreProc);

            // With no rows, the caller gets the empty list with the default total and last-page
            // values.
            if (!queryObjectResult.Any()) return resultPagedResult;

            result = BuildSubscriptionResult(queryObjectResult);

            LoadSubscriptionFilters(result);
            // The total is read from the first row; when it equals DEFAULT_INT_VALUE, the count
            // query below supplies it instead.
            var total = queryObjectResult.First()?.Total;
            if (total == DEFAULT_INT_VALUE)
            {
                query = Queries.GetTotalSystemScheduling(systemSchedulingPagedRequest);
                // This uses the parameters without WithPage, so the count covers every match
                // rather than one page.
                var totalQueryResult = Query<dynamic>(query, parameters, commandType: UsingStoreProc).FirstOrDefault();
                total = totalQueryResult?.Total;
            }

            resultPagedResult.Result = result;
            resultPagedResult.Total = total;
            // For PageIndex 2 and PageSize 10, a total of 20 gives 20 >= 20, which is true; a
            // total of 25 gives false.
            resultPagedResult.IsLastPage = systemSchedulingPagedRequest.PageIndex * systemSchedulingPagedRequest.PageSize >= resultPagedResult.Total;

            return resultPagedResult;
        }
 
        public PagedResult<List<SystemSchedulingPagedResult>> LoadSystemSchedules(
            SystemSchedulingPagedRequest systemSchedulingPagedRequest)
        {
            // The first entry is the request's own tenant id, which may be null; system level adds
            // every tenant's id after it.
            var lstTenantId = new List<Guid?>() {systemSchedulingPagedRequest.TenantId};
            if (systemSchedulingPagedRequest.SystemLevel)
            {
                var tenantIds = SelectAll<Tenants>().Select(x => (Guid?)x.Id).ToList();
                lstTenantId.AddRange(tenantIds);
            }

            var systemSchedulingPagedResult = new List<SystemSchedulingPagedResult>();
            foreach (var tenantId in lstTenantId)
            {
                // This changes the caller's request object, so after the loop its TenantId holds
                // the last id searched.
                systemSchedulingPagedRequest.TenantId = tenantId;
                var schedulingPagedResult = SearchSystemScheduling(systemSchedulingPagedRequest);
                systemSchedulingPagedResult.Add(schedulingPagedResult);
            }

            systemSchedulingPagedResult = systemSchedulingPagedResult.OrderBy(x => x.TenantName).ToList();

            // Only the per-tenant results carry totals; this wrapper sets no Total and keeps the
            // default last-page flag.
            var result = new PagedResult<List<SystemSchedulingPagedResult>>()
            {
                Result = systemSchedulingPagedResult,
                IsLastPage = DEFAULT_BOOL_VALUE
            };
            return result;
        }


        /// <summary>
        /// Adds IsGlobalParam to the given parameters and returns that same instance.
        /// </summary>
        protected virtual DynamicParameters UpdateIsGlobalParameterValue(DynamicParameters parameters, bool? isGlobal)
        {
            parameters.Add(IsGlobalParam, isGlobal);
            return parameters;
        }
    }

}
