/*
 * Loads one page of a tenant's selected report query sources and turns each raw row into a typed
 * detail object. Search parameters are built from the request's criteria, with the tenant id
 * added, and passed with paging values to the page query. The total comes from the first row, or
 * from a separate count query that reuses the same parameters. An empty page is returned with
 * Total 0.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using Dapper;
using System.Linq;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Enums;
using MelsaLor.Core;
using MelsaLor.Framework.Models;
using Newtonsoft.Json;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Logging;
using MelsaLor.Framework.Models.Dashboard;

using Tables = MelsaLor.SystemRepository.RDBMS.Constants.Tables;
using System.Transactions;

namespace MelsaLor.SystemRepository.RDBMS
{
    public abstract partial class RDBMSSystemRepository : ISystemRepository
    {
        /// <summary>
        /// LoadReportSelectedQuerySourceDetail Function
        /// </summary>
        /// <param name="reportPagedRequest">ReportSelectedPagedRequest object</param>
        /// <returns>PagedResult</returns>
        public PagedResult<List<ReportSelectedQuerySourceDetail>> LoadReportSelectedQuerySourceDetail(ReportSelectedPagedRequest reportPagedRequest)
        {
            var ds = new List<ReportSelectedQuerySourceDetail>();

            // The result is set up before querying, so an empty page still returns the requested
            // page size and index with an empty list.
            var result = new PagedResult<List<ReportSelectedQuerySourceDetail>>()
            {
                PageSize = reportPagedRequest.PageSize,
                PageIndex = reportPagedRequest.PageIndex,
                Result = ds,
                Total = 0
            };

            var parameters = GenerateReportQuerySourceSearchParameters(reportPagedRequest.Criteria);

            // TenantId is sent as a string, or as null when the request has none.
            parameters.Add(Tables.ReportQuerySource.TenantId, reportPagedRequest.TenantId?.ToString());

            var sql = Queries.GetSelectedReportDataSource(reportPagedRequest);

            // Rows are read as dynamic, so the column names used below must match the page query's
            // output exactly.
            var dynamicResult = Query<dynamic>(sql, WithPage(parameters, reportPagedRequest)).ToList();

            foreach (var reportQuerySource in dynamicResult)
            {
                var reportSelectedQuerySourceDetail = new ReportSelectedQuerySourceDetail()
                {
                    Id = Guid.Parse(reportQuerySource.ReportQuerySourceId.ToString()),
                    Category = reportQuerySource.Category,
                    DatabaseName = reportQuerySource.DatabaseName,
                    SchemaName = reportQuerySource.SchemaName,
                    DataObject = reportQuerySource.DataObject,
                    DataObjectType = reportQuerySource.DataObjectType
                };

                ds.Add(reportSelectedQuerySourceDetail);
            }

            if (ds.Any())
            {
                // The first row's Total is the total. A Total of 0 on a non-empty page means the
                // page query did not supply the count, so the count query is run for it.
                var reportQuerySource = dynamicResult.First();
                var total = Convert.ToInt32(reportQuerySource.Total);

                if (((int)total) == 0)
                {
                    sql = Queries.GetTotalSelectedReportDataSource(reportPagedRequest);
                    var row = Query<dynamic>(sql, parameters).FirstOrDefault();

                    // If the count query returns no row, the total is 0 even though the page has
                    // rows.
                    total = row == null ? 0 : Convert.ToInt32(row.Total);
                }

                result.Result = ds;
                result.Total = (int)total;
            }

            return result;
        }
    }
}
