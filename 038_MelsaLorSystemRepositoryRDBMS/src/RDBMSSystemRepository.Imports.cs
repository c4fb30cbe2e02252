/*
 * Runs the system repository's import, report and dashboard lookup, access-right and
 * connection-metadata operations by asking Queries for SQL and running it through the shared
 * Query, Execute and Insert helpers. Several lookups return an empty list for null or empty input
 * without building any SQL, and the status and history updates return counts or flags.
 * Single-import overloads wrap their argument in a one-element list and call the list version.
 * GetDataModelAccessConnectionDetails opens its own connection and folds flat joined rows into a
 * connection, category, query source and field tree.
 */
using Dapper;
using MelsaLor.Framework.Components;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.ImportManagement;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.SearchCriterias;
using MelsaLor.Framework.Models.Setting;
using MelsaLor.Logging;
using MelsaLor.RDBMS;
using MelsaLor.SystemRepository;
using System;
using System.Collections.Generic;
using System.Data;
using System.Dynamic;
using System.Linq;

namespace MelsaLor.SystemRepository.RDBMS
{
    public abstract partial class RDBMSSystemRepository : ISystemRepository
    {
        #region implement ISystemRepository methods
        /// <summary>
        /// The id list is handed to Queries to build the command text, so null or empty input
        /// returns a new empty list before any SQL is built or run.
        /// </summary>
        public List<Framework.Models.Connection> GetConnectionByConnectionIds(List<Guid> connectionIds)
        {
            if (connectionIds == null || connectionIds.Count == 0)
            {
                return new List<Framework.Models.Connection>();
            }

            var sqlCommand = Queries.GetConnectionByConnectionIds(connectionIds);
            return Query<Framework.Models.Connection>(sqlCommand);
        }

        /// <summary>
        /// Virtual so a derived repository can change how a single import is stored; here it just
        /// calls the shared Insert helper.
        /// </summary>
        public virtual void InsertImport(Framework.Models.Import import)
        {
            Insert(import);
        }

        /// <summary>
        /// Returns whatever count the list Insert helper reports.
        /// </summary>
        public virtual int InsertImport(List<Framework.Models.Import> imports)
        {
            return Insert(imports);
        }

        /// <summary>
        /// The names shape the SQL through Queries, while tenantId goes in as a named parameter and
        /// may be null.
        /// </summary>
        public List<Framework.Models.ReportDesigner.ReportDefinition> GetReportDefinitionsByNames(List<string> reportNames, Guid? tenantId)
        {
            if (reportNames == null || reportNames.Count == 0)
            {
                return new List<Framework.Models.ReportDesigner.ReportDefinition>();
            }

            var sqlCommand = Queries.GetReportDefinitionsByNames(reportNames);
            return Query<Framework.Models.ReportDesigner.ReportDefinition>(sqlCommand, new { tenantId });
        }

        /// <summary>
        /// Follows the same pattern as the report lookup: names build the command, tenantId is
        /// bound as a parameter, and empty input gives an empty list.
        /// </summary>
        public List<Framework.Models.Dashboard.DashboardDefinition> GetDashboardDefinitionsByNames(List<string> dashboardNames, Guid? tenantId)
        {
            if (dashboardNames == null || dashboardNames.Count == 0)
            {
                return new List<Framework.Models.Dashboard.DashboardDefinition>();
            }

            var sqlCommand = Queries.GetDashboardDefinitionsByNames(dashboardNames);
            return Query<Framework.Models.Dashboard.DashboardDefinition>(sqlCommand, new { tenantId });
        }

        /// <summary>
        /// The optional status list is passed to Queries along with the ids, and a null status list
        /// is passed through as is.
        /// </summary>
        public List<Framework.Models.Import> GetImportDetails(List<Guid> ids, List<int> status = null)
        {
            if (!ids.Any())
            {
                return new List<Framework.Models.Import>();
            }

            var sqlCommand = Queries.GetImportDetails(ids, status);
            return Query<Framework.Models.Import>(sqlCommand);
        }

        /// <summary>
        /// The return value is the count Execute reports for the one-element list.
        /// </summary>
        public int UpdateImportStatus(Framework.Models.Import import)
        {
            return UpdateImportStatus(new List<Framework.Models.Import>() { import });
        }

