/*
 * Applies detected schema changes of a data source connection to the stored query source
 * categories, sources and fields, and checks whether reports or dashboards already exist.
 * SaveDetectedChangeOfConnection sorts the category, source and field tree by status into add,
 * delete and update lists. It writes those lists in a fixed order inside one serializable
 * transaction, then prunes deleted sources from the in-memory tree and refreshes dependent
 * objects. The existence checks pick a query by the most specific scope available and test whether
 * it returns any row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using Dapper;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Enums;
using MelsaLor.Framework.Models.Dashboard;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.Setting;
using MelsaLor.Logging;
using MelsaLor.Utility;

namespace MelsaLor.SystemRepository.RDBMS
{
    public abstract partial class RDBMSSystemRepository : ISystemRepository
    {
        /// <summary>
        /// Changes dbSource in place as well as the store: it resets field statuses, empties the
        /// field lists of new sources, removes deleted sources from their categories and sets each
        /// affected category's PhysicalChange. It returns true on success; an exception leaves the
        /// scope without Complete, so every write rolls back.
        /// </summary>
        public bool SaveDetectedChangeOfConnection(DBSource dbSource, SecuritySetting securitySetting = null, Guid? tenantId = null)
        {
            var queryCommandOptions = new TransactionOptions
            {
                IsolationLevel = IsolationLevel.Serializable,
                Timeout = TimeSpan.FromMinutes(DefaultTimeSpanForTransaction),
            };

            // Required joins an ambient transaction if one exists, so these writes commit together
            // with the caller's work.
            using (var scope = new TransactionScope(TransactionScopeOption.Required, queryCommandOptions))
            {
                var categoryIdsToRemove = new List<QuerySourceCategory>();
                var querySourceIdsToRemove = new List<QuerySource>();
                var querySourceFieldIdsToRemove = new List<QuerySourceField>();

                var querySourcesToUpdate = new List<QuerySource>();
                var querySourceFieldsToUpdate = new List<QuerySourceField>();


                //CATEGORIES
                var querySourceCategoriesNew = dbSource.QuerySources.Where(d => d.Status == QuerySourceStatus.New).ToList();
                var querySourcesNew = dbSource.QuerySources.SelectMany(d => d.QuerySources).Where(d => d.Status == QuerySourceStatus.New).ToList();
                var querySourceFieldsNew = dbSource.QuerySources.SelectMany(d => d.QuerySources).SelectMany(d => d.QuerySourceFields).Where(d => d.Status == QuerySourceStatus.New).ToList();
                // New sources are saved with an empty field list; their new fields, picked up
                // just above, are written by AddQuerySourceFields.
                querySourcesNew.ForEach(a => a.QuerySourceFields = new List<QuerySourceField>());

                // Without a security setting, new fields keep the IsDisplayed value they already
                // carry.
                if (securitySetting != null)
                {
                    querySourceFieldsNew.ForEach(q => q.IsDisplayed = securitySetting.DisplayFieldAccessFlag);
                }

                var querySourceCategoriesDeleted = dbSource.QuerySources.Where(d => d.Status == QuerySourceStatus.Deleted).ToList();
                var querySourcesDeleted = dbSource.QuerySources.SelectMany(d => d.QuerySources).Where(d => d.Status == QuerySourceStatus.Deleted).ToList();

                var querySourcesPhysicalChange = dbSource.QuerySources.SelectMany(d => d.QuerySources).Where(d => d.Status == QuerySourceStatus.PhysicalChanged).ToList();
                querySourcesPhysicalChange.ForEach(a => a.QuerySourceFields.ForEach(b => b.Status = QuerySourceStatus.Deleted));
                var querySourceFieldsPhysicalChange = querySourcesPhysicalChange.SelectMany(d => d.QuerySourceFields).ToList();


                // Deleting a category cascades: all of its sources and all of their fields are
                // queued for removal, whatever their own status.
                foreach (var removingItem in querySourceCategoriesDeleted)
                {
                    categoryIdsToRemove.Add(removingItem);

                    var removingQuerySources = removingItem.QuerySources;
                    querySourceIdsToRemove.AddRange(removingQuerySources);

                    var removingQuerySourceFields = removingQuerySources.SelectMany(d => d.QuerySourceFields);
                    querySourceFieldIdsToRemove.AddRange(removingQuerySourceFields);

                }


                foreach (var removingItem in querySourcesDeleted)
                {
                    querySourceIdsToRemove.Add(removingItem);
                    querySourceFieldIdsToRemove.AddRange(removingItem.QuerySourceFields);
                }

                querySourceFieldsToUpdate.AddRange(querySourceFieldsPhysicalChange);

                var querySourcesUpdated = dbSource.QuerySources.SelectMany(d => d.QuerySources).Where(d => d.Status == QuerySourceStatus.Updated).ToList();
                // Fields of physically changed sources are left out here because they are already
                // queued as Deleted. The others are reset to Unchanged before being written, so
                // the stored status is Unchanged.
                var querySourceFieldsUpdated = dbSource.QuerySources.SelectMany(d => d.QuerySources).Where(d => d.Status != QuerySourceStatus.PhysicalChanged).SelectMany(d => d.QuerySourceFields).Where(d => d.Status == QuerySourceStatus.Updated).ToList();
                querySourceFieldsUpdated.ForEach(d => d.Status = QuerySourceStatus.Unchanged);

                querySourcesToUpdate.AddRange(querySourcesUpdated);
                querySourceFieldsToUpdate.AddRange(querySourceFieldsUpdated);

                // Parents are added before children and children are deleted before parents
                // (fields, then sources, then categories), so no child is written without its
                // parent. Updates run last.
                AddQuerySourceCategory(querySourceCategoriesNew);
                AddQuerySource(querySourcesNew);
                AddQuerySourceFields(querySourceFieldsNew);
                DeleteQuerySourceField(querySourceFieldIdsToRemove);
                DeleteQuerySource(querySourceIdsToRemove);
                DeleteQuerySourceCategory(categoryIdsToRemove);
                UpdateQuerySource(querySourcesToUpdate);
                UpdateQuerySourceField(querySourceFieldsToUpdate, true);

                // Runs after persistence and only edits the in-memory tree. If other Deleted
                // sources remain in the category, it stays PhysicalChanged. Example: with A and B
                // both Deleted, removing A leaves B, so PhysicalChanged; removing B then gives
                // Unchanged.
                foreach (var querySourceRemoved in querySourcesDeleted)
                {
                    var categoryChange = dbSource.QuerySources.FirstOrDefault(d => d.QuerySources.Contains(querySourceRemoved));
                    if (categoryChange != null)
                    {
                        categoryChange.QuerySources.Remove(querySourceRemoved);

                        if (categoryChange.QuerySources.Any(d => d.Status == QuerySourceStatus.Deleted))
                        {
                            categoryChange.PhysicalChange = (int)QuerySourceStatus.PhysicalChanged;
                        }
                        else
                        {
                            categoryChange.PhysicalChange = (int)QuerySourceStatus.Unchanged;
                        }
                    }
                }

                // Every source still in the tree is passed, with tenantId, including new and
                // unchanged ones, not just the changed ones.
                var allQuerySources = dbSource.QuerySources.SelectMany(d => d.QuerySources).ToList();
                UpdateObjectsFromSources(allQuerySources, tenantId);

                // Reached only if no call above threw; true is the only value this method returns.
                scope.Complete();
                return true;
            }
        }


        public bool ReportExists(ReportDefinition report)
        {
            // A subcategory takes precedence over a category; each is used only when it exists (its
            // status is Exist), otherwise the check falls back to tenant and global scope.
            if (report.SubCategory != null && report.SubCategory.Status == CategoryStatus.Exist)
                return Query<dynamic>(Queries.CheckReportExistsInSubCategory, new
                {
                    Name = report.Name,
                    SubCategoryId = report.SubCategory.Id,
                    Id = report.Id
                }).Count > 0;

            // Reached when there is no subcategory or its status is not Exist.
            if (report.Category != null && report.Category.Status == CategoryStatus.Exist)
                return Query<dynamic>(Queries.CheckReportExistsInCategory, new
                {
                    Name = report.Name,
                    CategoryId = report.Category.Id,
                    Id = report.Id
                }).Count > 0;

            // The uncategorized check is further scoped by report type, tenant and the global
            // flag; note the id goes in as ReportId here, not Id.
            return Query<dynamic>(Queries.CheckReportExistsWithoutCategorization, new
            {
                Name = report.Name,
                ReportId = report.Id,
                Type = report.Type,
                TenantId = report.TenantId,
                IsGlobal = report.IsGlobal
            }).Count > 0;
        }

        /// <summary>
        /// The whole definition is passed as the parameter object, so Dapper binds its properties
        /// by name. It returns the first matching Report, or null when none match.
        /// </summary>
        public Report ReportExistsBySourceId(ReportDefinition report)
        {
            return Query<Report>(Queries.CheckReportExistBySourceId, report).FirstOrDefault();
        }
        public Dashboard DashboardExistsBySourceId(DashboardDefinition dashboard)
        {
            return Query<Dashboard>(Queries.CheckDashboardExistBySourceId, dashboard).FirstOrDefault();
        }

        /// <summary>
        /// Unlike ReportExists, the scope is chosen only by whether SubCategoryId or CategoryId is
        /// non-null; no category status is checked.
        /// </summary>
        public bool DashboardExists(DashboardDefinition dashboardDefinition)
        {

            if (dashboardDefinition.SubCategoryId != null)
                return Query<dynamic>(Queries.CheckDashboardExistsInSubCategory, new
                {
                    dashboardDefinition.Name,
                    dashboardDefinition.SubCategoryId,
                    dashboardDefinition.Id
                }).Count > 0;
            if (dashboardDefinition.CategoryId != null)
                return Query<dynamic>(Queries.CheckDashboardExistsInCategory, new
                {
                    dashboardDefinition.Name,
                    dashboardDefinition.CategoryId,
                    dashboardDefinition.Id
                }).Count > 0;

            return Query<dynamic>(Queries.CheckDashboardExistsWithoutCategorization, new
            {
                dashboardDefinition.Name,
                dashboardDefinition.Id,
                dashboardDefinition.TenantId,
                dashboardDefinition.IsGlobal
            }).Count > 0;
        }

        /// <summary>
        /// Returns true when fewer rows match than ids were given. Example: 3 ids and a scalar of 2
        /// give true; an empty list gives false. The scalar must be a boxed int, or the cast
        /// throws.
        /// </summary>
        public bool DetectDashboardFielterFieldChange(List<Guid> listDashboardFilterFieldId)
        {
            var query = Queries.DetectDashboardFielterFieldChange(listDashboardFilterFieldId);
            var result = (int) ExecuteScalar(query);
            return result < listDashboardFilterFieldId.Count;
        }
    }
}
