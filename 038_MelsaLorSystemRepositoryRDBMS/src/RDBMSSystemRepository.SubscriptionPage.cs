/*
 * Loads one page of subscriptions by building search parameters from the criteria and the
 * request's filters, running a paged query, turning the rows into subscriptions with their
 * filters, and then working out the total count. When the rows report a total of zero, a separate
 * count query runs with the same parameters but without paging.
 */
using Dapper;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Logging;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelsaLor.SystemRepository.RDBMS
{
    public abstract partial class RDBMSSystemRepository : ISystemRepository
    {
        #region Public Methods
        public PagedResult<List<Subscription>> LoadSubscriptions(SubscriptionPagedRequest subscriptionPagedRequest)
        {

            var result = new List<Subscription>();

            // Starts with an empty list and a total of 0, which is what gets returned when the
            // query finds no rows.
            var pagedResult = new PagedResult<List<Subscription>>
            {
                PageSize = subscriptionPagedRequest.PageSize,
                PageIndex = subscriptionPagedRequest.PageIndex,
                Result = result,
                Total = 0
            };

            var parameters = GenerateSubscriptionSearchParameters(subscriptionPagedRequest.Criteria);

            // Null ids become null parameters through the null-conditional ToString.
            parameters.Add("reportId", subscriptionPagedRequest.ReportId?.ToString());
            parameters.Add("dashboardId", subscriptionPagedRequest.DashboardId?.ToString());
            parameters.Add("createdById", subscriptionPagedRequest.CreatedById?.ToString());
            parameters.Add("isSubscription", subscriptionPagedRequest.IsSubscription);
            parameters.Add("isReportingOwner", subscriptionPagedRequest.IsReportingOwner);

            var query = Queries.GetSubscription(subscriptionPagedRequest);

            var rows = Query<dynamic>(query, WithPage(parameters, subscriptionPagedRequest));
            if (!rows.Any())
            {
                return pagedResult;
            }

            // The list is reassigned here, so pagedResult still holds the old empty list until it
            // is set again below.
            result = BuildSubscriptionResult(rows);

            LoadSubscriptionFilters(result);

            // The total is read from the first row of the paged results.
            dynamic totalRes = rows.First();
            var total = Convert.ToInt32(totalRes.Total);
            if (total == 0)
            {
                var getTotalQuery = Queries.GetTotalSubscription(subscriptionPagedRequest);
                // Uses the plain parameters rather than the paged ones.
                var getTotalRes = Query<dynamic>(getTotalQuery, parameters).FirstOrDefault();
                if (getTotalRes != null)
                {
                    total = Convert.ToInt32(getTotalRes.Total);
                }
            }

            pagedResult.Result = result;
            pagedResult.Total = total;
            // For example, with PageIndex 3, PageSize 10 and a total of 25, 30 >= 25 marks this as
            // the last page, while PageIndex 2 gives 20 and does not.
            pagedResult.IsLastPage = subscriptionPagedRequest.PageIndex * subscriptionPagedRequest.PageSize >= pagedResult.Total;

            return pagedResult;
        }
        #endregion
    }
}
