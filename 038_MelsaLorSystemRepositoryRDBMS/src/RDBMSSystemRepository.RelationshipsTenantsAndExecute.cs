/*
 * Reads and writes relationship, tenant and system-setting rows in a relational store through
 * Dapper, using a small set of protected Query and Execute helpers at the end of the file. Each
 * helper opens its own connection via OpenConnection, runs one command and disposes the
 * connection. When no timeout is given, the helpers use SystemRepoSettings.CommandTimeout. SQL
 * comes from Queries members, either fixed text bound to anonymous parameter objects or text built
 * from id lists. Writes that must succeed or fail together run inside a TransactionScope, and
 * connections opened inside it join that ambient transaction where the provider supports this.
 */
using Dapper;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.Permissions;
using MelsaLor.Framework.Models.Setting;
using MelsaLor.Logging;
using MelsaLor.Resource;
using MelsaLor.SystemRepository;
using MelsaLor.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Transactions;

namespace MelsaLor.SystemRepository.RDBMS
{
    public abstract partial class RDBMSSystemRepository : ISystemRepository
    {
        #region Relationship
        /// <summary>
        /// Gets the page through GetRelationships, then changes each item in place, replacing each
        /// name with its alias whenever the alias is non-empty. For example, JoinFieldName
        /// "cust_id" with JoinFieldAlias "Customer" becomes "Customer". A null or empty alias
        /// leaves the name unchanged.
        /// </summary>
        public PagedResult<List<Relationship>> GetReportRelationships(RelationshipPagedRequest pageRequest)
        {
            var pagedResult = GetRelationships(pageRequest);
            foreach (var item in pagedResult.Result)
            {
                if (!string.IsNullOrEmpty(item.JoinQuerySourceAlias))
                {
                    item.JoinQuerySourceName = item.JoinQuerySourceAlias;
                }

                if (!string.IsNullOrEmpty(item.JoinFieldAlias))
                {
                    item.JoinFieldName = item.JoinFieldAlias;
                }

                if (!string.IsNullOrEmpty(item.ForeignQuerySourceAlias))
                {
                    item.ForeignQuerySourceName = item.ForeignQuerySourceAlias;
                }

                if (!string.IsNullOrEmpty(item.ForeignFieldAlias))
                {
                    item.ForeignFieldName = item.ForeignFieldAlias;
                }
            }
            return pagedResult;
        }

        public List<Relationship> GetRelationshipsByQuerySource(List<Guid> querySourceIds)
        {
            var sql = Queries.GetRelationshipsByQuerySource(querySourceIds);
            return Query<Relationship>(sql);
        }

        public List<Relationship> GetRelationshipsByQuerySourceTwoWay(List<Guid> querySourceIds, string filterLogic = "or")
        {
            // An empty id list returns an empty list without querying, so no SQL is built from an
            // empty set.
            if (!querySourceIds.Any())
            {
                return new List<Relationship>();
            }
            // Reduces filterLogic to exactly "and" or "or" before it enters the SQL text. Any
            // other input, such as "xor", becomes "or", so no caller-supplied text is spliced into
            // the statement.
            filterLogic = string.Equals(filterLogic, "and", StringComparison.OrdinalIgnoreCase) ? "and" : "or";
            var sql = string.Format(Queries.GetRelationshipsByQuerySourceTwoWay(querySourceIds), filterLogic);
            return Query<Relationship>(sql);
        }

        public List<QuerySourceField> GetQuerySourceFieldTelteraDataType(List<Guid?> querySourceFieldIds)
        {
            var sql = Queries.GetQuerySourceFieldTelteraDataType(querySourceFieldIds);
            return Query<QuerySourceField>(sql);
        }

