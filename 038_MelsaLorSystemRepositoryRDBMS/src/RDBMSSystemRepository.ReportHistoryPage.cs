/*
 * Loads one page of report history for a report and returns it with a total row count. Search
 * parameters come from the request criteria plus the report id, then the paged query runs and each
 * dynamic row is mapped to a ReportHistory. The total is read from the first row's Total column,
 * and a separate count query runs only when that value is zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dapper;
using MelsaLor.Framework;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Enums;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.ReportDesigner;

namespace MelsaLor.SystemRepository.RDBMS
{
    public abstract partial class RDBMSSystemRepository : ISystemRepository
    {
        public PagedResult<List<ReportHistory>> LoadReportHistory(ReportHistoryPagedRequest reportHistoryPagedRequest)
        {
            List<ReportHistory> results = new List<ReportHistory>();
            // Starts with Total 0 and the empty results list, so a query with no rows returns this
            // object unchanged.
            var pagedResult = new PagedResult<List<ReportHistory>>
            {
                PageSize = reportHistoryPagedRequest.PageSize,
                PageIndex = reportHistoryPagedRequest.PageIndex,
                Result = results,
                Total = 0
            };

            var parameters = this.GenerateReportHistorySearchParameters(reportHistoryPagedRequest.Criteria);
            // ReportId is sent as a string, or null when absent; the trailing nulls leave the
            // other parameter options unset.
            parameters.Add(ConstantKeys.ReportIdKey, reportHistoryPagedRequest.ReportId != null
                ? reportHistoryPagedRequest.ReportId.ToString()
                : null, null, null, null, null);

            var query = Queries.GetReportHistory(reportHistoryPagedRequest);
            var categories = Query<dynamic>(query, WithPage(parameters, reportHistoryPagedRequest));

            if (!categories.Any())
            {
                return pagedResult;
            }

            foreach (var record in categories)
            {
                // Id and ReportId go through ToString and Guid.Parse, so either a Guid or a string
                // column parses; Version stays null when the column is null.
                results.Add(new ReportHistory
                {
                    Id = Guid.Parse(record.Id.ToString()),
                    ReportId = Guid.Parse(record.ReportId.ToString()),
                    ReportName = record.ReportName,
                    Description = record.Description,
                    Status = record.Status,
                    Version = record.Version != null ? Convert.ToInt32(record.Version) : null,
                    Created = record.Created,
                    CreatedBy = record.CreatedBy,
                    Modified = record.Modified,
                    ModifiedBy = record.ModifiedBy,
                });
            }

            // A first row with Total 42 gives 42; a zero falls through to the count query.
            var total = Convert.ToInt32(categories.First().Total);
            if (total == 0)
            {
                // The count query reuses the search parameters without passing them through
                // WithPage.
                var totalRecord = Query<dynamic>(Queries.GetTotalReportHistory(reportHistoryPagedRequest), parameters).FirstOrDefault();
                total = totalRecord != null ? Convert.ToInt32(totalRecord.Total) : 0;
            }

            pagedResult.Result = results;
            pagedResult.Total = total;
            return pagedResult;
        }
    }
}