        /// <summary>
        /// Null or empty input returns 0 without running the fixed UpdateImportStatus command.
        /// </summary>
        public int UpdateImportStatus(List<Framework.Models.Import> imports)
        {
            if (imports == null || imports.Count == 0)
            {
                return 0;
            }

            var sqlCommand = Queries.UpdateImportStatus;
            return Execute(sqlCommand, imports);
        }

        public int UpdateImportDestinationId(Framework.Models.Import import)
        {
            return UpdateImportDestinationId(new List<Framework.Models.Import>() { import });
        }

        /// <summary>
        /// Runs the fixed UpdateImportDestinationId command with the import list as its parameters
        /// and returns the count from Execute.
        /// </summary>
        public int UpdateImportDestinationId(List<Framework.Models.Import> imports)
        {
            var sqlCommand = Queries.UpdateImportDestinationId;
            return Execute(sqlCommand, imports);
        }

        /// <summary>
        /// The id list shapes the SQL, while the old and new status values are bound as the named
        /// parameters oldStatus and newStatus.
        /// </summary>
        public int UpdateImportStatusByIds(List<Guid> ids, int oldStatus, int newStatus)
        {
            var sqlCommand = Queries.UpdateImportStatusByIds(ids);
            return Execute(sqlCommand, new { oldStatus, newStatus });
        }

        /// <summary>
        /// The category type and tenantId are bound as named parameters to a fixed command.
        /// </summary>
        public List<Category> GetAllCategoriesByTenant(CategoryType type, Guid? tenantId)
        {
            var sqlCommand = Queries.GetAllCategoriesByTenant;
            return Query<Category>(sqlCommand, new { type, tenantId });
        }

        /// <summary>
        /// The criterion is used twice: Queries builds the SQL from it, and GetReportCategories
        /// gets it again alongside that SQL.
        /// </summary>
        public List<Category> GetAllReportsOrTemplates(ReportDashboardSearchCriteria criterion)
        {
            var sqlCommand = Queries.GetAllReportsOrTemplates(criterion);
            return GetReportCategories(sqlCommand, criterion);
        }

        public List<Category> GetAllDashboards(ReportDashboardSearchCriteria criterion)
        {
            var sqlCommand = Queries.GetAllDashboards(criterion);
            return GetDashboardCategories(sqlCommand, criterion);
        }

        public List<Framework.Models.QuerySource> GetQuerySourcesByCategoryIds(List<Guid> categoryIds)
        {
            if (categoryIds == null || categoryIds.Count == 0)
            {
                return new List<Framework.Models.QuerySource>();
            }

            var sqlCommand = Queries.GetQuerySourcesByCategoryIds(categoryIds);
            return Query<Framework.Models.QuerySource>(sqlCommand);
        }

        public List<Framework.Models.QuerySourceCategory> GetQuerySourceCategoryByIds(List<Guid> categoryIds)
        {
            if (categoryIds == null || categoryIds.Count == 0)
            {
                return new List<Framework.Models.QuerySourceCategory>();
            }

            var sqlCommand = Queries.GetQuerySourceCategoryByIds(categoryIds);
            return Query<Framework.Models.QuerySourceCategory>(sqlCommand);
        }

        public List<ImportMapping> GetQuerySourceCategoryBasicInfo(List<Guid> categoryIds)
        {
            if (categoryIds == null || !categoryIds.Any())
            {
                return new List<ImportMapping>();
            }

            var sqlCommand = Queries.GetQuerySourceCategoryBasicInfo(categoryIds);
            return Query<ImportMapping>(sqlCommand);
        }

        /// <summary>
        /// The query is first narrowed with the status ids in IntListCache.Ids, and the returned
        /// rows are then filtered again in memory with IsImportStatusMatch, so only rows that pass
        /// both checks are returned.
        /// </summary>
        public List<Framework.Models.Import> GetInProgressImport(List<Guid> ids)
        {
            var sqlCommand = Queries.GetImportDetails(ids, IntListCache.Ids);
            var imports = Query<Framework.Models.Import>(sqlCommand);
            return imports.Where(IsImportStatusMatch).ToList();
        }

        public List<ReportPartDefinition> GetReportPartsByReportId(Guid reportId)
        {
            var sqlCommand = Queries.GetReportPartsByReportId;
            return Query<ReportPartDefinition>(sqlCommand, new { reportId });
        }