        public bool UpdateRelationships(List<Relationship> relationships)
        {
            // Updates and inserts share one scope, so an exception before Complete also rolls back
            // any updates already run.
            using (var scope = new TransactionScope())
            {
                // NeedUpdate decides the path: true items go to the update statement, and false
                // items are inserted as new rows.
                var updateItems = relationships.Where(r => r.NeedUpdate).ToList();
                var addItems = relationships.Where(r => !r.NeedUpdate).ToList();

                // Update relationship
                if (updateItems.Count > 0)
                {
                    // Passing a list makes Dapper run the statement once per item and return the
                    // total rows affected.
                    var result = Execute(Queries.UpdateRelationship, updateItems);
                    // Fewer affected rows than items means some row no longer matched. For
                    // example, 3 items with a result of 2 fails here. The exception leaves the
                    // scope uncompleted, which undoes the whole batch.
                    if (result != updateItems.Count)
                    {
                        throw new ConcurrentConflictException(Messages.ConcurrencyUpdateOccur);
                    }
                }

                // Add relationship one by one
                if (addItems.Count > 0)
                {
                    // New ids are set on the caller's own objects, so the caller can read them
                    // after the call.
                    addItems.ForEach(r => r.Id = Guid.NewGuid());
                    Execute(Queries.AddRelationship, addItems);
                }

                scope.Complete();
            }

            // Returns true whenever it returns at all, because failures surface only as
            // exceptions.
            return true;
        }

        public Guid? GetTenantIdFromConnection(Guid connectionId)
        {
            // Returns null when the connection has no row.
            return Query<Guid?>(Queries.GetTenantIdFromConnection, new { connectionId }).FirstOrDefault();
        }

        public bool DeleteRelationship(Guid relationshipId)
        {
            var result = Execute(Queries.DeleteRelationship, new { relationshipId });
            // Returns true only when exactly one row was deleted, and false when none matched.
            return result == 1;
        }

        public virtual int DeleteRelationship(List<Guid> relationshipIds)
        {
            // An empty list returns 0 without touching the database.
            if (!relationshipIds.Any())
            {
                return 0;
            }

            return Execute(Queries.DeleteRelationshipByIds(relationshipIds));
        }

        public Relationship GetRelationshipById(Guid relationshipId)
        {
            return Query<Relationship>(Queries.GetRelationshipById, new { relationshipId }).FirstOrDefault();
        }
        #endregion Relationship

        #region Tenant
        public List<Tenants> GetAllTenants()
        {
            return Query<Tenants>(Queries.GetAllTenants);
        }

        public Tenants GetTenantById(Guid? tenantId)
        {
            var tenant = Query<Tenants>(Queries.GetTenantById, new { tenantId }).FirstOrDefault();
            if (tenant != null)
            {
                // A tenant read without permissions gets an empty Permission, so callers can use
                // it without a null check. A missing tenant is still returned as null.
                tenant.Permission = tenant.Permission ?? new Permission();
            }

            return tenant;
        }

        public Tenants GetTenantByTenantID(string tenantID)
        {
            // The string tenantID is bound to the parameter named Id.
            return Query<Tenants>(Queries.GetTenantByTenantID, new { Id = tenantID }).FirstOrDefault();
        }

        public Tenants GetTenantByName(string name)
        {
            return Query<Tenants>(Queries.GetTenantByName, new { searchKey = name }).FirstOrDefault();
        }

        public virtual int AddTenant(Tenants tenant)
        {

            return Insert(tenant);
        }

        public virtual bool UpdateTenant(Tenants tenant, List<RoleDetail> roles)
        {
            // The tenant update and the role permission updates commit together or not at all. A
            // null or empty roles list skips the role statement.
            using (var scope = new TransactionScope())
            {
                Update(tenant);
                if (roles != null && roles.Count > 0)
                {
                    Execute(Queries.UpdateRolePermission, roles);
                }

                scope.Complete();
            }

            return true;
        }

        public int UpdateTenantActivationStatus(Tenants tenant)
        {
            return Execute(Queries.UpdateTenantActivationStatus, tenant);
        }

        public virtual bool DeleteTenant(Guid tenantId)
        {
            var result = 0;
            // The delete SQL is generated before the scope opens. The method returns true if the
            // statement affected at least one row.
            var sql = GenerateDeleteTenantQuery(tenantId);
            using (var scope = new TransactionScope())
            {
                result += Execute(sql);
                scope.Complete();
            }

            return result > 0;
        }

        public List<Tenants> GetTenantByActivationStatus(bool active)
        {
            return Query<Tenants>(Queries.GetTenantByActivationStatus, new { active });
        }
        #endregion Tenant

