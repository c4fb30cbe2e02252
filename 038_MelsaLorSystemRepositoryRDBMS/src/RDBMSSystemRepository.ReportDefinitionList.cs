/*
 * Loads one page of report definitions that match a paged request and returns them as typed
 * objects. Search parameters are built from the request, tenant, category and subcategory filters
 * and the global flag are added, and the query is run with paging. Each returned row is then read
 * dynamically by column name and copied into a ReportDefinition.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Dapper;
using MelsaLor.Framework.Enums;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.Dashboard;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.DBStructure;
using System.Linq;
using MelsaLor.Framework.Models;
using System.Transactions;
using Newtonsoft.Json;
using MelsaLor.Logging;
using MelsaLor.Utility;

namespace MelsaLor.SystemRepository.RDBMS
{
    public abstract partial class RDBMSSystemRepository : ISystemRepository
    {
        public List<ReportDefinition> LoadReportDefinitions(ReportPagedRequest reportPagedRequest)
        {
            List<ReportDefinition> result = new List<ReportDefinition>();
            var searchParams = GenerateReportDefinitionSearchParameters(reportPagedRequest);

            // Each optional Guid filter is bound as its string form with DbType.Guid, and as null
            // when absent; for example, a request with no TenantId sends a null TenantId
            // parameter.
            searchParams.Add("TenantId", reportPagedRequest.TenantId.HasValue ? reportPagedRequest.TenantId.ToString() : null, DbType.Guid);
            searchParams.Add("CategoryId", reportPagedRequest.CategoryId.HasValue ? reportPagedRequest.CategoryId.ToString() : null, DbType.Guid);
            searchParams.Add("SubCategoryId", reportPagedRequest.SubCategoryId.HasValue ? reportPagedRequest.SubCategoryId.ToString() : null, DbType.Guid);
            // The returned parameter object replaces the current one, so the query uses whatever
            // this call produces.
            searchParams = UpdateIsGlobalParameterValue(searchParams, reportPagedRequest.IsGlobal);

            var query = Queries.GetReportDefinition(reportPagedRequest);

            // Rows are requested as object so each one can be read later through dynamic member
            // access by column name.
            var reportDefinitions = Query<object>(query, WithPage(searchParams, reportPagedRequest));
            
            // No rows gives an empty list, never null.
            if (!reportDefinitions.Any())
            {
                return result;
            }

            foreach (dynamic reportDefinition in reportDefinitions)
            {
                // Id columns go through ToString before Guid.Parse, so a value that does not parse
                // as a Guid throws. Nullable columns stay null. Version goes through
                // Convert.ToInt32, and isglobal through Convert.ToBoolean, so a stored 1 becomes
                // true.
                var report = new ReportDefinition
                {
                    Id = Guid.Parse(reportDefinition.reportid.ToString()),
                    Name = reportDefinition.reportname,
                    CategoryId = reportDefinition.CategoryId == null ? null : Guid.Parse(reportDefinition.CategoryId.ToString()),
                    TenantId = reportDefinition.TenantId == null ? null : Guid.Parse(reportDefinition.TenantId.ToString()),
                    Modified = reportDefinition.modified,
                    ModifiedBy = reportDefinition.modifiedby,
                    ModifiedById = reportDefinition.modifiedbyid == null ? null : Guid.Parse(reportDefinition.modifiedbyid.ToString()),
                    Created = reportDefinition.created,
                    CreatedBy = reportDefinition.createdby,
                    CreatedById = reportDefinition.createdbyid == null ? null : Guid.Parse(reportDefinition.createdbyid.ToString()),
                    Version = reportDefinition.version == null ? null : Convert.ToInt32(reportDefinition.version),
                    Owner = reportDefinition.owner,
                    OwnerId = reportDefinition.ownerid == null ? null : Guid.Parse(reportDefinition.ownerid.ToString()),
                    SubCategoryId = reportDefinition.SubCategoryId == null ? null : Guid.Parse(reportDefinition.SubCategoryId.ToString()),
                    CategoryName = reportDefinition.categoryname,
                    SubCategoryName = reportDefinition.subcategoryname,
                    LastViewed = reportDefinition.lastviewed,
                    UsingFields = reportDefinition.usingfields,
                    UsingFieldNames = reportDefinition.usingfieldsnames,
                    Params = reportDefinition.@params,
                    IsGlobal = Convert.ToBoolean(reportDefinition.isglobal)
                };
                // Reports are added in the order the query returned the rows.
                result.Add(report);
            }

            return result;
        }
    }
}
