/*
 * Builds the SQL command text for storing and reading connections, query sources and their
 * categories and fields, relationships, tenants, users, roles, reports and dashboards. Most
 * members are read-only properties. Each one takes the SELECT or INSERT generated for a model type
 * and adds a WHERE clause. The methods that take id lists splice in a condition built from those
 * ids by CustomizeFilterInCondition. Columns, Params and NullableEquals are the shared building
 * blocks: the first two turn one column array into matching INSERT column and value lists, and
 * NullableEquals lets a null tenant select rows that have no tenant. Every string is rebuilt on
 * each call and every member is virtual, so a subclass can replace any of them.
 */
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Dashboard;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelsaLor.SystemRepository.RDBMS
{
    /// <summary>
    /// Command text of the setup, connection, data model, report, dashboard, user, role and
    /// tenant members, written from the Dapper parameters of their callers and the columns of the
    /// models they map to. Values travel as parameters.
    /// </summary>
    public abstract partial class QueryCommandBase
    {
        /// <summary>
        /// Quoted, comma-separated columns.
        /// </summary>
        protected string Columns(params string[] columns)
        {
            // Each name goes through Q before the join, so the result lines up, position by
            // position, with Params called on the same array. The INSERT members pass one array to
            // both so that columns and values stay in the same order.
            return string.Join(", ", columns.Select(Q));
        }

        /// <summary>
        /// Comma-separated parameters named as the columns.
        /// </summary>
        protected string Params(params string[] columns)
        {
            // Each name goes through FormatParam, so the caller's parameter object must carry a
            // member named after every listed column.
            return string.Join(", ", columns.Select(FormatParam));
        }

        /// <summary>
        /// "column = @param" for a nullable parameter: NULL matches NULL.
        /// </summary>
        protected string NullableEquals(string column, string param)
        {
            // In SQL, equality against NULL is never true, so a plain column = param finds no rows
            // without a tenant when the caller binds null. Example: NullableEquals(Q("TenantId"),
            // "TenantId") gives (col = p OR (col IS NULL AND p IS NULL)), where p is
            // FormatParam("TenantId"). A null binding selects rows with no tenant, and a Guid
            // selects that tenant's rows.
            return string.Format("({0} = {1} OR ({0} IS NULL AND {1} IS NULL))", column, FormatParam(param));
        }

        /// <summary>
        /// The same array feeds both the column list and the value list of the category insert, so
        /// the insert stays aligned whatever the order. Reordering it does change the column order
        /// of the category selects that reuse it.
        /// </summary>
        private static readonly string[] QuerySourceCategoryColumns = { "Id", "Name", "ParentCategoryId", "ConnectionId", "PhysicalChange", "Deleted", "UserCreated" };

        /// <summary>
        /// Shared by AddQuerySource, the query source selects and GetQuerySourceTable. A name here
        /// without a matching public property on QuerySource is left out of that DataTable but
        /// still bound by the insert.
        /// </summary>
        private static readonly string[] QuerySourceColumns = { "Id", "Name", "Type", "ParentQuerySourceId", "CategoryId", "Selected", "Deleted", "ConnectionId", "DataSourceCategoryId", "Alias", "OriginalAlias", "OriginalQuerySourceId", "ExtendedProperties", "PhysicalChange", "Approval", "CustomDefinition", "IsCustomQuerySource", "Disabled", "Modified", "UserCreated" };

        #region Setup

        public virtual string GetAllSystemSettings
        {
            get { return GenerateSelectAllQuery<SystemSetting>(); }
        }

        #endregion

        #region Connections

        public virtual string SelectAllConnection
        {
            get { return GenerateSelectAllQuery<Connection>(); }
        }

        public virtual string SelectAllSystemConnection
        {
            // System connections are the ones with no tenant. IS NULL is used because = can never
            // match a missing value.
            get { return string.Format("{0} WHERE {1} IS NULL", GenerateSelectAllQuery<Connection>(), Q("TenantId")); }
        }

        public virtual string SelectAllTenantConnection
        {
            // Uses plain equality, so binding a null tenantId returns no rows; system connections
            // come only from SelectAllSystemConnection.
            get { return string.Format("{0} WHERE {1} = {2}", GenerateSelectAllQuery<Connection>(), Q("TenantId"), FormatParam("tenantId")); }
        }

        public virtual string AddConnection
        {
            get { return GenerateInsertQuery<Connection>(); }
        }

        public virtual string UpdateConnection
        {
            get { return GenerateUpdateQuery<Connection>(); }
        }

        public virtual string GetConnectionById
        {
            get { return string.Format("{0} WHERE {1} = {2}", GenerateSelectAllQuery<Connection>(), Q("Id"), FormatParam("id")); }
        }

        public virtual string GetSystemConnectionByName
        {
            get { return string.Format("{0} WHERE {1} = {2} AND {3} IS NULL", GenerateSelectAllQuery<Connection>(), Q("Name"), FormatParam("Name"), Q("TenantId")); }
        }

        public virtual string GetTenantConnectionByName
        {
            // The system and tenant lookups by name differ only in the tenant test. A caller whose
            // tenant may be null has to pick between them, because = against a null @TenantId
            // matches nothing.
            get { return string.Format("{0} WHERE {1} = {2} AND {3} = {4}", GenerateSelectAllQuery<Connection>(), Q("Name"), FormatParam("Name"), Q("TenantId"), FormatParam("TenantId")); }
        }

        public virtual string GetSystemConnectionByConnectionString
        {
            get { return string.Format("{0} WHERE {1} = {2} AND {3} IS NULL", GenerateSelectAllQuery<Connection>(), Q("ConnectionString"), FormatParam("ConnectionString"), Q("TenantId")); }
        }

        public virtual string GetTenantConnectionByConnectionString
        {
            get { return string.Format("{0} WHERE {1} = {2} AND {3} = {4}", GenerateSelectAllQuery<Connection>(), Q("ConnectionString"), FormatParam("ConnectionString"), Q("TenantId"), FormatParam("TenantId")); }
        }

        /// <summary>
        /// Counts the other connections of the same scope (tenant, or system when TenantId is
        /// null) that carry the name; zero means the name is free.
        /// </summary>
        public virtual string IsUniqueConnectionName
        {
            get
            {
                // Excluding the connection's own Id lets an existing connection keep its name on
                // update. If the bound ConnectionId is null, Id <> NULL is never true and the
                // count is zero whatever the name, so a new connection needs a non-null id that
                // matches no row.
                return string.Format("SELECT COUNT(*) FROM {0} WHERE {1} = {2} AND {3} <> {4} AND {5}",
                    T("TelteraConnection"), Q("Name"), FormatParam("Name"), Q("Id"), FormatParam("ConnectionId"), NullableEquals(Q("TenantId"), "TenantId"));
            }
        }

        public virtual string GetConnectionByTenants(List<Guid> ids)
        {
            return string.Format("{0} WHERE {1}", GenerateSelectAllQuery<Connection>(), CustomizeFilterInCondition(Q("TenantId"), ids));
        }

        public virtual string UpdateVisibleConnection
        {
            get { return string.Format("UPDATE {0} SET {1} = {2} WHERE {3} = {4}", T("TelteraConnection"), Q("Visible"), FormatParam("Visible"), Q("Id"), FormatParam("Id")); }
        }

        #endregion

        #region Data model: categories, query sources, fields, relationships

        public virtual string AddQuerySourceCategory
        {
            // Binds every name in QuerySourceCategoryColumns, including Deleted and UserCreated,
            // so the parameter object must carry all of them.
            get { return string.Format("INSERT INTO {0} ({1}) VALUES ({2})", T("TelteraQuerySourceCategory"), Columns(QuerySourceCategoryColumns), Params(QuerySourceCategoryColumns)); }
        }

        public virtual string GetQuerySourceCategoryByConnectionIds(List<Guid> connectionIds)
        {
            // The categories of several connections come back in one list ordered by name only, so
            // same-named categories of different connections sit next to each other.
            return string.Format("SELECT {0} FROM {1} WHERE {2} ORDER BY {3}", Columns(QuerySourceCategoryColumns), T("TelteraQuerySourceCategory"),
                CustomizeFilterInCondition(Q("ConnectionId"), connectionIds), Q("Name"));
        }

        public virtual string AddQuerySource
        {
            get { return string.Format("INSERT INTO {0} ({1}) VALUES ({2})", T("TelteraQuerySource"), Columns(QuerySourceColumns), Params(QuerySourceColumns)); }
        }

        public virtual string GetQuerySourceByCategory
        {
            get { return string.Format("SELECT {0} FROM {1} WHERE {2} = {3} ORDER BY {4}", Columns(QuerySourceColumns), T("TelteraQuerySource"), Q("CategoryId"), FormatParam("categoryId"), Q("Name")); }
        }

        /// <summary>
        /// With selected null every source of the ids comes back, else only those whose Selected
        /// flag matches.
        /// </summary>
        public virtual string GetQuerySourceByIds(List<Guid> ids, bool? selected = true)
        {
            var sql = string.Format("SELECT {0} FROM {1} WHERE {2}", Columns(QuerySourceColumns), T("TelteraQuerySource"), CustomizeFilterInCondition(Q("Id"), ids));
            // The flag is written into the text with Literal rather than bound. True, false and
            // null therefore give three different commands, and the default of true keeps only
            // selected sources.
            return selected.HasValue ? string.Format("{0} AND {1} = {2}", sql, Q("Selected"), Literal(selected.Value)) : sql;
        }

        public virtual string AddQuerySourceField
        {
            get { return GenerateInsertQuery<QuerySourceField>(); }
        }

        public virtual string GetQuerySourceFieldByQuerySource
        {
            get { return string.Format("{0} WHERE {1} = {2} ORDER BY {3}", GenerateSelectAllQuery<QuerySourceField>(), Q("QuerySourceId"), FormatParam("querySourceId"), Q("Position")); }
        }

        public virtual string GetQuerySourceFieldByQuerySourceAndType
        {
            get
            {
                return string.Format("{0} WHERE {1} = {2} AND {3} = {4} ORDER BY {5}", GenerateSelectAllQuery<QuerySourceField>(),
                    Q("QuerySourceId"), FormatParam("querySourceId"), Q("Type"), FormatParam("type"), Q("Position"));
            }
        }

        public virtual string GetQuerySourceFieldsByQuerySource(List<Guid> ids)
        {
            // Fields of several sources come back ordered only by Position, so fields of different
            // sources interleave in the result.
            return string.Format("{0} WHERE {1} ORDER BY {2}", GenerateSelectAllQuery<QuerySourceField>(), CustomizeFilterInCondition(Q("QuerySourceId"), ids), Q("Position"));
        }

        public virtual string AddRelationship
        {
            get { return GenerateInsertQuery<Relationship>(); }
        }

        /// <summary>
        /// The relationships that join from one of the sources.
        /// </summary>
        public virtual string GetRelationshipsByQuerySource(List<Guid> ids)
        {
            return string.Format("{0} WHERE {1}", GenerateSelectAllQuery<Relationship>(), CustomizeFilterInCondition(Q("JoinQuerySourceId"), ids));
        }

        public virtual string GetRelationshipById
        {
            get { return string.Format("{0} WHERE {1} = {2}", GenerateSelectAllQuery<Relationship>(), Q("Id"), FormatParam("relationshipId")); }
        }

        public virtual string AddDataSourceCategory
        {
            get { return GenerateInsertQuery<DataSourceCategory>(); }
        }

        public virtual string GetDataSouceCategoryById
        {
            get { return string.Format("{0} WHERE {1} = {2}", GenerateSelectAllQuery<DataSourceCategory>(), Q("Id"), FormatParam("id")); }
        }

        public virtual string GetDataSouceCategoryByName
        {
            // The name check is scoped: a null TenantId compares against categories with no
            // tenant, and a Guid against that tenant's categories.
            get { return string.Format("{0} WHERE {1} = {2} AND {3}", GenerateSelectAllQuery<DataSourceCategory>(), Q("Name"), FormatParam("Name"), NullableEquals(Q("TenantId"), "TenantId")); }
        }

        public virtual string GetDataSourceCategories
        {
            get { return string.Format("{0} WHERE {1} ORDER BY {2}", GenerateSelectAllQuery<DataSourceCategory>(), NullableEquals(Q("TenantId"), "tenantId"), Q("Name")); }
        }

        #endregion

        #region Tenants, users, roles

        public virtual string GetAllTenants
        {
            get { return string.Format("{0} ORDER BY {1}", GenerateSelectAllQuery<Tenants>(), Q("Name")); }
        }

        public virtual string GetTenantById
        {
            get { return string.Format("{0} WHERE {1} = {2}", GenerateSelectAllQuery<Tenants>(), Q("Id"), FormatParam("tenantId")); }
        }

        public virtual string GetTenantByName
        {
            // Matches the name exactly with =. The searchKey parameter is not used as a pattern.
            get { return string.Format("{0} WHERE {1} = {2}", GenerateSelectAllQuery<Tenants>(), Q("Name"), FormatParam("searchKey")); }
        }

        public virtual string GetUserById
        {
            get { return string.Format("{0} WHERE {1} = {2}", GenerateSelectAllQuery<User>(), Q("Id"), FormatParam("Id")); }
        }

        public virtual string GetUsersByTenant
        {
            get { return string.Format("{0} WHERE {1} ORDER BY {2}", GenerateSelectAllQuery<User>(), NullableEquals(Q("TenantId"), "tenantId"), Q("UserName")); }
        }

        public virtual string GetUsersByRole
        {
            get
            {
                // Joins through TelteraUserRole and returns only the user columns. There is one
                // row per matching link row of the role.
                return string.Format("SELECT u.* FROM {0} u INNER JOIN {1} ur ON ur.{2} = u.{3} WHERE ur.{4} = {5}",
                    T("TelteraUser"), T("TelteraUserRole"), Q("UserId"), Q("Id"), Q("RoleId"), FormatParam("RoleId"));
            }
        }

        public virtual string GetRolesByUser
        {
            get
            {
                return string.Format("SELECT r.* FROM {0} r INNER JOIN {1} ur ON ur.{2} = r.{3} WHERE ur.{4} = {5}",
                    T("TelteraRole"), T("TelteraUserRole"), Q("RoleId"), Q("Id"), Q("UserId"), FormatParam("userId"));
            }
        }

        public virtual string GetRolesByTenant
        {
            get { return string.Format("{0} WHERE {1} ORDER BY {2}", GenerateSelectAllQuery<Role>(), NullableEquals(Q("TenantId"), "tenantId"), Q("Name")); }
        }

        public virtual string GetRolesByRoleIds(List<Guid> ids)
        {
            return string.Format("{0} WHERE {1}", GenerateSelectAllQuery<Role>(), CustomizeFilterInCondition(Q("Id"), ids));
        }

        public virtual string InsertRoleForUser
        {
            // The link row has its own Id besides the user and role keys, so the caller binds
            // three values.
            get { return string.Format("INSERT INTO {0} ({1}) VALUES ({2})", T("TelteraUserRole"), Columns("Id", "UserId", "RoleId"), Params("Id", "UserId", "RoleId")); }
        }

        #endregion

        #region Reports and dashboards

        /// <summary>
        /// A report of the same name in the subcategory, other than the report itself.
        /// </summary>
        public virtual string CheckReportExistsInSubCategory
        {
            // If @Id is bound as null, Id <> NULL is never true and the query returns nothing.
            get { return string.Format("SELECT {0} FROM {1} WHERE {2} = {3} AND {4} = {5} AND {0} <> {6}", Q("Id"), T("TelteraReport"), Q("Name"), FormatParam("Name"), Q("SubCategoryId"), FormatParam("SubCategoryId"), FormatParam("Id")); }
        }

        public virtual string CheckReportExistsInCategory
        {
            // Only reports filed directly in the category count here. Reports with a subcategory
            // are checked by CheckReportExistsInSubCategory instead.
            get { return string.Format("SELECT {0} FROM {1} WHERE {2} = {3} AND {4} = {5} AND {6} IS NULL AND {0} <> {7}", Q("Id"), T("TelteraReport"), Q("Name"), FormatParam("Name"), Q("CategoryId"), FormatParam("CategoryId"), Q("SubCategoryId"), FormatParam("Id")); }
        }

        /// <summary>
        /// An uncategorized report or template of the same name and type in the same scope: the
        /// tenant's, or the global ones.
        /// </summary>
        public virtual string CheckReportExistsWithoutCategorization
        {
            get
            {
                // This check excludes the report itself through @ReportId, not @Id as the two
                // category checks do. A clash must also match Type, the tenant scope and IsGlobal.
                return string.Format("SELECT {0} FROM {1} WHERE {2} = {3} AND {4} = {5} AND {6} IS NULL AND {0} <> {7} AND {8} AND {9} = {10}",
                    Q("Id"), T("TelteraReport"), Q("Name"), FormatParam("Name"), Q("Type"), FormatParam("Type"), Q("CategoryId"), FormatParam("ReportId"),
                    NullableEquals(Q("TenantId"), "TenantId"), Q("IsGlobal"), FormatParam("IsGlobal"));
            }
        }

        public virtual string CheckDashboardExistsInSubCategory
        {
            get { return string.Format("SELECT {0} FROM {1} WHERE {2} = {3} AND {4} = {5} AND {0} <> {6}", Q("Id"), T("TelteraDashboard"), Q("Name"), FormatParam("Name"), Q("SubCategoryId"), FormatParam("SubCategoryId"), FormatParam("Id")); }
        }

        public virtual string CheckDashboardExistsInCategory
        {
            get { return string.Format("SELECT {0} FROM {1} WHERE {2} = {3} AND {4} = {5} AND {6} IS NULL AND {0} <> {7}", Q("Id"), T("TelteraDashboard"), Q("Name"), FormatParam("Name"), Q("CategoryId"), FormatParam("CategoryId"), Q("SubCategoryId"), FormatParam("Id")); }
        }

        public virtual string CheckDashboardExistsWithoutCategorization
        {
            get
            {
                // Unlike the report check, there is no Type test. Any uncategorized dashboard with
                // the same name, tenant scope and IsGlobal value counts as a clash.
                return string.Format("SELECT {0} FROM {1} WHERE {2} = {3} AND {4} IS NULL AND {0} <> {5} AND {6} AND {7} = {8}",
                    Q("Id"), T("TelteraDashboard"), Q("Name"), FormatParam("Name"), Q("CategoryId"), FormatParam("Id"),
                    NullableEquals(Q("TenantId"), "TenantId"), Q("IsGlobal"), FormatParam("IsGlobal"));
            }
        }

        public virtual string InsertDashboardDefinition
        {
            get { return GenerateInsertQuery<Dashboard>(); }
        }

        public virtual string GetDashboardById
        {
            get { return string.Format("{0} WHERE {1} = {2}", GenerateSelectAllQuery<Dashboard>(), Q("Id"), FormatParam("Id")); }
        }

        public virtual string InsertReportDefinition
        {
            get { return GenerateInsertQuery<Report>(); }
        }

        #endregion

        #region More connection, user and role look-ups

        /// <summary>
        /// Deletes a connection with its relationships, fields, query sources and categories.
        /// Each statement ends with a semicolon, so the text can be appended to others (the tenant
        /// delete joins several).
        /// </summary>
        public virtual string GenerateDeleteConnectionQuery(Guid connectionId)
        {
            // The connection id is written into the text through Literal, so the result needs no
            // bound parameters and can be joined to other statement text.
            var id = Literal(connectionId);
            var sources = string.Format("SELECT {0} FROM {1} WHERE {2} = {3}", Q("Id"), T("TelteraQuerySource"), Q("ConnectionId"), id);
            // The order matters. Relationships and fields find their rows through the sources
            // subquery, so they must be deleted before the sources. If the sources went first, the
            // subquery would be empty and those rows would remain. Relationships go when either
            // side belongs to the connection, and categories and the connection itself go last.
            return string.Format("DELETE FROM {0} WHERE {1} IN ({5}) OR {2} IN ({5});\r\n" +
                                 "DELETE FROM {3} WHERE {4} IN ({5});\r\n" +
                                 "DELETE FROM {6} WHERE {7} = {8};\r\n" +
                                 "DELETE FROM {9} WHERE {7} = {8};\r\n" +
                                 "DELETE FROM {10} WHERE {11} = {8};\r\n",
                T("TelteraRelationship"), Q("JoinQuerySourceId"), Q("ForeignQuerySourceId"),
                T("TelteraQuerySourceField"), Q("QuerySourceId"), sources,
                T("TelteraQuerySource"), Q("ConnectionId"), id,
                T("TelteraQuerySourceCategory"),
                T("TelteraConnection"), Q("Id"));
        }

        public virtual string CountVisibleConnection
        {
            // Visible is compared with a literal written into the text, and the tenant through
            // NullableEquals, so a null tenantId counts the visible system connections.
            get { return string.Format("SELECT COUNT(*) FROM {0} WHERE {1} = {2} AND {3}", T("TelteraConnection"), Q("Visible"), BooleanLiteral(true), NullableEquals(Q("TenantId"), "tenantId")); }
        }

        public virtual string GetTenantIdFromConnection
        {
            get { return string.Format("SELECT {0} FROM {1} WHERE {2} = {3}", Q("TenantId"), T("TelteraConnection"), Q("Id"), FormatParam("connectionId")); }
        }

        public virtual string GetAllRole
        {
            // The parameter here is named tenant_ID, not tenantId as in the other tenant filters,
            // so callers must bind exactly that name.
            get { return string.Format("{0} WHERE {1} ORDER BY {2}", GenerateSelectAllQuery<Role>(), NullableEquals(Q("TenantId"), "tenant_ID"), Q("Name")); }
        }

        public virtual string GetAllUser
        {
            get { return string.Format("{0} WHERE {1} ORDER BY {2}", GenerateSelectAllQuery<User>(), NullableEquals(Q("TenantId"), "tenant_ID"), Q("UserName")); }
        }

        public virtual string GetUserByUserNameAndTenantId
        {
            get { return string.Format("{0} WHERE {1} = {2} AND {3}", GenerateSelectAllQuery<User>(), Q("UserName"), FormatParam("UserName"), NullableEquals(Q("TenantId"), "TenantId")); }
        }

        public virtual string GetReportsOfSpecificCategory
        {
            // The single @cid is compared with both keys. A category id finds the reports filed
            // directly under it, and a subcategory id finds the reports filed under that
            // subcategory.
            get { return string.Format("{0} WHERE {1} = {2} OR {3} = {2}", GenerateSelectAllQuery<Report>(), Q("CategoryId"), FormatParam("cid"), Q("SubCategoryId")); }
        }

        #endregion
    }
}