        /// <summary>
        /// Null input counts as empty, and entries without accessors are dropped. Roles are loaded
        /// from every tenant when isGlobal is set, and otherwise come from
        /// GetRolesByTenantWithoutPermission for the tenant. Role-attached entries are changed in
        /// place to keep only known role names. The kept entries go to the single-argument
        /// InsertAccessRights, and the same list is returned.
        /// </summary>
        public List<UserPermission> InsertAccessRights(List<UserPermission> accessRights, Guid? tenantId = null, bool isGlobal = false)
        {
            var returnedPermissions = new List<UserPermission>();

            accessRights = (accessRights ?? new List<UserPermission>()).Where(x => x.Accessors.Any()).ToList();
            if (accessRights.Count == 0)
            {
                return returnedPermissions;
            }

            List<RoleDetail> roles;
            if (isGlobal)
            {
                var sqlCommand = Queries.GetRoles;
                roles = Query<RoleDetail>(sqlCommand);
            }
            else
            {
                roles = GetRolesByTenantWithoutPermission(tenantId);
            }

            foreach (var accessRight in accessRights)
            {
                // Only role-attached entries are checked against the loaded roles; every other
                // assignment type is passed through unchanged.
                if ((int)accessRight.AssignedType == AccessRightConstants.USER_ROLE_ATTACHED_VALUE)
                {
                    // Names are matched exactly against role names, so with AccessorNames [A, B]
                    // and only role A loaded, A is kept and B is dropped.
                    var availableAcessorNames = accessRight.AccessorNames.Where(name => roles.Any(r => r.Name == name)).ToList();
                    if (availableAcessorNames.Count == 0)
                    {
                        // An entry with no matching role name is left out of both the insert and
                        // the returned list.
                        continue;
                    }

                    accessRight.AccessorNames = availableAcessorNames;
                    // Accessors is rebuilt from the matching roles' ids, so if two roles share a
                    // name, both of their ids are included.
                    accessRight.Accessors = roles.Where(x => availableAcessorNames.Contains(x.Name)).Select(x => x.Id).ToList();
                }

                returnedPermissions.Add(accessRight);
            }

            InsertAccessRights(returnedPermissions);
            return returnedPermissions;
        }

        /// <summary>
        /// FirstOrDefault gives null when no category matches the connection and schema name.
        /// </summary>
        public QuerySourceCategory GetQuerySourceCategoryByNameAndConnection(Guid connectionId, string schemaName)
        {
            var sqlCommand = Queries.GetQuerySourceCategoryByNameAndConnection;
            return Query<QuerySourceCategory>(sqlCommand, new { connectionId, schemaName }).FirstOrDefault();
        }

        /// <summary>
        /// The result starts as an empty, non-last page with Total 0, and it is returned that way
        /// when the page query brings back no rows.
        /// </summary>
        public PagedResult<List<Framework.Models.Import>> LoadImportHistories(PagedRequest pagedRequest)
        {
            var returnedImportAudits = new List<Framework.Models.Import>();
            var tenantId = pagedRequest.TenantId;
            var result = new PagedResult<List<Framework.Models.Import>>()
            {
                PageSize = pagedRequest.PageSize,
                PageIndex = pagedRequest.PageIndex,
                SkipItems = pagedRequest.SkipItems,
                IsLastPage = false,
                Result = returnedImportAudits,
                Total = 0
            };

            var sqlCommand = Queries.GetImportHistory(pagedRequest);
            // tenantId and the paged request go into the query's parameters through WithPage.
            returnedImportAudits = Query<Framework.Models.Import>(sqlCommand, WithPage(new { tenantId }, pagedRequest)).ToList();
            result.Result = returnedImportAudits;

            if (returnedImportAudits.Any())
            {
                // The total query runs only when the page has rows, which saves a second round
                // trip for an empty page.
                var totalSqlCommand = Queries.GetTotalImportHistory(pagedRequest);
                var total = Query<dynamic>(totalSqlCommand, new { tenantId }).FirstOrDefault();
                // A missing total row gives 0; otherwise the dynamic Total column is cast to int.
                result.Total = total == null ? 0 : (int)total?.Total;
                // The page is last when it reaches the total; for example, skip 20 with size 10
                // and total 25 gives 30 >= 25, so it is last.
                result.IsLastPage = result.SkipItems + result.PageSize >= result.Total;
            }
            return result;
        }

