using System;
using System.Linq;
using System.Collections.Generic;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Utility;
using MelsaLor.Framework.Constants;
using Dapper;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Dashboard;
using MelsaLor.Framework.Models.SearchCriterias;
using System.Data;

namespace MelsaLor.SystemRepository.RDBMS
{
    /// <summary>
    /// The db repository for relational database
    /// </summary>
    public abstract partial class RDBMSSystemRepository : ISystemRepository
    {
        #region Repository's implements

        /// <summary>
        /// Gets all roles no filter.
        /// </summary>
        /// <returns>
        /// List of Role (will filter the items by global flag).
        /// </returns>
        public List<RoleDetail> GetAllRolesWithoutPermission(bool isGlobal = false, Guid? tenantId = null)
        {
            // TenantId may be null, for example for global roles. How null is matched depends on
            // the query text for isGlobal.
            var roles = Query<RoleDetail>(Queries.GetAllRolesWithoutPermission(isGlobal), new
            {
                TenantId = tenantId
            }, null, true, null);

            // Rows for the same role can repeat, so grouping by Id keeps only the first row of
            // each role. The order of the returned roles follows the first time each Id appears.
            return roles.GroupBy(c => c.Id).Select(c => c.FirstOrDefault())
                              .ToList();
        }

        /// <summary>
        /// Gets the name of all roles.
        /// </summary>
        /// <returns></returns>
        public List<RoleDetail> GetAllRoles(bool isGlobal = false, Guid? tenantId = null)
        {
            return Query<RoleDetail>(Queries.GetAllRoles(isGlobal), new
            {
                TenantId = tenantId
            }, null, true, null).ToList();
        }

        /// <summary>
        /// Get temporary data with given id
        /// </summary>
        /// <param name="id"></param>
        public TemporaryData GetTemporaryData(Guid id, Guid tenantId, Guid userId)
        {
            // The id, tenant and user must all match, so another user's temporary data returns
            // null rather than being shared.
            return Query<TemporaryData>(Queries.GetTemporaryData, new
            {
                Id = id,
                TenantId = tenantId,
                UserId = userId
            }).FirstOrDefault();
        }

        /// <summary>
        /// delete the specified temporary data
        /// </summary>
        /// <param name="id"></param>
        /// <param name="tenantId"></param>
        /// <param name="userId"></param>
        public int DeleteTemporaryData(Guid id, Guid tenantId, Guid userId)
        {
            // The return value is the number of rows affected, so 0 means nothing matched for this
            // user and tenant.
            return Execute(Queries.DeleteTemporaryData, new
            {
                Id = id,
                TenantId = tenantId,
                UserId = userId
            });
        }
          
        /// <summary>
        /// Gets the query source category.
        /// </summary>
        /// <param name="categoryId">The category identifier.</param>
        /// <returns></returns>
        public QuerySourceCategory GetQuerySourceCategoryById(Guid categoryId)
        {
            return Query<QuerySourceCategory>(Queries.GetQuerySourceCategoryById,
                                        new
                                        {
                                            Id = categoryId
                                        }).FirstOrDefault();
        }

        /// <summary>
        /// Get report definition with the given name
        /// </summary>
        /// <param name="report"></param>
        public ReportDefinition GetReportDefinitionByName(ReportDefinition report)
        {
            // Category and SubCategory are replaced with empty objects when null so their Name can
            // be read below. This changes the caller's report object.
            report.Category = report.Category ?? new Category();
            report.SubCategory = report.SubCategory ?? new Category();
            var result = Query<ReportDefinition>(Queries.GetReportDefinitionByName, new
            {
                Name = report.Name,
                CategoryName = report.Category.Name ?? string.Empty,
                SubCategoryName = (report.SubCategory.Name ?? string.Empty),
                TenantId = report.TenantId,
                IsGlobal = report.IsGlobal
            }).FirstOrDefault();

            // The name lookup only yields an Id. The full definition is loaded again through
            // GetReport, so a second round trip is made for each match.
            return result == null ? null : GetReport(result.Id);
        }

        /// <summary>
        /// gets the dashboard definition by name
        /// </summary>
        /// <param name="dashboard"></param>
        /// <returns></returns>
        public DashboardDefinition GetDashboardDefinitionByName(DashboardDefinition dashboard)
        {
            var result = Query<DashboardDefinition>(Queries.GetDashboardDefinitionByName, new
            {
                Name = dashboard.Name,
                CategoryName = dashboard.CategoryName ?? string.Empty,
                SubCategoryName = (dashboard.SubCategoryName ?? string.Empty),
                TenantId = dashboard.TenantId,
                IsGlobal = dashboard.IsGlobal
            }).FirstOrDefault();

            // The dashboard is reloaded by Id with only the metadata section, not the full
            // dashboard content.
            return result == null ? null : GetDashboard(result.Id, DashboardSection.Metadata, false);
        }

