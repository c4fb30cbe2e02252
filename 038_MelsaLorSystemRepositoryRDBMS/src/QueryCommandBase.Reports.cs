/*
 * Builds the SQL text that the repository runs for reports, dashboards, categories, tenants,
 * roles, users, subscriptions and access rights. Most members return one statement with named
 * placeholders from FormatParam, which the caller fills through Dapper. The delete generators
 * instead embed the id through Literal and return several statements, each ending in ";\r\n", so
 * one batch can run them all. Those batches always remove child rows before the rows their
 * subqueries read, and remove the parent row last. The report read-back joins a report-row
 * statement to child-table statements, and the caller reads the result sets in that order.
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
    /// Command text of the report, dashboard, category, tenant, role and user members, written from their callers' Dapper parameters and the columns of the models they map to.
    /// </summary>
    public abstract partial class QueryCommandBase
    {

        #region Report read-back

        /// <summary>
        /// The report row alone, keyed by @ReportId (GenerateGetReportById binds it).
        /// </summary>
        public virtual string GetSimpleReportDetail(Guid reportId)
        {
            // The trailing ";\r\n" lets GenerateGetReportById add the child statements right after
            // this one in the same batch. The reportId argument is not put into the text; the
            // placeholder is filled from the caller's parameters.
            return string.Format("{0} WHERE {1} = {2};\r\n", GenerateSelectAllQuery<Report>(), Q("Id"), FormatParam("ReportId"));
        }

        /// <summary>
        /// One SELECT for each child table the property (and the extra property flags) ask for,
        /// each keyed by @ReportId; the report row itself is not among them.
        /// </summary>
        public virtual string GenerateSelectReportQueryByProperty(Guid reportId, ReportProperty reportProperty, ref object param, ReportExtraProperty extraProperty = ReportExtraProperty.None)
        {
            // Binding here lets a caller use this method on its own, without
            // GenerateGetReportById, and still have @ReportId filled for every child statement.
            param = BindParameter(param, "ReportId", reportId);
            var children = new List<KeyValuePair<ReportProperty, string>>
            {
                new KeyValuePair<ReportProperty, string>(ReportProperty.DataSource, string.Format("SELECT * FROM {0} WHERE {1} = {2}", T("TelteraReportDataSource"), Q("ReportId"), FormatParam("ReportId"))),
                new KeyValuePair<ReportProperty, string>(ReportProperty.Relationship, string.Format("SELECT * FROM {0} WHERE {1} = {2} ORDER BY {3}", T("TelteraRelationship"), Q("ReportId"), FormatParam("ReportId"), Q("RelationshipPosition"))),
                new KeyValuePair<ReportProperty, string>(ReportProperty.Filter, string.Format("SELECT * FROM {0} WHERE {1} = {2}", T("TelteraReportFilter"), Q("ReportId"), FormatParam("ReportId"))),
                new KeyValuePair<ReportProperty, string>(ReportProperty.ReportPart, string.Format("SELECT * FROM {0} WHERE {1} = {2}", T("TelteraReportPart"), Q("ReportId"), FormatParam("ReportId"))),
                new KeyValuePair<ReportProperty, string>(ReportProperty.CalculatedField, string.Format("SELECT * FROM {0} WHERE {1} = {2} AND {3} = {4}", T("TelteraQuerySourceField"), Q("ReportId"), FormatParam("ReportId"), Q("IsCalculated"), BooleanLiteral(true))),
                new KeyValuePair<ReportProperty, string>(ReportProperty.Scheduling, string.Format("SELECT * FROM {0} WHERE {1} = {2}", T("TelteraSubscription"), Q("ReportId"), FormatParam("ReportId"))),
                new KeyValuePair<ReportProperty, string>(ReportProperty.Access, string.Format("SELECT * FROM {0} WHERE {1} = {2} ORDER BY {3}", T("TelteraUserPermission"), Q("ReportId"), FormatParam("ReportId"), Q("Position")))
            };
            // A child is picked when the main property is All, when its key equals the main
            // property, or when extraProperty has the bit at (key value - 1). For example, a key
            // whose integer value is 3 is picked when bit 2 (value 4) is set in extraProperty. In
            // this way one call can fetch one main property plus several extras.
            var selected = children.Where(c => reportProperty == ReportProperty.All || c.Key == reportProperty || ((int)extraProperty & (1 << ((int)c.Key - 1))) != 0);
            // The statements keep the list order, so a caller reading several result sets must
            // read them in that order. If nothing is picked, the result is an empty string, and
            // only the report row is read back.
            return string.Concat(selected.Select(c => c.Value + ";\r\n"));
        }

        /// <summary>
        /// The report row first (the caller reads it), then the property queries.
        /// </summary>
        public virtual string GenerateGetReportById(Guid reportId, ReportProperty reportProperty, ref object param, ReportExtraProperty extraProperty = ReportExtraProperty.None)
        {
            // GetSimpleReportDetail does not bind @ReportId itself, so it is bound here. The
            // nested call binds the same name with the same value again, which only writes the
            // same entry once more.
            param = BindParameter(param, "ReportId", reportId);
            return GetSimpleReportDetail(reportId) + GenerateSelectReportQueryByProperty(reportId, reportProperty, ref param, extraProperty);
        }

        /// <summary>
        /// Adds a value to the caller's parameter bag: a Dapper DynamicParameters or a dictionary;
        /// with none, a dictionary is made.
        /// </summary>
        protected static object BindParameter(object param, string name, object value)
        {
            // The search asks for the exact five-argument Add(string, object, DbType?,
            // ParameterDirection?, int?) signature. An object without that overload, such as an
            // anonymous object or a dictionary, gets null and falls through to the dictionary
            // path.
            var addMethod = param != null ? param.GetType().GetMethod("Add", new[] { typeof(string), typeof(object), typeof(System.Data.DbType?), typeof(System.Data.ParameterDirection?), typeof(int?) }) : null;
            if (addMethod != null)
            {
                // The three trailing nulls leave the type, direction and size unset, so only the
                // name and value are given.
                addMethod.Invoke(param, new object[] { name, value, null, null, null });
                return param;
            }

            // A dictionary passed in is updated in place, and a repeated name overwrites the
            // earlier value. Any other object, or null, is replaced by a new dictionary that holds
            // only this value. Values carried by such an object do not reach the returned bag.
            var dictionary = param as IDictionary<string, object> ?? new Dictionary<string, object>();
            dictionary[name] = value;
            return dictionary;
        }

        public virtual string GetReportPartsByReportId
        {
            // Unlike the read-back methods above, this expects the lower-case name reportId to be
            // bound by the caller.
            get { return string.Format("SELECT * FROM {0} WHERE {1} = {2}", T("TelteraReportPart"), Q("ReportId"), FormatParam("reportId")); }
        }

        public virtual string AddReportPartDefinition
        {
            get { return GenerateInsertQuery<ReportPart>(); }
        }

        public virtual string UpdateReportPartDefinition
        {
            get { return GenerateUpdateQuery<ReportPart>(); }
        }

        public virtual string UpdateReportPart
        {
            get { return GenerateUpdateQuery<ReportPart>(); }
        }

        public virtual string AddReport
        {
            get { return GenerateInsertQuery<Report>(); }
        }

        public virtual string AddReportDataSource
        {
            get { return GenerateInsertQuery<ReportDataSource>(); }
        }

        public virtual string UpdateReportDefinition(bool ignoreConcurrent = false, bool increaseVersion = true)
        {
            // Both flags are passed unchanged to GenerateUpdateQuery, which decides what they do
            // to the generated UPDATE.
            return GenerateUpdateQuery<Report>(ignoreConcurrent, increaseVersion);
        }

        /// <summary>
        /// Report rows whose id is in the list; {0} (the caller's maximum string length) is not used.
        /// </summary>
        public virtual string GetReportInfoById(List<Guid> ids)
        {
            return string.Format("{0} WHERE {1}", GenerateSelectAllQuery<Report>(), CustomizeFilterInCondition(Q("Id"), ids));
        }

        /// <summary>
        /// Reports of the tenant whose field ("r.Id" or "r.SourceId") is in the list.
        /// </summary>
        public virtual string GetReportByIds(string filterField, List<Guid> ids)
        {
            // Splitting on '.' handles an alias prefix. "r.Id" gives "r." followed by the quoted
            // Id, so only the column part is quoted. A name with no dot, or with more than one
            // dot, is passed whole to Q.
            var parts = filterField.Split('.');
            var field = parts.Length == 2 ? parts[0] + "." + Q(parts[1]) : Q(filterField);
            return string.Format("SELECT r.* FROM {0} r WHERE {1} AND {2}", T("TelteraReport"), CustomizeFilterInCondition(field, ids), NullableEquals("r." + Q("TenantId"), "tenantId"));
        }

        public virtual string GetReportByCategory
        {
            // "IS NULL" on SubCategoryId keeps only reports filed directly under the category. The
            // tenant placeholder here is named ternantId, so the caller must bind that exact name.
            get { return string.Format("{0} WHERE {1} = {2} AND {3} IS NULL AND {4}", GenerateSelectAllQuery<Report>(), Q("CategoryId"), FormatParam("categoryId"), Q("SubCategoryId"), NullableEquals(Q("TenantId"), "ternantId")); }
        }

        public virtual string GetReportByCategoryAndSubCategory
        {
            get { return string.Format("{0} WHERE {1} = {2} AND {3} = {4} AND {5}", GenerateSelectAllQuery<Report>(), Q("CategoryId"), FormatParam("categoryId"), Q("SubCategoryId"), FormatParam("subCategoryId"), NullableEquals(Q("TenantId"), "tenantId")); }
        }

        /// <summary>
        /// The report of a name under category and subcategory names (empty: none), in the
        /// tenant's or the global scope.
        /// </summary>
        public virtual string GetReportDefinitionByName
        {
            get { return DefinitionByNameQuery("TelteraReport"); }
        }

        public virtual string GetDashboardDefinitionByName
        {
            get { return DefinitionByNameQuery("TelteraDashboard"); }
        }

        private string DefinitionByNameQuery(string table)
        {
            // Each category is joined twice, once through CategoryId (alias c) and once through
            // SubCategoryId (alias s). The LEFT JOINs keep definitions that have no category.
            // COALESCE turns a missing category name into '', so a report with a category but no
            // subcategory matches when SubCategoryName is bound as ''. The caller binds Name,
            // CategoryName, SubCategoryName, TenantId and IsGlobal.
            return string.Format("SELECT d.* FROM {0} d LEFT JOIN {1} c ON c.{2} = d.{3} LEFT JOIN {1} s ON s.{2} = d.{4} " +
                                 "WHERE d.{5} = {6} AND COALESCE(c.{5}, '') = {7} AND COALESCE(s.{5}, '') = {8} AND {9} AND d.{10} = {11}",
                T(table), T("TelteraReportCategory"), Q("Id"), Q("CategoryId"), Q("SubCategoryId"), Q("Name"), FormatParam("Name"),
                FormatParam("CategoryName"), FormatParam("SubCategoryName"), NullableEquals("d." + Q("TenantId"), "TenantId"), Q("IsGlobal"), FormatParam("IsGlobal"));
        }

        #endregion

        #region Dashboards

        /// <summary>
        /// The part row written with a dashboard: it belongs to the dashboard and carries its name.
        /// </summary>
        public virtual string InsertDashboardPart
        {
            get
            {
                // Values fill the columns by position. Id gets the server-made identifier,
                // DashboardId gets @Id (the dashboard's id), Title gets @Name, and Created and
                // CreatedBy get their own placeholders. Params must yield exactly four
                // placeholders for the five columns to line up.
                return string.Format("INSERT INTO {0} ({1}) VALUES ({2}, {3})", T("TelteraDashboardPart"),
                    Columns("Id", "DashboardId", "Title", "Created", "CreatedBy"), NewGuidExpression, Params("Id", "Name", "Created", "CreatedBy"));
            }
        }

        /// <summary>
        /// A new unique identifier made by the server.
        /// </summary>
        protected virtual string NewGuidExpression
        {
            // NEWID() is a SQL Server function. Since this member is virtual, a subclass can
            // return another server's expression for a new identifier.
            get { return "NEWID()"; }
        }

        public virtual string UpdateDashboard
        {
            get { return GenerateUpdateQuery<Dashboard>(); }
        }

        #endregion

        #region Categories

        public virtual string AddCategory
        {
            get { return GenerateInsertQuery<Category>(); }
        }

        public virtual string GetCategory
        {
            get
            {
                // "ParentId IS NULL" limits the match to top-level categories. A category of the
                // same name under a parent is not returned here; GetSubCategory finds those.
                return string.Format("{0} WHERE {1} = {2} AND {3} = {4} AND {5} IS NULL AND {6} AND {7} = {8}", GenerateSelectAllQuery<Category>(),
                    Q("Name"), FormatParam("categoryName"), Q("Type"), FormatParam("type"), Q("ParentId"), NullableEquals(Q("TenantId"), "tenantId"), Q("IsGlobal"), FormatParam("isGlobal"));
            }
        }

        public virtual string GetSubCategory
        {
            // This lookup is scoped only by the parent, with no tenant or global condition, so the
            // parent id alone decides the scope.
            get { return string.Format("{0} WHERE {1} = {2} AND {3} = {4}", GenerateSelectAllQuery<Category>(), Q("Name"), FormatParam("categoryName"), Q("ParentId"), FormatParam("parentId")); }
        }

        /// <summary>
        /// Top categories of a type in a scope; with a name, those whose name holds it.
        /// </summary>
        public virtual string GetCategories(string name)
        {
            // A null or empty name adds no condition, so all top categories of the type and scope
            // are returned. Otherwise the name is matched anywhere in Name through LIKE with '%'
            // on both sides, and any % or _ inside the bound value still act as wildcards. Results
            // are sorted by name.
            return string.Format("{0} WHERE {1} = {2} AND {3} IS NULL AND {4} AND {5} = {6}{7} ORDER BY {8}", GenerateSelectAllQuery<Category>(),
                Q("Type"), FormatParam("type"), Q("ParentId"), NullableEquals(Q("TenantId"), "tenantId"), Q("IsGlobal"), FormatParam("isGlobal"),
                string.IsNullOrEmpty(name) ? string.Empty : string.Format(" AND {0} LIKE CONCAT('%', {1}, '%')", Q("Name"), FormatParam("name")), Q("Name"));
        }

        public virtual string GetSubCategories(string name)
        {
            return string.Format("{0} WHERE {1} = {2}{3} ORDER BY {4}", GenerateSelectAllQuery<Category>(), Q("ParentId"), FormatParam("parentId"),
                string.IsNullOrEmpty(name) ? string.Empty : string.Format(" AND {0} LIKE CONCAT('%', {1}, '%')", Q("Name"), FormatParam("name")), Q("Name"));
        }

        #endregion

        #region Tenants

        public virtual string AddTenant
        {
            get { return GenerateInsertQuery<Tenants>(); }
        }

        public virtual string UpdateTenant
        {
            get { return GenerateUpdateQuery<Tenants>(); }
        }

        public virtual string GetTenantByTenantID
        {
            // The tenant is found by matching @Id against the column that ColumnOf gives for the
            // TenantID member of Tenants, not against the Id column.
            get { return string.Format("{0} WHERE {1} = {2}", GenerateSelectAllQuery<Tenants>(), Q(ColumnOf<Tenants>("TenantID")), FormatParam("Id")); }
        }

        public virtual string UpdateTenantActivationStatus
        {
            // Only the activation flag and the audit columns change; every other column of the
            // tenant row stays as it is.
            get { return string.Format("UPDATE {0} SET {1} = {2}, {3} = {4}, {5} = {6} WHERE {7} = {8}", T("TelteraTenant"), Q("Active"), FormatParam("Active"), Q("Modified"), FormatParam("Modified"), Q("ModifiedBy"), FormatParam("ModifiedBy"), Q("Id"), FormatParam("Id")); }
        }

        public virtual string GetTenantByActivationStatus
        {
            get { return string.Format("{0} WHERE {1} = {2}", GenerateSelectAllQuery<Tenants>(), Q("Active"), FormatParam("active")); }
        }

        /// <summary>
        /// Deletes the tenant's users with their roles, its roles, settings and the tenant row
        /// (connections, reports and dashboards are deleted by the statements before it).
        /// </summary>
        public virtual string GenerateDeleteTenantQuery(Guid tenantId)
        {
            // The id is written into the text as a literal, so the returned batch needs no
            // parameters.
            var id = Literal(tenantId);
            var users = string.Format("SELECT {0} FROM {1} WHERE {2} = {3}", Q("Id"), T("TelteraUser"), Q("TenantId"), id);
            var roles = string.Format("SELECT {0} FROM {1} WHERE {2} = {3}", Q("Id"), T("TelteraRole"), Q("TenantId"), id);
            var sb = new System.Text.StringBuilder();
            // Memberships are removed first. A row goes if its user belongs to the tenant or its
            // role belongs to the tenant, which also catches a membership that links a user of
            // another tenant to one of this tenant's roles.
            sb.AppendFormat("DELETE FROM {0} WHERE {1} IN ({2}) OR {3} IN ({4});\r\n", T("TelteraUserRole"), Q("UserId"), users, Q("RoleId"), roles);
            // These statements find their rows through the users subquery, so they must run before
            // the TelteraUser delete below. After that delete, the subquery would return no ids
            // and these rows would remain.
            foreach (var table in new[] { "TelteraUserSecurityQuestion", "TelteraPasswordHistory" })
            {
                sb.AppendFormat("DELETE FROM {0} WHERE {1} IN ({2});\r\n", T(table), Q("UserId"), users);
            }
            // Every table in this list holds a TenantId column and is cleared by it directly.
            // TelteraUser and TelteraRole come after all the statements that read them through
            // subqueries.
            foreach (var table in new[] { "TelteraUser", "TelteraRole", "TelteraDataSourceCategory", "TelteraSecurityPolicy", "TelteraSecurityQuestion", "TelteraEmailSetting", "TelteraTemporaryData", "TelteraReportCategory" })
            {
                sb.AppendFormat("DELETE FROM {0} WHERE {1} = {2};\r\n", T(table), Q("TenantId"), id);
            }
            // The tenant row goes last, after every row above that refers to it.
            sb.AppendFormat("DELETE FROM {0} WHERE {1} = {2};\r\n", T("TelteraTenant"), Q("Id"), id);
            return sb.ToString();
        }

        #endregion

        #region Roles and users

        public virtual string InsertRole
        {
            get { return GenerateInsertQuery<Role>(); }
        }

        public virtual string UpdateRole
        {
            get { return GenerateUpdateQuery<Role>(); }
        }

        public virtual string GetRoleById
        {
            get { return string.Format("{0} WHERE {1} = {2}", GenerateSelectAllQuery<Role>(), Q("Id"), FormatParam("Id")); }
        }

        public virtual string GetRoleDetailByRoleName
        {
            get { return string.Format("{0} WHERE {1} = {2} AND {3}", GenerateSelectAllQuery<Role>(), Q("Name"), FormatParam("Name"), NullableEquals(Q("TenantId"), "TenantId")); }
        }

        public virtual string UpdateRoleActivationStatus
        {
            get { return string.Format("UPDATE {0} SET {1} = {2}, {3} = {4}, {5} = {6} WHERE {7} = {8}", T("TelteraRole"), Q("Active"), FormatParam("Active"), Q("Modified"), FormatParam("Modified"), Q("ModifiedBy"), FormatParam("ModifiedBy"), Q("Id"), FormatParam("Id")); }
        }

        public virtual string GenerateDeleteRoleQuery(Guid roleId)
        {
            // The same literal is placed in both statements through format slot {2}. Memberships
            // are deleted before the role so that none is left pointing at a removed role.
            var id = Literal(roleId);
            return string.Format("DELETE FROM {0} WHERE {1} = {2};\r\nDELETE FROM {3} WHERE {4} = {2};\r\n",
                T("TelteraUserRole"), Q("RoleId"), id, T("TelteraRole"), Q("Id"));
        }

        public virtual string DeleteRoleForUser
        {
            // Only the one user-role pair is removed; the role and the user themselves remain.
            get { return string.Format("DELETE FROM {0} WHERE {1} = {2} AND {3} = {4}", T("TelteraUserRole"), Q("UserId"), FormatParam("UserId"), Q("RoleId"), FormatParam("RoleId")); }
        }

        public virtual string GetRoles
        {
            get { return string.Format("{0} ORDER BY {1}", GenerateSelectAllQuery<Role>(), Q("Name")); }
        }

        public virtual string GetUsersByIds(List<Guid> ids)
        {
            return string.Format("{0} WHERE {1}", GenerateSelectAllQuery<User>(), CustomizeFilterInCondition(Q("Id"), ids));
        }

        public virtual string UpdateUserActivationStatus
        {
            get { return string.Format("UPDATE {0} SET {1} = {2}, {3} = {4}, {5} = {6} WHERE {7} = {8}", T("TelteraUser"), Q("Active"), FormatParam("Active"), Q("Modified"), FormatParam("Modified"), Q("ModifiedBy"), FormatParam("ModifiedBy"), Q("Id"), FormatParam("Id")); }
        }

        #endregion

        #region Deletes of reports, dashboards, subscriptions and users

        /// <summary>
        /// Deletes a report with its data sources, relationships, filters, parts, calculated
        /// fields and history, and (as asked) its subscriptions and access rights. The models
        /// carry no deleted flag, so a delete always removes the rows.
        /// </summary>
        public virtual string GenerateDeleteReportQuery(Guid reportId, bool hardDelete = false, bool deleteSubscription = true, bool deleteAccessRight = true)
        {
            // The id is placed inline as a literal, so the batch can be joined with other
            // generated batches without parameter-name clashes.
            var id = Literal(reportId);
            var sb = new System.Text.StringBuilder();
            // Key joins and filter fields are reached through their parent rows, so these two
            // deletes must come before the relationship and filter rows are removed in the loop
            // below.
            sb.AppendFormat("DELETE FROM {0} WHERE {1} IN (SELECT {2} FROM {3} WHERE {4} = {5});\r\n", T("TelteraRelationshipKeyJoin"), Q("RelationshipId"), Q("Id"), T("TelteraRelationship"), Q("ReportId"), id);
            sb.AppendFormat("DELETE FROM {0} WHERE {1} IN (SELECT {2} FROM {3} WHERE {4} = {5});\r\n", T("TelteraFilterField"), Q("FilterId"), Q("Id"), T("TelteraReportFilter"), Q("ReportId"), id);
            foreach (var table in new[] { "TelteraReportDataSource", "TelteraRelationship", "TelteraReportFilter", "TelteraReportPart", "TelteraQuerySourceField", "TelteraReportHistory" })
            {
                sb.AppendFormat("DELETE FROM {0} WHERE {1} = {2};\r\n", T(table), Q("ReportId"), id);
            }
            // A false flag keeps the report's subscriptions, and leaves the rows they hold on this
            // report id.
            if (deleteSubscription)
            {
                sb.Append(GenerateDeleteSubscriptionByReport(reportId));
            }
            if (deleteAccessRight)
            {
                sb.AppendFormat("DELETE FROM {0} WHERE {1} = {2};\r\n", T("TelteraUserPermission"), Q("ReportId"), id);
            }
            // The report row goes last, after all the rows keyed by its id.
            sb.AppendFormat("DELETE FROM {0} WHERE {1} = {2};\r\n", T("TelteraReport"), Q("Id"), id);
            return sb.ToString();
        }

        /// <summary>
        /// Deletes a dashboard with its parts, their filter fields, its common filter fields, and
        /// (as asked) its subscriptions and access rights.
        /// </summary>
        public virtual string GenerateDeleteDashboardQuery(Guid dashboardId, bool hardDelete = false, bool deleteSubscription = true, bool deleteAccessRight = true)
        {
            var id = Literal(dashboardId);
            var sb = new System.Text.StringBuilder();
            // Part filter fields are found through the part rows, so this runs before the next
            // statement deletes those parts.
            sb.AppendFormat("DELETE FROM {0} WHERE {1} IN (SELECT {2} FROM {3} WHERE {4} = {5});\r\n", T("TelteraDashboardPartFilterField"), Q("DashboardPartId"), Q("Id"), T("TelteraDashboardPart"), Q("DashboardId"), id);
            sb.AppendFormat("DELETE FROM {0} WHERE {1} = {2};\r\n", T("TelteraDashboardPart"), Q("DashboardId"), id);
            if (deleteSubscription)
            {
                sb.Append(GenerateDeleteSubscriptionByDashboard(dashboardId));
            }
            // Common filter fields are deleted whatever the flags say. Only subscriptions and
            // access rights can be kept.
            sb.AppendFormat("DELETE FROM {0} WHERE {1} = {2};\r\n", T("TelteraCommonFilterField"), Q("DashboardId"), id);
            if (deleteAccessRight)
            {
                sb.AppendFormat("DELETE FROM {0} WHERE {1} = {2};\r\n", T("TelteraUserPermission"), Q("DashboardId"), id);
            }
            sb.AppendFormat("DELETE FROM {0} WHERE {1} = {2};\r\n", T("TelteraDashboard"), Q("Id"), id);
            return sb.ToString();
        }

        /// <summary>
        /// Deletes the subscriptions whose column matches, with their filter fields.
        /// </summary>
        private string DeleteSubscriptionsWhere(string column, Guid value)
        {
            // This subquery is placed in two statements, so both filter-field tables are cleared
            // while the subscription rows still exist.
            var subscriptions = string.Format("SELECT {0} FROM {1} WHERE {2} = {3}", Q("Id"), T("TelteraSubscription"), Q(column), Literal(value));
            // The statements run in order: subscription filter fields, then common filter fields,
            // then the subscription rows that match the same column and value.
            return string.Format("DELETE FROM {0} WHERE {1} IN ({2});\r\nDELETE FROM {3} WHERE {1} IN ({2});\r\nDELETE FROM {4} WHERE {5} = {6};\r\n",
                T("TelteraSubscriptionFilterField"), Q("SubscriptionId"), subscriptions, T("TelteraSubsCommonFilterField"), T("TelteraSubscription"), Q(column), Literal(value));
        }

        public virtual string GenerateDeleteSubscriptionByReport(Guid reportId)
        {
            return DeleteSubscriptionsWhere("ReportId", reportId);
        }

        public virtual string GenerateDeleteSubscriptionByDashboard(Guid dashboardId)
        {
            return DeleteSubscriptionsWhere("DashboardId", dashboardId);
        }

        public virtual string GenerateDeleteSubscriptionByUser(Guid userId)
        {
            return DeleteSubscriptionsWhere("CreatedById", userId);
        }

        /// <summary>
        /// A schedule's times are columns of its subscription rows, which the subscription delete
        /// before it removes: nothing is left to delete.
        /// </summary>
        public virtual string GenerateDeleteReportScheduleTimeByReport(Guid reportId)
        {
            // Returning an empty string lets callers append this result to a batch without adding
            // a statement.
            return string.Empty;
        }

        public virtual string GenerateDeleteDashboardScheduleTimeByDashboard(Guid dashboardId)
        {
            return string.Empty;
        }

        /// <summary>
        /// The reports and dashboards a deleted user owned lose their owner; the user's role
        /// memberships go.
        /// </summary>
        public virtual string UpdateRelatedObjectOfDeletedUser(Guid userId)
        {
            var id = Literal(userId);
            // Slot {1} (OwnerId) is used both as the column that is set and as the key, so only
            // rows owned by this user change. Owner is cleared together with it. The same id
            // literal is used in all three statements.
            return string.Format("UPDATE {0} SET {1} = NULL, {2} = NULL WHERE {1} = {3};\r\nUPDATE {4} SET {1} = NULL, {2} = NULL WHERE {1} = {3};\r\nDELETE FROM {5} WHERE {6} = {3};\r\n",
                T("TelteraReport"), Q("OwnerId"), Q("Owner"), id, T("TelteraDashboard"), T("TelteraUserRole"), Q("UserId"));
        }

        #endregion

        #region Subscriptions and access rights

        public virtual string GetSubscriptionById
        {
            get { return string.Format("{0} WHERE {1} = {2}", GenerateSelectAllQuery<Subscription>(), Q("Id"), FormatParam("subscriptionId")); }
        }

        public virtual string GetSubscriptionByDashboardId(Guid dashboardId)
        {
            // The dashboard id is written as a literal, so no parameter is needed.
            return string.Format("{0} WHERE {1} = {2}", GenerateSelectAllQuery<Subscription>(), Q("DashboardId"), Literal(dashboardId));
        }

        public virtual string GetAccessesByDashboard(Guid? dashboardId)
        {
            // A null id selects the access rows that have no dashboard, through IS NULL, because
            // "= NULL" would match nothing. Both branches are sorted by Position.
            return string.Format("{0} WHERE {1} ORDER BY {2}", GenerateSelectAllQuery<UserPermission>(),
                dashboardId.HasValue ? string.Format("{0} = {1}", Q("DashboardId"), Literal(dashboardId.Value)) : Q("DashboardId") + " IS NULL", Q("Position"));
        }

        public virtual string InsertAccessRight
        {
            get { return GenerateInsertQuery<UserPermission>(); }
        }

        public virtual string UpdateAccessRights
        {
            get { return GenerateUpdateQuery<UserPermission>(); }
        }

        #endregion

        #region Counts, users, roles and tenants

        public virtual string CountAllTenants
        {
            get { return string.Format("SELECT COUNT(*) FROM {0}", T("TelteraTenant")); }
        }

        public virtual string CountAllUsers
        {
            get { return string.Format("SELECT COUNT(*) FROM {0}", T("TelteraUser")); }
        }

        public virtual string CountAllDistinctUsers
        {
            // A user name used in several tenants is counted once. Rows where UserName is NULL are
            // not counted, since COUNT(DISTINCT) skips NULLs.
            get { return string.Format("SELECT COUNT(DISTINCT {0}) FROM {1}", Q("UserName"), T("TelteraUser")); }
        }

        public virtual string GetAllUserRoles
        {
            get { return GenerateSelectAllQuery<UserRole>(); }
        }

        public virtual string GetAllRoleOfUser
        {
            // The join through TelteraUserRole returns each role of @UserId once per membership
            // row.
            get { return string.Format("SELECT r.* FROM {0} r JOIN {1} ur ON ur.{2} = r.{3} WHERE ur.{4} = {5}", T("TelteraRole"), T("TelteraUserRole"), Q("RoleId"), Q("Id"), Q("UserId"), FormatParam("UserId")); }
        }

        public virtual string GetRoleIdsByUserIds(List<Guid> ids)
        {
            // DISTINCT makes a role shared by several of the listed users appear only once.
            return string.Format("SELECT DISTINCT {0} FROM {1} WHERE {2}", Q("RoleId"), T("TelteraUserRole"), CustomizeFilterInCondition(Q("UserId"), ids));
        }

        /// <summary>
        /// Roles with the tenant again as the last column: the caller's format slot {0} names it
        /// (" AS TenantId") when Guid.Empty stands for roles without a tenant, so those read
        /// Guid.Empty.
        /// </summary>
        private string RolesWithTenantSlot(string condition)
        {
            // The doubled braces come out as a literal {0}, so the caller must run string.Format
            // on the result once more. For example, formatting with " AS TenantId" names the extra
            // column, while formatting with "" leaves it unnamed. If the second format is skipped,
            // the text "{0}" stays in the SQL. COALESCE gives Guid.Empty for roles with a NULL
            // tenant.
            return string.Format("SELECT r.*, COALESCE(r.{0}, {1}){{0}} FROM {2} r WHERE {3}", Q("TenantId"), Literal(Guid.Empty), T("TelteraRole"), condition);
        }

        private string TenantCondition(List<Guid?> ids)
        {
            // Only real tenant ids go into the IN list; null and Guid.Empty entries are taken out
            // here.
            var condition = CustomizeFilterInCondition("r." + Q("TenantId"), ids.Where(i => i.HasValue && i.Value != Guid.Empty).Select(i => i.Value).ToList());
            // A null or Guid.Empty entry stands for roles without a tenant, so an IS NULL branch
            // is added with OR. For example, the list [A, null] gives "(TenantId in [A] OR
            // r.TenantId IS NULL)". A list with only real ids gives the plain IN condition.
            return ids.Any(i => !i.HasValue || i.Value == Guid.Empty) ? string.Format("({0} OR r.{1} IS NULL)", condition, Q("TenantId")) : condition;
        }

        public virtual string GetRoleByTenants(List<Guid?> ids)
        {
            return RolesWithTenantSlot(TenantCondition(ids));
        }

        public virtual string GetRoleByTenantsAndNames(List<Guid?> ids, List<string> roleNames)
        {
            return RolesWithTenantSlot(string.Format("{0} AND {1}", TenantCondition(ids), CustomizeFilterInCondition("r." + Q("Name"), roleNames)));
        }

        public virtual string GetRoleByRoleIds(List<Guid?> ids)
        {
            // Null entries are dropped, so the IN list holds only the ids that have a value.
            return RolesWithTenantSlot(CustomizeFilterInCondition("r." + Q("Id"), ids.Where(i => i.HasValue).Select(i => i.Value).ToList()));
        }

        public virtual string GetSystemAdminUsers
        {
            get { return string.Format("{0} WHERE {1} = {2}", GenerateSelectAllQuery<User>(), Q("SystemAdmin"), BooleanLiteral(true)); }
        }

        public virtual string GetAllAdminUser
        {
            get { return string.Format("{0} WHERE {1} = {2}", GenerateSelectAllQuery<User>(), Q("SystemAdmin"), BooleanLiteral(true)); }
        }

        public virtual string GetAllTenantsWithBasicInfos
        {
            get { return string.Format("SELECT {0} FROM {1} ORDER BY {2}", Columns("Id", ColumnOf<Tenants>("TenantID"), "Name", "Description", "Active"), T("TelteraTenant"), Q("Name")); }
        }

        public virtual string GetAllTenantsWithNamesOnly
        {
            get { return string.Format("SELECT {0} FROM {1} ORDER BY {2}", Columns("Id", "Name"), T("TelteraTenant"), Q("Name")); }
        }

        public virtual string GetTenantsByTenantDisplayIds(List<string> tenantDisplayIds)
        {
            return string.Format("{0} WHERE {1}", GenerateSelectAllQuery<Tenants>(), CustomizeFilterInCondition(Q(ColumnOf<Tenants>("TenantID")), tenantDisplayIds));
        }

        public virtual string GetUserByUserNameAndTenantDisplayIds
        {
            get
            {
                // The LEFT JOIN keeps users with no tenant. A user matches when the joined
                // tenant's display id equals @TenantDisplayId. When @TenantDisplayId is null, a
                // user matches when it has no tenant, since "t.x = NULL" never holds. For example,
                // binding null finds a user of that name who has no tenant.
                return string.Format("SELECT u.* FROM {0} u LEFT JOIN {1} t ON t.{2} = u.{3} WHERE u.{4} = {5} AND (t.{6} = {7} OR ({7} IS NULL AND u.{3} IS NULL))",
                    T("TelteraUser"), T("TelteraTenant"), Q("Id"), Q("TenantId"), Q("UserName"), FormatParam("UserName"), Q(ColumnOf<Tenants>("TenantID")), FormatParam("TenantDisplayId"));
            }
        }

        public virtual string GetUserByUserNameAndTenantDisplayName
        {
            get
            {
                // This works the same way as the query above, but matches the tenant's Name
                // against @TenantName. A null name again selects a user of that name with no
                // tenant.
                return string.Format("SELECT u.* FROM {0} u LEFT JOIN {1} t ON t.{2} = u.{3} WHERE u.{4} = {5} AND (t.{6} = {7} OR ({7} IS NULL AND u.{3} IS NULL))",
                    T("TelteraUser"), T("TelteraTenant"), Q("Id"), Q("TenantId"), Q("UserName"), FormatParam("UserName"), Q("Name"), FormatParam("TenantName"));
            }
        }

        #endregion

        #region Categories of reports and dashboards

        public virtual string GetDashboardsOfSpecificCategory
        {
            // One @cid placeholder is used for both columns, so a dashboard matches whether the
            // category is its main category or its subcategory.
            get { return string.Format("{0} WHERE {1} = {2} OR {3} = {2}", GenerateSelectAllQuery<Dashboard>(), Q("CategoryId"), FormatParam("cid"), Q("SubCategoryId")); }
        }

        public virtual string CountReportsOfSpecificCategory
        {
            get { return string.Format("SELECT COUNT(*) FROM {0} WHERE {1} = {2} OR {3} = {2}", T("TelteraReport"), Q("CategoryId"), FormatParam("cid"), Q("SubCategoryId")); }
        }

        public virtual string MoveReportOrTemplateToOtherCategory
        {
            get
            {
                // Each listed column is set from a placeholder of the same name, for example
                // CategoryId = @CategoryId. The row is chosen by @ReportId, so the caller binds
                // those seven names plus ReportId.
                return string.Format("UPDATE {0} SET {1} WHERE {2} = {3}", T("TelteraReport"),
                    string.Join(", ", new[] { "Name", "CategoryId", "SubCategoryId", "IsGlobal", "Modified", "ModifiedBy", "ModifiedById" }.Select(c => string.Format("{0} = {1}", Q(c), FormatParam(c)))),
                    Q("Id"), FormatParam("ReportId"));
            }
        }

        public virtual string MoveDashboardToOtherCategory
        {
            get
            {
                // This uses the same column-to-placeholder pattern as the report move, but with no
                // audit columns, and the row is keyed by the lower-case @id.
                return string.Format("UPDATE {0} SET {1} WHERE {2} = {3}", T("TelteraDashboard"),
                    string.Join(", ", new[] { "Name", "CategoryId", "SubCategoryId", "IsGlobal" }.Select(c => string.Format("{0} = {1}", Q(c), FormatParam(c)))),
                    Q("Id"), FormatParam("id"));
            }
        }

        #endregion
    }
}