        #region System Setting
        public int UpdateGlobalSetting(GlobalSetting setting)
        {
            // Converts the global setting into system-setting rows. Execute then runs the update
            // once per row and returns the summed count.
            var settings = setting.ToUpdatedSystemSettings();
            return Execute(Queries.UpdateSystemSetting, settings);
        }
        #endregion System Setting

        #region Execute
        /// <summary>
        /// The command type is chosen in order: an explicit commandType wins; otherwise
        /// isStoredProcedure true or isTextCommand false gives StoredProcedure; otherwise Text.
        /// Setting unbuffered to true turns off buffering, but AsList still reads every row before
        /// the connection is disposed.
        /// </summary>
        protected virtual List<T> Query<T>(string sql, object param = null, IDbTransaction transaction = null,
            bool buffered = true, int? commandTimeout = null, bool isStoredProcedure = false,
            bool unbuffered = false, bool isTextCommand = true, CommandType? commandType = null)
        {
            commandTimeout = commandTimeout ?? SystemRepoSettings.CommandTimeout;
            using (var connection = OpenConnection(""))
            {
                return connection.Query<T>(sql, param, transaction, buffered && !unbuffered, commandTimeout,
                    commandType ?? (isStoredProcedure || !isTextCommand ? CommandType.StoredProcedure : CommandType.Text)).AsList();
            }
        }

        /// <summary>
        /// Query whose third argument says whether rows are read without waiting for other
        /// writers' locks (read uncommitted) instead of a transaction.
        /// </summary>
        protected List<T> Query<T>(string sql, object param, bool useNoLock)
        {
            if (!useNoLock)
            {
                return Query<T>(sql, param);
            }
            // Inside the ReadUncommitted scope, the connection opened by the inner Query joins the
            // ambient transaction, so its read does not wait on other writers' locks.
            using (var scope = new System.Transactions.TransactionScope(System.Transactions.TransactionScopeOption.Required,
                new System.Transactions.TransactionOptions { IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted }))
            {
                var rows = Query<T>(sql, param);
                // Completes the scope before returning the rows already read. Disposing the scope
                // without Complete would roll back the ambient transaction.
                scope.Complete();
                return rows;
            }
        }

        protected List<T> Query<T>(string sql, bool useNoLock)
        {
            return Query<T>(sql, null, useNoLock);
        }

        protected virtual int Execute(string sql, object param = null, IDbTransaction transaction = null, int? commandTimeout = null)
        {
            // Uses the same timeout default as Query. The command type is always Text, so this
            // helper cannot call stored procedures.
            commandTimeout = commandTimeout ?? SystemRepoSettings.CommandTimeout;
            using (var connection = OpenConnection(""))
            {
                return connection.Execute(sql, param, transaction, commandTimeout, CommandType.Text);
            }
        }

        /// <summary>
        /// Runs a delete or update statement the query commands wrote, bound to the given object.
        /// </summary>
        protected virtual int Delete(string sql, object param = null)
        {
            return Execute(sql, param);
        }

        protected virtual int Update(string sql, object param = null)
        {
            return Execute(sql, param);
        }

        /// <summary>
        /// True when the query gives any row.
        /// </summary>
        protected virtual bool Any(string sql, object param = null)
        {
            // Reads all matching rows into a list just to count them, so a query that matches many
            // rows costs a full read.
            return Query<dynamic>(sql, param).Count > 0;
        }

        /// <summary>
        /// Runs the statement once for each item (Dapper's list execution) and gives the rows
        /// affected in all.
        /// </summary>
        protected virtual int BulkExecute<T>(string sql, IEnumerable<T> items, IDbTransaction transaction = null)
        {
            // Passing the sequence as the parameter object is what makes Dapper repeat the
            // statement once per item.
            return Execute(sql, items, transaction);
        }

        protected virtual object ExecuteScalar(string sql, object param = null, IDbTransaction transaction = null)
        {
            using (var connection = OpenConnection(""))
            {
                // No timeout is passed here, so the provider's default applies instead of
                // SystemRepoSettings.CommandTimeout.
                return connection.ExecuteScalar(sql, param, transaction, commandType: CommandType.Text);
            }
        }
        #endregion
    }
}