        /// <summary>
        /// Parameterizes the base in operator.
        /// </summary>
        /// <param name="filterField">The filter field.</param>
        /// <param name="ids">The list ids.</param>
        /// <param name="query">The query.</param>
        /// <param name="paramName">Name of the parameter.</param>
        /// <param name="operatorName">Name of the operator.</param>
        /// <returns></returns>
        public List<TResult> ParameterizeBaseInOperator<T, TResult>(string filterField, List<T> ids,
            string query, string paramName, string operatorName = "IN")
        {
            // Only {0}, {1} and {2} appear in the format string, so paramName is passed but never
            // used. The list always binds as @ids, which Dapper expands into one parameter per
            // element.
            return Query<TResult>(string.Format(@"{0}
                     AND {1} {2} @ids", query, filterField, operatorName, paramName),
                                   new
                                   {
                                       ids
                                   });
        }

        /// <summary>
        /// Parameterizes the in operator.
        /// </summary>
        /// <param name="filterField">The filter field.</param>
        /// <param name="ids">The ids.</param>
        /// <param name="query">The query.</param>
        /// <param name="operatorName">Name of the operator.</param>
        /// <returns></returns>
        public virtual List<TResult> ParameterizeInOperator<T, TResult>(string filterField, List<T> ids, string query, string operatorName = "IN")
        {
            return ParameterizeBaseInOperator<T, TResult>(filterField, ids, query, @"QuerySourceFieldId", operatorName);
        }

        /// <summary>
        /// Gets the fields by categories.
        /// </summary>
        /// <param name="ids">The ids.</param>
        /// <returns></returns>
        public List<QuerySource> GetAllQuerySourceByCategory(List<Guid> ids)
        {
            return Query<QuerySource>(Queries.GetAllQuerySourceByCategory(ids));
        }

        /// <summary>
        /// Put the report part content contain information about the chart or grid render info.
        /// </summary>
        /// <param name="report">The report.</param>
        public virtual void UpdateReportPartContent(ReportDefinition report)
        {
            // Each part is updated in its own Execute call, with no shared transaction here. If
            // one call fails, the parts written before it stay changed.
            foreach (var part in report.ReportPart)
            {
                Execute(Queries.UpdateReportPart, new
                {
                    part.Id,
                    part.Content
                });
            }
        }

        /// <summary>
        /// Gets the fields by queries sourc category identifier.
        /// </summary>
        /// <param name="querySourceFieldIds">The query source field ids.</param>
        /// <returns></returns>
        public List<QuerySourceFieldInfo> GetQuerySourceFieldInfoByIds(List<Guid> querySourceFieldIds)
        {
            // An empty or null list returns an empty result without a query, so the query builder
            // never receives an empty list.
            if (querySourceFieldIds == null || querySourceFieldIds.Count == 0)
            {
                return new List<QuerySourceFieldInfo>();
            }

            return Query<QuerySourceFieldInfo>(Queries.GetQuerySourceFieldInfoByIds(querySourceFieldIds));
        }

        /// <summary>
        /// Update field CreatedBy and AuthorName in report table
        /// </summary>
        /// <param name="id">userId to check database</param>
        /// <param name="fullname">new fullname update to database</param>
        public virtual int UpdateReportWhenUpdateUser(Guid id, string fullname)
        {
            // The id and fullname names must match the parameter names in the SQL, because Dapper
            // binds by property name.
            return Execute(Queries.UpdateReportWhenUpdateUser, new { id, fullname });
        }

        /// <summary>
        /// Update field CreatedBy and AuthorName in DashBoard table
        /// </summary>
        /// <param name="id">userId to check database</param>
        /// <param name="fullname">new fullname update to database</param>
        public virtual int UpdateDashBoardWhenUpdateUser(Guid id, string fullname)
        {
            return Execute(Queries.UpdateDashBoardWhenUpdateUser, new { id, fullname });
        }

        /// <summary>
        /// Update field CreatedBy and AuthorName in Subscription table
        /// </summary>
        /// <param name="id">userId to check database</param>
        /// <param name="fullname">new fullname update to database</param>
        public virtual int UpdateSubscriptionWhenUpdateUser(Guid id, string fullname)
        {
            return Execute(Queries.UpdateSubscriptionWhenUpdateUser, new { id, fullname });
        }

        /// <summary>
        /// This builds a category tree with the reports attached. ids is passed straight to the
        /// query builder without a null or empty check.
        /// </summary>
        public List<Category> GetReportListById(List<Guid> ids, ReportDashboardSearchCriteria criterion)
        {
            using (IDbConnection c = OpenConnection())
            {
                var units = c.QueryParentChild<Category, Category, Report>(
                    Queries.GetReportListById(ids),
                    r => r.Id,
                    r => r.SubCategories,
                    r => new List<Category>()
                    , r => new List<Report>(),
                    r => r.ParentId,
                    r => null,
                    (v, r) =>
                    {
                        // A category without reports comes back with a null child row, so there is
                        // nothing to attach for it.
                        if (r == null)
                        {
                            return;
                        }
                        // The audit trail and ability are stored as JSON text and expanded on each
                        // report row.
                        r.AuditTrail = Utility.JsonSerializer.DeserializeJsonString<AuditTrail>(r.AuditData);
                        r.Ability = Utility.JsonSerializer.DeserializeJsonString<Ability>(r.AbilityData);
                        // The flat Reports list is filled only when a simple structure is
                        // requested. Otherwise reports stay only in the parent-child result.
                        if (!criterion.IsSimpleStructure)
                        {
                            return;
                        }

                        if (v.Reports == null)
                        {
                            v.Reports = new List<Report>();
                        }
                        // A trimmed copy that carries only its name, ids and category is added,
                        // not the full report row.
                        v.Reports.Add(new Report
                        {
                            Name = r.Name,
                            CategoryName = v.Name,
                            ParentId = r.ParentId,
                            Id = r.Id,
                            Category = v
                        });
                    },
                    e => e.ParentId == null
                    , splitOn: "Id", commandType: null,
                    transaction: null, buffered: true);

                return ArrangeCategories(units);
            }
        }


        /// <summary>
        /// Gets the filter fields by ids.
        /// </summary>
        /// <param name="ids">The ids.</param>
        /// <returns></returns>
        public List<ReportFilterField> GetFilterFieldsByIds(List<Guid> ids)
        {
            // This return covers the same case as the field-info lookup: with no ids there is
            // nothing to look up, so no query is run.
            if (ids == null || ids.Count == 0)
            {
                return new List<ReportFilterField>();
            }
            return Query<ReportFilterField>(Queries.GetFilterFieldByIds(ids));
        }

        /// <summary>
        /// Checks the connections visible.
        /// </summary>
        /// <param name="connectionIds">The connection ids.</param>
        /// <returns></returns>
        public virtual bool CheckConnectionsVisible(List<Guid> connectionIds)
        {
            // There is no guard here, so a null list fails later at connectionIds.Count. An empty
            // list passes to the query builder as is.
            var countResult = Query<int>(Queries.GetCountConnectionVisibleByIds(connectionIds));

            if (countResult.Count > 0)
            {
                // Counting matches instead of listing them means the result is true only when
                // every id is visible. A duplicate id raises the expected count but not the
                // database count, so the check fails.
                return countResult.First() == connectionIds.Count;
            }

            return false;
        }

        /// <summary>
        /// Determines whether [is all query source fields are public] [the specified query source field ids].
        /// </summary>
        /// <param name="querySourceFieldIds">The query source field ids.</param>
        /// <returns></returns>
        public bool CheckQuerySourceFieldsVisible(List<Guid> querySourceFieldIds)
        {
            // An empty or null list counts as all visible, unlike CheckConnectionsVisible, which
            // has no such early return.
            if (querySourceFieldIds == null || querySourceFieldIds.Count == 0)
            {
                return true;
            }
            var countResult = Query<int>(Queries.CountVisibleQuerySourceFieldByIds(querySourceFieldIds));

            if (countResult.Count > 0)
            {
                // For example, with three ids requested and a count of 2 returned, one field is
                // hidden or missing and the result is false.
                return countResult.First() == querySourceFieldIds.Count;
            }

            return false;
        }

        /// <summary>
        /// Gets the report definition by report part name.
        /// </summary>
        /// <param name="tenantId">The tenant identifier.</param>
        /// <param name="reportPartName">Name of the report part.</param>
        /// <returns></returns>
        public List<ReportDefinition> GetReportDefinitionByReportPartName(Guid? tenantId, string reportPartName)
        {
            return Query<ReportDefinition>(Queries.GetReportDefinitionByReportPartName, new
                {
                    TenantId = tenantId,
                    ReportPartName = reportPartName
                });
        }

        /// <summary>
        /// Gets all tenants with basic infos.
        /// </summary>
        /// <returns></returns>
        public List<Tenants> GetAllTenantsWithBasicInfos()
        {
            return Query<Tenants>(Queries.GetAllTenantsWithBasicInfos);
        }

        /// <summary>
        /// Gets all tenants with names only.
        /// </summary>
        /// <returns></returns>
        public List<Tenants> GetAllTenantsWithNamesOnly()
        {
            return Query<Tenants>(Queries.GetAllTenantsWithNamesOnly);
        }
        #endregion
    }
}
