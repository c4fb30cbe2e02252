using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using Dapper;
using MelsaLor.Framework.Models.Tenant;
using System.Linq;
using MelsaLor.Framework.Models.Authorization;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Enums;
using MelsaLor.Core;
using MelsaLor.Framework.Models.Users;
using MelsaLor.Framework.Models.Base;
using MelsaLor.Framework.Models.License;
using MelsaLor.Framework.Models.ScheduledReport;
using S = System.String;
using MelsaLor.Framework.Models;
using MelsaLor.SystemRepository.Utils;
using Newtonsoft.Json;
using MelsaLor.Framework.Models.UserSetting;
using MelsaLor.Framework.Models.ScheduledReport.PagedRequest;
using MelsaLor.Framework.Models.Searching.MenuSearch;
using MelsaLor.SystemRepository.Entities;
using MelsaLor.Framework.Models.Functions;
using MelsaLor.Framework.Models.FileDownload;
using MelsaLor.Framework.Models.Database;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.Report;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.ReportObject;
using MelsaLor.Logging;
using MelsaLor.Framework.Models.Form;
using MelsaLor.Framework.Models.Dashboard;
using MelsaLor.Framework.Models.Settings;
using MelsaLor.Framework.Models.Alias;
using MelsaLor.Framework.Models.DatabaseObjectAlias;
using MelsaLor.Framework.Models.Searching.ReportDesignerSearch;
using MelsaLor.Framework.Models.Searching.UserSearch;
using MelsaLor.Framework.Models.Searching.FormSearch;
using MelsaLor.Framework.Models.FormDesigner;
using MelsaLor.Framework.Models.Searching.TenantSearch;
using MelsaLor.SystemRepository.Extensions;
using MelsaLor.Framework.Models.Searching.ScheduledReportSearch;
using MelsaLor.Framework.Models.StoredObject;
using MelsaLor.Framework.Models.DashboardDesigner;
using MelsaLor.Framework.Models.Searching.OrganizationSearch;
using MelsaLor.Framework.Models.Searching.RoleSearch;
using MelsaLor.Framework.Models.Searching.RuleSearch;
using MelsaLor.Framework.Models.CustomerCustomizations;
using MelsaLor.Framework.ConfigContract;
using MelsaLor.SystemRepository.RDBMS.Config.Global;
using MelsaLor.Framework.Models.SecurityChecking;
using MelsaLor.Framework.Services;
using MelsaLor.Framework.Models.CustomReportExtension;
using MelsaLor.Framework.Models.AutoComplete;
using MelsaLor.Framework.Models.ModuleDependency;
using MelsaLor.Framework.Models.Searching.FormViewSearch;
using MelsaLor.Framework.Models.QueryResult;
using MelsaLor.Framework.Models.Searching;
using MelsaLor.Framework.Models.Searching.Internal;

using C = MelsaLor.SystemRepository.RDBMS.Constants.Tables;
using M = MelsaLor.SystemRepository.Utils.Method;
using R = MelsaLor.Framework.Constants.Resources;
using E = MelsaLor.SystemRepository.Settings.ConfigSettings;
using Q = MelsaLor.SystemRepository.RDBMS.Utils.RDBMSUtil;
using EosArt = MelsaLor.Framework.Constants.Constants.ElasticsearchObjectNames.ApiRequestTracking;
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
            // Filled in place by the loop below; the same list is already the result's Result, so
            // the later reassignment changes nothing.
            var ds = new List<ReportSelectedQuerySourceDetail>();

            // Total stays 0 unless at least one row comes back, so an empty page always reports a
            // total of zero even when earlier pages exist.
            var result = new PagedResult<List<ReportSelectedQuerySourceDetail>>()
            {
                PageSize = reportPagedRequest.PageSize,
                PageIndex = reportPagedRequest.PageIndex,
                Result = ds,
                Total = 0
            };

            var parameters = GenerateReportQuerySourceSearchParameters(reportPagedRequest.Criteria);

            // The tenant id goes in as a string, and as null when the request has no tenant; which
            // rows that null matches is up to the SQL built below.
            parameters.Add(C.ReportQuerySource.TenantId, reportPagedRequest.TenantId?.ToString());

            // The same parameter set is reused for the count query, so both queries must use the
            // same parameter names.
            var sql = Queries.GetSelectedReportDataSource(reportPagedRequest);

            // Rows are read as dynamic, so a column missing from the SQL shows up only at runtime
            // when its property is read.
            var dynamicResult = Query<dynamic>(sql, parameters).ToList();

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
                // The first row's Total only decides whether to run the count query; the number
                // itself is replaced by that query's result.
                var reportQuerySource = dynamicResult.First();
                var total = Convert.ToInt32(reportQuerySource.Total);

                if (((int)total) > 0)
                {
                    sql = Queries.GetTotalSelectedReportDataSource(reportPagedRequest);
                    // No row back from the count query means a total of zero rather than an error.
                    var row = Query<dynamic>(sql, parameters).FirstOrDefault();

                    total = row == null ? 0 : Convert.ToInt32(row.Total);
                }

                result.Result = ds;
                // The total is narrowed to int; a count above int.MaxValue already throws in
                // Convert.ToInt32.
                result.Total = (int)total;
            }

            return result;
        }
    }
}
