/*
 * Reads connections and roles from the repository's stored queries. GetConnection loads a
 * connection by id and, when detail is asked for, fills it in layers: categories, then each
 * category's query sources, then the fields of all those sources in one batch, then the
 * relationships among them. The name and connection-string lookups pick a system or tenant query
 * by whether a tenant id is given. GetRoleById reuses the list-based role lookup with a single id.
 */
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelsaLor.SystemRepository.RDBMS
{
    public abstract partial class RDBMSSystemRepository : ISystemRepository
    {
        /// <summary>
        /// Loads a connection; with its detail, also its categories, their query sources with
        /// their fields, and the relationships between those sources.
        /// </summary>
        public Connection GetConnection(Guid connectionId, bool loadConnectionDetail = true)
        {
            // With no matching row this is null, and the method returns before any detail is
            // loaded.
            var connection = Query<Connection>(Queries.GetConnectionById, new { id = connectionId }).FirstOrDefault();
            if (connection == null)
            {
                return null;
            }

            // Set before the early return, so both the plain and the detailed result carry the
            // name as loaded.
            connection.OriginalName = connection.Name;
            if (!loadConnectionDetail)
            {
                return connection;
            }

            connection.QuerySourceCategories = GetQuerySourceCategoryByConnectionIds(new List<Guid> { connectionId });
            foreach (var category in connection.QuerySourceCategories)
            {
                category.QuerySources = GetQuerySourceByCategory(category.Id);
            }

            var querySources = connection.QuerySourceCategories.SelectMany(c => c.QuerySources).ToList();
            // One query fetches the fields of every source, and the next line splits them by
            // QuerySourceId; a source with no fields gets an empty list.
            var fields = GetQuerySourceFields(querySources.Select(s => s.Id).ToList());
            querySources.ForEach(s => s.QuerySourceFields = fields.Where(f => f.QuerySourceId == s.Id).ToList());
            // With no sources, the relationship query is skipped and an empty list is used.
            connection.Relationships = querySources.Any()
                ? GetRelationshipsByQuerySource(querySources.Select(s => s.Id).ToList())
                : new List<Relationship>();
            return connection;
        }

        /// <summary>
        /// A system connection when tenantId is null, else the tenant's.
        /// </summary>
        public Connection GetConnectionByName(string connectionName, Guid? tenantId)
        {
            // TenantId is still passed, as null, when the system query is chosen.
            var sql = tenantId == null ? Queries.GetSystemConnectionByName : Queries.GetTenantConnectionByName;
            return Query<Connection>(sql, new { Name = connectionName, TenantId = tenantId }).FirstOrDefault();
        }

        public Connection GetConnectionByConnectionString(string connectionString, Guid? tenantId)
        {
            var sql = tenantId == null ? Queries.GetSystemConnectionByConnectionString : Queries.GetTenantConnectionByConnectionString;
            return Query<Connection>(sql, new { ConnectionString = connectionString, TenantId = tenantId }).FirstOrDefault();
        }

        /// <summary>
        /// A role by its id; with loadUser, also the users that have it.
        /// </summary>
        public RoleDetail GetRoleById(Guid roleId, bool loadUser = true)
        {
            // An unknown id gives null here, so no users are loaded and null is returned.
            var role = GetRolesByRoleIds(new List<Guid> { roleId }).FirstOrDefault();
            if (role != null && loadUser)
            {
                role.Users = GetUsersByRole(roleId);
            }

            return role;
        }
    }
}
