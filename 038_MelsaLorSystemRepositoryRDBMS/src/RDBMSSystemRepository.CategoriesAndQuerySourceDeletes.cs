/*
 * Provides data access for report categories, report lookups and query-source deletes in a
 * relational system repository, built on the class's Query and Execute helpers and SQL text held
 * in Queries. Several SQL builders return templates that are completed with string.Format, which
 * inserts DatabaseUtils.GetMaxStringLength() into the text. Writes spanning more than one
 * statement run inside an ambient TransactionScope, so they commit together or not at all. Some
 * updates and deletes compare the affected-row count with what they expect and throw
 * ConcurrentConflictException on a mismatch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dapper;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Utility;

namespace MelsaLor.SystemRepository.RDBMS
{
    public abstract partial class RDBMSSystemRepository : ISystemRepository    
    {
        #region Procedural

        /// <summary>
        /// Inserts the category and, when roles are given, updates their permissions. It returns
        /// true whenever no exception escapes.
        /// </summary>
        public virtual bool AddCategory(Category category, List<RoleDetail> roles)
        {
            // Forced to false before the insert, so a reused object is always stored as not
            // deleted.
            category.Deleted = false;
            
            // If Complete is never reached, disposing the scope rolls back both the insert and the
            // permission update.
            using (var transactionScope = new System.Transactions.TransactionScope())
            {
                Execute(Queries.AddCategory, category);

                // Update permission for roles
                if (roles != null && roles.Count > 0)
                {
                    Execute(Queries.UpdateRolePermission, roles);
                }

                transactionScope.Complete();
            }

            return true;
        }

        public Category GetCategory(Guid? tenantId, string categoryName, CategoryType type, bool isGlobal = false)
        {
            // Yields null when no category matches.
            return Query<Category>(Queries.GetCategory, new { tenantId, categoryName, type, isGlobal }).FirstOrDefault();
        }

        public List<Category> GetCategoryByIds(List<Guid> categoryIds)
        {
            return Query<Category>(Queries.GetCategoryByIds(categoryIds));
        }

        public List<Category> GetAllReportCategories(Guid? tenantId)
        {
            // Rows are read as untyped objects and regrouped by MoveReportToSpecificCategory, here
            // with a default-constructed search criteria.
            var reportCategories = Query<object>(Queries.GetAllReportCategories, new { tenantId }).ToList();
            return MoveReportToSpecificCategory(reportCategories, new MelsaLor.Framework.Models.SearchCriterias.ReportDashboardSearchCriteria());
        }

        public List<Report> GetReportByIds(Guid? tenantId, List<Guid> ids, bool isSourceId = false)
        {
            // An empty id list returns an empty result without querying the database.
            if (!ids.Any())
            {
                return new List<Report>();
            }

            // Chooses the column the ids are matched against. For example, false gives "r.Id" and
            // true gives "r.SourceId".
            string propertyName = isSourceId ? "SourceId" : "Id";

            // The id filter is built into the template first. Then the max string length is
            // formatted into the resulting text.
            var sql = string.Format(Queries.GetReportByIds(string.Format("r.{0}", propertyName), ids), DatabaseUtils.GetMaxStringLength());
            // Each untyped row is converted to a Report with ConvertTo.
            return Query<object>(sql, new { tenantId }).Select(v => v.ConvertTo<Report>()).ToList();
        }

        public ReportDefinition GetReportById(Guid id)
        {
            // Reuses the list-based query with a single id. The result is null when nothing
            // matches, and it is passed to RefreshReportParam in either case.
            var sql = string.Format(Queries.GetReportInfoById(new List<Guid>() { id }), DatabaseUtils.GetMaxStringLength());
            var result = Query<ReportDefinition>(sql).FirstOrDefault();
            RefreshReportParam(result);
            return result;
        }

        public List<ReportDefinition> GetReportDefinitionsBySourceId(Guid[] sourceIds, Guid? tenantId)
        {
            var sourceIdsCommaSeparated = Queries.GetReportsBySourceIds(sourceIds.ToList());
            return Query<ReportDefinition>(sourceIdsCommaSeparated, new { tenantId });
        }

        public List<ReportPartDefinition> GetReportPartDefinitionsBySourceId(Guid[] sourceIds, Guid? tenantId)
        {
            var sourceIdsCommaSeparated = Queries.GetReportPartsBySourceIds(sourceIds.ToList());
            return Query<ReportPartDefinition>(sourceIdsCommaSeparated, new { tenantId });
        }

        /// <summary>
        /// Unlike the single-id overload, this one does not run RefreshReportParam on its results.
        /// </summary>
        public List<ReportDefinition> GetReportById(List<Guid> ids)
        {
            if (!ids.Any())
            {
                return new List<ReportDefinition>();
            }

            var sql = string.Format(Queries.GetReportInfoById(ids), DatabaseUtils.GetMaxStringLength());

            return Query<ReportDefinition>(sql).ToList();
        }

        public List<Category> GetCategories(Guid? tenantId, CategoryType type, bool isGlobal = false, string name = "")
        {
            // Both branches use the same SQL builder and differ only in whether name is bound as a
            // parameter.
            if (string.IsNullOrEmpty(name))
            {
                return Query<Category>(string.Format(Queries.GetCategories(name),DatabaseUtils.GetMaxStringLength()), new { tenantId, type, isGlobal });
            }
            else
            {
                return Query<Category>(string.Format(Queries.GetCategories(name),DatabaseUtils.GetMaxStringLength()), new { tenantId, type, isGlobal, name });
            }

        }

        public List<Category> GetSubCategories(Guid? parentId, string name = "")
        {
            if (string.IsNullOrEmpty(name))
            {
                return Query<Category>(string.Format(Queries.GetSubCategories(name),DatabaseUtils.GetMaxStringLength()), new { parentId });
            }
            else
            {
                return Query<Category>(string.Format(Queries.GetSubCategories(name),DatabaseUtils.GetMaxStringLength()), new { parentId, name });
            }
        }

        public Category GetSubCategory(Guid? parentId, string categoryName)
        {
            return Query<Category>(Queries.GetSubCategory, new { categoryName, parentId }).FirstOrDefault();
        }

        public bool UpdateConnectionColor(MelsaLor.Framework.Models.Schema.ConnectionColor connectionColor)
        {
            // The connection's Modified value is sent as concurrencyInfo. Zero rows updated is
            // treated as a concurrent change and throws, so this method either returns true or
            // throws.
            var numUpdated = this.Execute(Queries.UpdateConnectionColor, new { color = connectionColor.Color, id = connectionColor.ConnectionId, concurrencyInfo = connectionColor.Modified, lastModifiedDate = DateTime.UtcNow });
            if (numUpdated <= 0)
            {
                throw new MelsaLor.Framework.Exceptions.ConcurrentConflictException(Resource.Messages.ConcurrencyUpdateOccur);
            }
            return true;
        }


        public int DeleteQuerySourceCategory(List<QuerySourceCategory> querySourceCategory)
        {
            if (!querySourceCategory.Any())
            {
                return 0;
            }

            var res = Execute(Queries.DeleteQuerySourceCategoryById(querySourceCategory.Select(v => v.Id).ToList()));

            // Each id must delete exactly one row. For example, three items with only two rows
            // deleted throws ConcurrentConflictException.
            if (res != querySourceCategory.Count)
            {
                throw new MelsaLor.Framework.Exceptions.ConcurrentConflictException(Resource.Messages.ConcurrencyUpdateOccur);
            }
            
            return res;
        }

        public int DeleteQuerySource(List<QuerySource> querySources)
        {
            if (!querySources.Any())
            {
                return 0;
            }
            // Removes duplicates according to QuerySource's equality before the ids are handed to
            // DeleteQuerySourceById.
            querySources = querySources.Distinct().ToList();

            return DeleteQuerySourceById(querySources.Select(v => v.Id).ToList());
        }

        public bool DeleteCustomQuerySources(QuerySource querySource)
        {
            // The delete and the disabled-status update commit together. An exception from either
            // one leaves both undone.
            using (var transactionScope = new System.Transactions.TransactionScope())
            {
                DeleteQuerySource(new List<QuerySource> { querySource });
                SetQuerySourceDisabledStatus(querySource, true);
                transactionScope.Complete();
            }

            return true;
        }

        public int DeleteQuerySourceField(List<QuerySourceField> querySourceFields)
        {
            if (!querySourceFields.Any())
            {
                return 0;
            }

            // The whole list is passed as the parameter object. Unlike DeleteQuerySourceCategory,
            // the returned count is not checked against the list size.
            return Execute(Queries.DeleteQuerySourceFieldById, querySourceFields);
        }

        #endregion
    }
}