        /// <summary>
        /// Null or empty input returns false without running any SQL.
        /// </summary>
        public bool DeleteImportHistories(List<Guid> importHistoryIds)
        {
            if (importHistoryIds == null || importHistoryIds.Count == 0)
            {
                return false;
            }

            var sqlCommand = Queries.DeleteImportHistory;
            // Each id becomes an object with one property, id, which the delete command is bound
            // to.
            var parameters = importHistoryIds.Select(x => new { id = x });

            // Returns true when Execute reports at least one affected row.
            return Execute(sqlCommand, parameters) > 0;
        }

        public List<UserDetail> GetActiveUserDetails(Guid? tenantId, bool includeSystemAdmin)
        {
            // includeSystemAdmin picks the query variant, and tenantId is bound as a parameter.
            var sqlCommand = Queries.GetActiveUserDetails(includeSystemAdmin);
            return Query<UserDetail>(sqlCommand, new { tenantId });
        }

        public List<UserRole> GetUserRoleAssociations(Guid? tenantId, bool loadActiveRole = true)
        {
            // loadActiveRole defaults to true and picks the query variant.
            var sqlCommand = Queries.GetUserRoleAssociations(loadActiveRole);
            return Query<UserRole>(sqlCommand, new { tenantId });
        }

        /// <summary>
        /// The code assumes that rows for the same connection, category and query source come one
        /// after another. A parent object is started only when its id differs from the previous
        /// row's, so rows that were not grouped this way would add duplicate parents.
        /// </summary>
        public List<Framework.Models.Connection> GetDataModelAccessConnectionDetails(Guid? tenantId, bool sortByName, bool visibleOnly)
        {
            var sqlCommand = Queries.GetDataModelAccessConnectionDetails(tenantId, sortByName, visibleOnly);
            var connections = new List<Framework.Models.Connection>();
            // Guid.Empty stands for "no row seen yet", so the first non-null object of each kind
            // always starts a new entry.
            var connectionId = Guid.Empty;
            var categoryId = Guid.Empty;
            var querySourceId = Guid.Empty;
            // The configured command timeout is passed straight to the query.
            var commandTimeout = SystemRepoSettings.CommandTimeout;
            Framework.Models.Connection currentConnection = null;
            QuerySourceCategory currentCategory = null;
            QuerySource currentQuerySource = null;

            // The connection is disposed when the using block ends, after every row has been
            // mapped.
            using (var dbConnection = OpenConnection(""))
            {
                // Dapper splits each row into four objects. The tree is built through the captured
                // variables, so the mapped values that the query returns are not used.
                dbConnection.Query<Framework.Models.Connection, QuerySourceCategory, QuerySource, QuerySourceField, Framework.Models.Connection>(
                    sqlCommand,
                    (connection, category, querySource, field) =>
                    {
                        if (connection.Id != connectionId)
                        {
                            connectionId = connection.Id;
                            currentConnection = connection;
                            // A new connection gets a fresh category list, so categories from
                            // earlier rows never attach to it.
                            currentConnection.QuerySourceCategories = new List<QuerySourceCategory>();
                            connections.Add(currentConnection);
                        }

                        // A row with a null category starts no category, and the current category
                        // is left unchanged.
                        if (category != null && category.Id != categoryId)
                        {
                            categoryId = category.Id;
                            currentCategory = category;
                            currentCategory.QuerySources = new List<QuerySource>();
                            currentConnection.QuerySourceCategories.Add(currentCategory);
                        }

                        if (querySource != null && querySource.Id != querySourceId)
                        {
                            querySourceId = querySource.Id;
                            currentQuerySource = querySource;
                            currentQuerySource.QuerySourceFields = new List<QuerySourceField>();
                            // A new query source is attached only when this row also has a
                            // category; otherwise it still becomes the current source for any
                            // fields that follow.
                            if (category != null && currentCategory != null)
                            {
                                currentCategory.QuerySources.Add(currentQuerySource);
                            }
                        }

                        // Fields go to the most recent query source, so a row with a field but no
                        // query source adds that field to the one before it.
                        if (field != null && currentQuerySource != null)
                        {
                            currentQuerySource.QuerySourceFields.Add(field);
                        }

                        return currentConnection;
                    },
                    new { tenantId },
                    commandTimeout: commandTimeout);
            }

            // Connections keep the order in which their first row arrived from the query.
            return connections;
        }
        #endregion
    }
}
