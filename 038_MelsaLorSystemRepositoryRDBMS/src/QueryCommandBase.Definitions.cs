/*
 * Builds the SQL text for reads and writes on permissions, report and dashboard definitions,
 * query-source fields, connections, roles, categories and report history; each public member
 * returns a string, and its caller runs it with Dapper parameters. Members keyed by an id list put
 * the text of CustomizeFilterInCondition into their WHERE clause. Several members write a
 * doubled-brace {{0}} that string.Format turns into a literal {0}, which the caller must fill in
 * with a second string.Format before the text is valid SQL. Private helpers build fragments that
 * several public members share, and every public member is virtual, so a subclass can override any
 * single text.
 */
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Dashboard;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.SearchCriterias;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelsaLor.SystemRepository.RDBMS
{
    /// <summary>
    /// Command text of the access-right, definition, unique-name and connection-detail members keyed by id lists, written from their callers' Dapper parameters and the models they map to.
    /// </summary>
    public abstract partial class QueryCommandBase
    {

        #region Access rights, definitions and names by ids

        /// <summary>
        /// The permissions on the reports given to the user or to one of the user's roles;
        /// {0} is the user id the caller writes in.
        /// </summary>
        public virtual string GetReportListAccessRights(List<Guid> ids)
        {
            return UserAccessRights("ReportId", ids);
        }

        public virtual string GetDashboardListAccessRights(List<Guid> ids)
        {
            return UserAccessRights("DashboardId", ids);
        }

        /// <summary>
        /// Shared by the report and dashboard access-right lookups, which differ only in the id
        /// column matched against the list.
        /// </summary>
        private string UserAccessRights(string column, List<Guid> ids)
        {
            // A permission row matches if AssignedTo equals the user id directly, or equals the
            // text form of one of the user's role ids. Role and user ids are cast to CHAR(36), the
            // length of a hyphenated GUID, so they compare as text with AssignedTo. Each '{{0}}'
            // comes out as '{0}' inside quotes, so the caller's second Format writes the same user
            // id into both places.
            return string.Format("SELECT * FROM {0} WHERE {1} AND ({2} = '{{0}}' OR {2} IN (SELECT CAST({3} AS CHAR(36)) FROM {4} WHERE CAST({5} AS CHAR(36)) = '{{0}}'))",
                T("TelteraUserPermission"), CustomizeFilterInCondition(Q(column), ids), Q("AssignedTo"), Q("RoleId"), T("TelteraUserRole"), Q("UserId"));
        }

        /// <summary>
        /// The permissions on the reports ("Folder_ReportPermission") or dashboards of the list.
        /// </summary>
        public virtual string GetUserPermissionByDashboardReports(List<Guid> ids, string fieldName)
        {
            // The column is picked by a case-insensitive search for "Report" anywhere in
            // fieldName. For example, "Folder_ReportPermission" gives ReportId, while null, "" or
            // "DashboardPermission" give DashboardId.
            var column = fieldName != null && fieldName.IndexOf("Report", StringComparison.OrdinalIgnoreCase) >= 0 ? "ReportId" : "DashboardId";
            return string.Format("SELECT * FROM {0} WHERE {1} ORDER BY {2}", T("TelteraUserPermission"), CustomizeFilterInCondition(Q(column), ids), Q("Position"));
        }

        public virtual string GetReportIdsByQuerySourceIds(List<Guid> ids)
        {
            // DISTINCT returns each report once, even when several of its data sources use query
            // sources from the list.
            return string.Format("SELECT DISTINCT {0} FROM {1} WHERE {2}", Q("ReportId"), T("TelteraReportDataSource"), CustomizeFilterInCondition(Q("QuerySourceId"), ids));
        }

        public virtual string GetQuerySourceHasNoField(List<Guid> ids)
        {
            // The correlated NOT EXISTS keeps only the listed sources that no field row points to
            // through QuerySourceId.
            return string.Format("SELECT qs.{0} FROM {1} qs WHERE {2} AND NOT EXISTS (SELECT 1 FROM {3} f WHERE f.{4} = qs.{0})", Q("Id"), T("TelteraQuerySource"), CustomizeFilterInCondition("qs." + Q("Id"), ids), T("TelteraQuerySourceField"), Q("QuerySourceId"));
        }

        public virtual string DeleteReportVersionByIds(List<Guid> Ids)
        {
            return string.Format("DELETE FROM {0} WHERE {1}", T("TelteraReportHistory"), CustomizeFilterInCondition(Q("Id"), Ids));
        }

        public virtual string GetReportDefinitionsByIds(List<Guid> ids)
        {
            // The tenant parameter is named tenant_ID here and in the dashboard variant below, so
            // the caller's parameter object must use that name.
            return string.Format("SELECT * FROM {0} WHERE {1} AND {2}", T("TelteraReport"), CustomizeFilterInCondition(Q("Id"), ids), NullableEquals(Q("TenantId"), "tenant_ID"));
        }

        public virtual string GetDashboardDefinitionsByIds(List<Guid> ids)
        {
            return string.Format("SELECT * FROM {0} WHERE {1} AND {2}", T("TelteraDashboard"), CustomizeFilterInCondition(Q("Id"), ids), NullableEquals(Q("TenantId"), "tenant_ID"));
        }

        /// <summary>
        /// A field's unique name: its source's name and its own, dot-joined.
        /// </summary>
        private string FieldUniqueName(string source, string field)
        {
            // Both tables' Name columns are joined with a dot. For example, a source named Orders
            // and a field named Total give "Orders.Total". CONCAT is a function in the SQL
            // dialects this builder targets.
            return string.Format("CONCAT({0}.{2}, '.', {1}.{2})", source, field, Q("Name"));
        }

        public virtual string GetFieldUniqueNamesByIds(List<Guid> ids, bool inlcudeFieldIdInResult = false)
        {
            // When inlcudeFieldIdInResult is true, f.Id is added after the unique name, so callers
            // can map each name back to its field. When false, the SELECT returns only the names.
            return string.Format("SELECT {0}{1} FROM {2} f INNER JOIN {3} qs ON qs.{4} = f.{5} WHERE {6}", FieldUniqueName("qs", "f"), inlcudeFieldIdInResult ? ", f." + Q("Id") : string.Empty,
                T("TelteraQuerySourceField"), T("TelteraQuerySource"), Q("Id"), Q("QuerySourceId"), CustomizeFilterInCondition("f." + Q("Id"), ids));
        }

        /// <summary>
        /// Fields with their alias and unique name, the latter under the column {0} the caller names.
        /// </summary>
        public virtual string GetFieldUniqueNamesWithAliasByIds(List<Guid> ids)
        {
            // Placeholders {0} (Id) and {3} (QuerySourceId) are used again in the join, so it
            // reads qs.Id = f.QuerySourceId. The unique name gets the column name that the caller
            // writes into {0}.
            return string.Format("SELECT f.{0}, f.{1}, f.{2}, f.{3}, {4} AS {{0}} FROM {5} f INNER JOIN {6} qs ON qs.{0} = f.{3} WHERE {7}", Q("Id"), Q("Name"), Q("Alias"), Q("QuerySourceId"), FieldUniqueName("qs", "f"),
                T("TelteraQuerySourceField"), T("TelteraQuerySource"), CustomizeFilterInCondition("f." + Q("Id"), ids));
        }

        public virtual string GetReportPartIdsAndNamesByReportIds(List<Guid> ids)
        {
            // Title is selected twice, the second time under the caller-named column, so the same
            // value can be read under either name.
            return string.Format("SELECT {0}, {1}, {2}, {2} AS {{0}} FROM {3} WHERE {4}", Q("Id"), Q("ReportId"), Q("Title"), T("TelteraReportPart"), CustomizeFilterInCondition(Q("ReportId"), ids));
        }

        /// <summary>
        /// The fields of the sources in the query-source categories, with their unique name under {0}.
        /// </summary>
        public virtual string GetFieldUniqueNamesByCategoryIds(List<Guid> ids)
        {
            return string.Format("SELECT f.{0}, f.{1}, f.{2}, qs.{3}, {4} AS {{0}} FROM {5} f INNER JOIN {6} qs ON qs.{0} = f.{2} WHERE {7}", Q("Id"), Q("Name"), Q("QuerySourceId"), Q("CategoryId"), FieldUniqueName("qs", "f"),
                T("TelteraQuerySourceField"), T("TelteraQuerySource"), CustomizeFilterInCondition("qs." + Q("CategoryId"), ids));
        }

        /// <summary>
        /// The names of the connections and query-source categories of the list, under {0} too.
        /// </summary>
        public virtual string GetConnectionOrCategoryNameByIds(List<Guid> ids)
        {
            // The id list is applied to both tables. UNION ALL keeps an id that appears in both,
            // giving two rows. The column aliases of a UNION come from its first SELECT, which is
            // why only that SELECT names the {0} column.
            return string.Format("SELECT {0}, {1}, {1} AS {{0}} FROM {2} WHERE {3} UNION ALL SELECT {0}, {1}, {1} FROM {4} WHERE {3}", Q("Id"), Q("Name"), T("TelteraConnection"), CustomizeFilterInCondition(Q("Id"), ids), T("TelteraQuerySourceCategory"));
        }

        public virtual string GetQuerySourceFieldsByQuerySourceIds(List<Guid> ids)
        {
            // Ordering by Position returns each source's fields in their stored order, although
            // rows of different sources can interleave.
            return string.Format("{0} WHERE {1} ORDER BY {2}", GenerateSelectAllQuery<QuerySourceField>(), CustomizeFilterInCondition(Q("QuerySourceId"), ids), Q("Position"));
        }

        /// <summary>
        /// The columns of a table with Id first, as Dapper's multi-mapping splits on it.
        /// </summary>
        private string IdFirst(string alias, IEnumerable<string> columns)
        {
            // "Id" is always written first and dropped from the rest, so it appears exactly once,
            // even if the list lacks it. For example, alias "cat" with columns Name, Id,
            // ConnectionId gives cat.Id, cat.Name, cat.ConnectionId, each passed through Q.
            return string.Join(", ", new[] { "Id" }.Concat(columns.Where(c => c != "Id")).Select(c => alias + "." + Q(c)));
        }

        /// <summary>
        /// The tenant's connections (@tenant_ID) with their categories, selected sources and their
        /// fields, one row per field, split on each table's Id.
        /// </summary>
        public virtual string GetConnectionDetails(Guid? tenantId, bool sortByName)
        {
            // Each join is a LEFT JOIN, so connections without categories and categories without
            // sources still return rows with nulls. The Selected = true test sits in the ON
            // clause, not the WHERE, so unselected sources drop out while their category's row
            // remains. sortByName picks Name or Created for the first sort key; categories and
            // sources are then ordered by Name.
            return string.Format("SELECT c.*, {0}, {1}, {2} FROM {3} c LEFT JOIN {4} cat ON cat.{5} = c.{6} LEFT JOIN {7} qs ON qs.{8} = cat.{6} AND qs.{9} = {10} LEFT JOIN {11} f ON f.{12} = qs.{6} WHERE {13} ORDER BY c.{14}, cat.{15}, qs.{15}",
                IdFirst("cat", QuerySourceCategoryColumns), IdFirst("qs", QuerySourceColumns), IdFirst("f", ColumnsOf<QuerySourceField>().Select(c => c.Value)),
                T("TelteraConnection"), T("TelteraQuerySourceCategory"), Q("ConnectionId"), Q("Id"), T("TelteraQuerySource"), Q("CategoryId"), Q("Selected"), BooleanLiteral(true),
                T("TelteraQuerySourceField"), Q("QuerySourceId"), NullableEquals("c." + Q("TenantId"), "tenant_ID"), Q(sortByName ? "Name" : "Created"), Q("Name"));
        }

        /// <summary>
        /// The connections of the sources with those sources' categories and the sources, split on each table's Id.
        /// </summary>
        public virtual string GetConnectionByQuerySources(List<Guid> ids)
        {
            // The read starts from the listed sources, so each source gives one row. Its
            // connection is required through the INNER JOIN, while a source without a category
            // still comes back with null category columns.
            return string.Format("SELECT c.*, {0}, {1} FROM {2} qs INNER JOIN {3} c ON c.{4} = qs.{5} LEFT JOIN {6} cat ON cat.{4} = qs.{7} WHERE {8} ORDER BY c.{9}",
                IdFirst("cat", QuerySourceCategoryColumns), IdFirst("qs", QuerySourceColumns), T("TelteraQuerySource"), T("TelteraConnection"), Q("Id"), Q("ConnectionId"),
                T("TelteraQuerySourceCategory"), Q("CategoryId"), CustomizeFilterInCondition("qs." + Q("Id"), ids), Q("Name"));
        }

        public virtual string GetConnectionIdsOfQuerySources(List<Guid> querySourceIds)
        {
            // DISTINCT collapses sources that share a connection, so each connection id appears
            // once.
            return string.Format("SELECT DISTINCT {0} FROM {1} WHERE {2}", Q("ConnectionId"), T("TelteraQuerySource"), CustomizeFilterInCondition(Q("Id"), querySourceIds));
        }

        #endregion

        #region Field details, permissions, roles and categories

        /// <summary>
        /// A field with its source, category and connection, under the names both callers read.
        /// </summary>
        public virtual string GetQuerySourceFieldDetailById
        {
            get
            {
                // Field, source and alias values are each repeated under three column names, and
                // the connection and category names under two. Because the connection is INNER
                // JOINed, a field whose source has no matching connection returns no row. The
                // category is LEFT JOINed and may come back null.
                return string.Format("SELECT f.{0}, c.{1} AS {2}, cat.{1} AS {3}, f.{4}, f.{1} AS {5}, f.{1} AS {6}, f.{1} AS {7}, qs.{1} AS {8}, qs.{1} AS {9}, qs.{1} AS {10}, " +
                                     "f.{11} AS {12}, f.{13} AS {14}, qs.{15} AS {16}, qs.{15} AS {17}, qs.{15} AS {18}, c.{1} AS {19}, cat.{1} AS {20}, f.{21} " +
                                     "FROM {22} f INNER JOIN {23} qs ON qs.{0} = f.{21} INNER JOIN {24} c ON c.{0} = qs.{25} LEFT JOIN {26} cat ON cat.{0} = qs.{27} WHERE f.{0} = {28}",
                    Q("Id"), Q("Name"), Q("ConnectionName"), Q("QuerySourceCategoryName"), Q("DataType"), Q("SourceFieldName"), Q("SOURCE_FIELD_NAME"), Q("FIELD_NAME"),
                    Q("SourceDataObjectName"), Q("SOURCE_DATA_OBJECT_NAME"), Q("DATA_OBJECT_NAME"), Q("Visible"), Q("SourceFieldVisible"), Q("Filterable"), Q("SourceFieldFilterable"),
                    Q("Alias"), Q("ObjectName"), Q("ObjectField"), Q("SOURCE_DATA_OBJECT_SCHEMA"), Q("SOURCE_DATA_SERVER_ALIAS"), Q("SOURCE_DATA_OBJECT_CATEGORY"), Q("QuerySourceId"),
                    T("TelteraQuerySourceField"), T("TelteraQuerySource"), T("TelteraConnection"), Q("ConnectionId"), T("TelteraQuerySourceCategory"), Q("CategoryId"), FormatParam("Id"));
            }
        }

        public virtual string GetReportQuerySourceFieldDetail
        {
            get
            {
                // The source's Id, Name and Type come first. The field's own Id, Name and Alias
                // are renamed FieldId, FieldName and FieldAlias so they don't clash with the
                // source's columns. The parameter is named fieldId.
                return string.Format("SELECT qs.{0}, qs.{1}, qs.{2}, f.{0} AS {3}, f.{1} AS {4}, f.{5} AS {6}, f.{7}, f.{8}, f.{9}, f.{10} FROM {11} f INNER JOIN {12} qs ON qs.{0} = f.{13} WHERE f.{0} = {14}",
                    Q("Id"), Q("Name"), Q("Type"), Q("FieldId"), Q("FieldName"), Q("Alias"), Q("FieldAlias"), Q("DataType"), Q("TelteraDataType"), Q("Visible"), Q("Filterable"),
                    T("TelteraQuerySourceField"), T("TelteraQuerySource"), Q("QuerySourceId"), FormatParam("fieldId"));
            }
        }

        /// <summary>
        /// The field of a "database.table.field" name: category, source and field names.
        /// </summary>
        public virtual string GetQuerySourceFieldByFullName
        {
            get
            {
                // Although the category is LEFT JOINed, the WHERE test on cat.Name rejects null
                // category rows, so a source without a category never matches. Several rows return
                // if the three names repeat.
                return string.Format("SELECT f.* FROM {0} f INNER JOIN {1} qs ON qs.{2} = f.{3} LEFT JOIN {4} cat ON cat.{2} = qs.{5} WHERE cat.{6} = {7} AND qs.{6} = {8} AND f.{6} = {9}",
                    T("TelteraQuerySourceField"), T("TelteraQuerySource"), Q("Id"), Q("QuerySourceId"), T("TelteraQuerySourceCategory"), Q("CategoryId"), Q("Name"),
                    FormatParam("databaseName"), FormatParam("databaseTableName"), FormatParam("databaseFieldName"));
            }
        }

        /// <summary>
        /// The selected functions of the tenant's connections, with their connection.
        /// </summary>
        public virtual string GetQuerySourceFunction
        {
            get
            {
                // Only sources whose Type is the literal 'Function' and whose Selected flag is
                // true are returned. Their Name is also given as QuerySourceName, next to the
                // connection's server type and connection string.
                return string.Format("SELECT qs.*, qs.{0} AS {1}, c.{2}, c.{3} FROM {4} qs INNER JOIN {5} c ON c.{6} = qs.{7} WHERE qs.{8} = 'Function' AND qs.{9} = {10} AND {11}",
                    Q("Name"), Q("QuerySourceName"), Q("ServerTypeId"), Q("ConnectionString"), T("TelteraQuerySource"), T("TelteraConnection"), Q("Id"), Q("ConnectionId"), Q("Type"), Q("Selected"), BooleanLiteral(true),
                    NullableEquals("c." + Q("TenantId"), "TenantId"));
            }
        }

        public virtual string GetReportOrTemplateOfCategoryByName
        {
            get { return string.Format("{0} WHERE {1} = {2} AND {3} AND {4}", GenerateSelectAllQuery<Report>(), Q("Name"), FormatParam("Name"), NullableEquals(Q("CategoryId"), "CategoryId"), NullableEquals(Q("SubCategoryId"), "SubCategoryId")); }
        }

        public virtual string GetSubscriptionFilterFieldsBySubscriptionId
        {
            get { return string.Format("SELECT * FROM {0} WHERE {1} = {2}", T("TelteraSubscriptionFilterField"), Q("SubscriptionId"), FormatParam("SubscriptionId")); }
        }

        public virtual string AddReportHistory
        {
            get
            {
                var columns = new[] { "Id", "ReportId", "ReportName", "Description", "Definition", "Created", "CreatedBy" };
                // Columns and Params are built from the same array, so the column list and the
                // parameter list stay in the same order. For example, the fourth value is always
                // Description.
                return string.Format("INSERT INTO {0} ({1}) VALUES ({2})", T("TelteraReportHistory"), Columns(columns), Params(columns));
            }
        }

        public virtual string GetUserPermissions
        {
            // A row matches on either id, so a caller that sets only ReportId or only DashboardId
            // gets that item's permissions, ordered by Position.
            get { return string.Format("SELECT * FROM {0} WHERE {1} = {2} OR {3} = {4} ORDER BY {5}", T("TelteraUserPermission"), Q("ReportId"), FormatParam("ReportId"), Q("DashboardId"), FormatParam("DashboardId"), Q("Position")); }
        }

        public virtual string GetReportSchedulesByReportId
        {
            get { return string.Format("SELECT * FROM {0} WHERE {1} = {2}", T("TelteraSubscription"), Q("ReportId"), FormatParam("reportId")); }
        }

        public virtual string GetRolesByTenantWithoutPermission
        {
            // Only these four columns are listed, so the role's PermissionData is never read here.
            get { return string.Format("SELECT {0} FROM {1} WHERE {2} ORDER BY {3}", Columns("Id", "Name", "TenantId", "Active"), T("TelteraRole"), NullableEquals(Q("TenantId"), "tenantId"), Q("Name")); }
        }

        public virtual string UpdateRolePermission
        {
            get { return string.Format("UPDATE {0} SET {1} = {2} WHERE {3} = {4}", T("TelteraRole"), Q("PermissionData"), FormatParam("PermissionData"), Q("Id"), FormatParam("Id")); }
        }

        /// <summary>
        /// The categories and subcategories that reports and dashboards matching the condition use.
        /// </summary>
        private string CategoriesUsedBy(string condition)
        {
            // Four SELECTs are built: report CategoryId, report SubCategoryId, dashboard
            // CategoryId and dashboard SubCategoryId, all with the same condition. UNION removes
            // duplicate ids.
            return string.Join(" UNION ", new[] { "TelteraReport", "TelteraDashboard" }.SelectMany(t => new[] { "CategoryId", "SubCategoryId" }.Select(c =>
                string.Format("SELECT {0} FROM {1} WHERE {2}", Q(c), T(t), condition))));
        }

        /// <summary>
        /// The system (tenant-less) categories that the tenant's reports and dashboards use.
        /// </summary>
        public virtual string GetSystemCategoriesAndSubCategoriesUsedInTenant
        {
            // Categories must have no tenant, yet be used by rows whose TenantId equals @TenantId.
            // Since SQL equality with NULL is never true, a null @TenantId finds nothing here.
            get { return string.Format("{0} WHERE {1} IS NULL AND {2} IN ({3})", GenerateSelectAllQuery<Category>(), Q("TenantId"), Q("Id"), CategoriesUsedBy(string.Format("{0} = {1}", Q("TenantId"), FormatParam("TenantId")))); }
        }

        public virtual string GetCategoriesAndSubCategoriesUsedByTenantId
        {
            // Unlike the system variant above, the category's own TenantId is not tested, so
            // tenant and system categories can both be returned.
            get { return string.Format("{0} WHERE {1} IN ({2})", GenerateSelectAllQuery<Category>(), Q("Id"), CategoriesUsedBy(NullableEquals(Q("TenantId"), "TenantId"))); }
        }

        public virtual string GetSystemCategoriesSubCategories
        {
            get { return string.Format("{0} WHERE {1} IS NULL", GenerateSelectAllQuery<Category>(), Q("TenantId")); }
        }

        public virtual string GetReportsByTenant
        {
            get { return string.Format("SELECT * FROM {0} WHERE {1}", T("TelteraReport"), NullableEquals(Q("TenantId"), "TenantId")); }
        }

        #endregion

        #region Roles, empty categories and archived versions

        public virtual string GetRoleNames
        {
            get { return string.Format("SELECT {0} FROM {1} WHERE {2} ORDER BY {0}", Q("Name"), T("TelteraRole"), NullableEquals(Q("TenantId"), "TenantId")); }
        }

        public virtual string GetRolesByUserIdAndTenantId
        {
            get
            {
                // Roles are reached through the user-role link table, so a user with no link rows
                // gets no roles.
                return string.Format("SELECT r.* FROM {0} r INNER JOIN {1} ur ON ur.{2} = r.{3} WHERE ur.{4} = {5} AND {6} ORDER BY r.{7}", T("TelteraRole"), T("TelteraUserRole"), Q("RoleId"), Q("Id"),
                    Q("UserId"), FormatParam("userId"), NullableEquals("r." + Q("TenantId"), "tenantId"), Q("Name"));
            }
        }

        public virtual string GetAllRolesPermission
        {
            get { return GenerateSelectAllQuery<Role>(); }
        }

        public virtual string DeleteEmptyReportCategory
        {
            // Reports and dashboards share this DELETE text; only the caller's @RDLType value
            // separates the two kinds.
            get { return DeleteEmptyCategories(); }
        }

        public virtual string DeleteEmptyDashboardCategory
        {
            get { return DeleteEmptyCategories(); }
        }

        /// <summary>
        /// Categories of the type @RDLType that hold no report, dashboard or subcategory (the
        /// subcategories are read through a derived table, as MySQL asks when a DELETE reads its own table).
        /// </summary>
        private string DeleteEmptyCategories()
        {
            // Each SELECT is aliased to Id so that the four parts of the UNION line up into one
            // column, which the DELETE reads as u.Id.
            var used = string.Join(" UNION ", new[] { "TelteraReport", "TelteraDashboard" }.SelectMany(t => new[] { "CategoryId", "SubCategoryId" }.Select(c =>
                string.Format("SELECT {0} AS {1} FROM {2}", Q(c), Q("Id"), T(t)))));
            // The IS NOT NULL tests matter, because NOT IN against a list holding a NULL is never
            // true and would delete nothing. Parents are read as they stood before the DELETE, so
            // a parent whose only child is empty keeps its child in this run and goes only in a
            // later one.
            return string.Format("DELETE FROM {0} WHERE {1} = {2} AND {3} NOT IN (SELECT u.{3} FROM ({4}) u WHERE u.{3} IS NOT NULL) AND {3} NOT IN (SELECT p.{5} FROM (SELECT {5} FROM {0} WHERE {5} IS NOT NULL) p)",
                T("TelteraReportCategory"), Q("Type"), FormatParam("RDLType"), Q("Id"), used, Q("ParentId"));
        }

        public virtual string GetServerTypeOfQuerySource
        {
            // Gives the ServerTypeId of the connection behind one source, or no row if the source
            // or its connection is missing.
            get { return string.Format("SELECT c.{0} FROM {1} qs INNER JOIN {2} c ON c.{3} = qs.{4} WHERE qs.{3} = {5}", Q("ServerTypeId"), T("TelteraQuerySource"), T("TelteraConnection"), Q("Id"), Q("ConnectionId"), FormatParam("QuerySourceId")); }
        }

        /// <summary>
        /// Every archived report version goes.
        /// </summary>
        public virtual string DeleteAllArchivedVersionsOfReport
        {
            get { return string.Format("DELETE FROM {0}", T("TelteraReportHistory")); }
        }

        public virtual string GetUserPermissionByAssignedType
        {
            get { return string.Format("SELECT * FROM {0} WHERE {1} = {2}", T("TelteraUserPermission"), Q("AssignedType"), FormatParam("assignedType")); }
        }

        #endregion
    }
}
