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
    /// Command text of the schedule name lists, usage statistics, role, tenant and category lists and the field and source updates, written from their callers' Dapper parameters and the models they map to.
    /// </summary>
    public abstract partial class QueryCommandBase
    {

        #region Names, recipients, statistics, roles and tenants

        /// <summary>
        /// The names of the tenant's reports (ReportingType.Report) or dashboards, for the
        /// schedule list filters.
        /// </summary>
        public virtual string GetReportDashboardNames
        {
            get
            {
                return string.Format("SELECT {0} FROM {1} WHERE {2} = 2 AND {4} UNION SELECT {0} FROM {3} WHERE {2} <> 2 AND {4} ORDER BY 1",
                    Q("Name"), T("TelteraDashboard"), FormatParam("ReportingType"), T("TelteraReport"), NullableEquals(Q("TenantId"), "TenantId"));
            }
        }

        /// <summary>
        /// The recipients texts of the tenant's schedules (the reports' and dashboards').
        /// </summary>
        public virtual string GetScheduleRecipients
        {
            get { return SchedulesOfTenant("DISTINCT s." + Q("Recipients")); }
        }

        public virtual string GetScheduleCreators
        {
            get { return SchedulesOfTenant("DISTINCT s." + Q("CreatedBy")); }
        }

        private string SchedulesOfTenant(string select)
        {
            return string.Format("SELECT {0} FROM {1} s LEFT JOIN {2} r ON r.{3} = s.{4} LEFT JOIN {5} d ON d.{3} = s.{6} WHERE ({7} OR {8})",
                select, T("TelteraSubscription"), T("TelteraReport"), Q("Id"), Q("ReportId"), T("TelteraDashboard"), Q("DashboardId"),
                NullableEquals("r." + Q("TenantId"), "TenantId"), NullableEquals("d." + Q("TenantId"), "TenantId"));
        }

        /// <summary>
        /// The default export margins, one row per margin type.
        /// </summary>
        public virtual string GetDefaultExportMarginSetting
        {
            get { return string.Format("SELECT {0} FROM {1} ORDER BY {2}", Columns("Type", "TopValue", "BottomValue", "LeftValue", "RightValue", "HeaderValue", "FooterValue"), T("TelteraExportMarginSetting"), Q("Type")); }
        }

        /// <summary>
        /// The report of the tenant named @ReportName under the category @CategoryName and, when
        /// given, the sub-category @SubCategoryName.
        /// </summary>
        public virtual string GetReportIdByCategoryNameAndSubCategoryName
        {
            get
            {
                return string.Format("SELECT r.{0} FROM {1} r INNER JOIN {2} c ON c.{0} = r.{3} LEFT JOIN {2} sc ON sc.{0} = r.{4} WHERE r.{5} = {6} AND c.{5} = {7} AND ({8} IS NULL OR sc.{5} = {8}) AND {9}",
                    Q("Id"), T("TelteraReport"), T("TelteraReportCategory"), Q("CategoryId"), Q("SubCategoryId"), Q("Name"), FormatParam("ReportName"), FormatParam("CategoryName"), FormatParam("SubCategoryName"), NullableEquals("r." + Q("TenantId"), "TenantId"));
            }
        }

        /// <summary>
        /// The usage figures counted now from the reports, dashboards, tenants and users.
        /// </summary>
        public virtual string CalculatePerformanceStatisticsTrend
        {
            get
            {
                Func<string, string, string> count = (expression, from) => string.Format("(SELECT {0} FROM {1})", expression, from);
                return string.Format("SELECT {0} AS {1}, {2} AS {3}, {4} AS {5}, {6} AS {7}, {8} AS {9}, {10} AS {11}, {12} AS {13}, {14} AS {15}, {16} AS {17}, {18} AS {19}, {2} AS {20}, {6} AS {21}",
                    count("COUNT(*)", T("TelteraReport")), Q("NumberOfReport"),
                    count("COUNT(DISTINCT " + Q("CreatedById") + ")", T("TelteraReport")), Q("NumberOfReportCreator"),
                    count("COUNT(*)", T("TelteraDashboard")), Q("NumberOfDashboard"),
                    count("COUNT(DISTINCT " + Q("CreatedById") + ")", T("TelteraDashboard")), Q("NumberOfDashboardCreator"),
                    count("COALESCE(SUM(" + Q("NumberOfView") + "), 0)", T("TelteraReport")), Q("NumberOfReportView"),
                    count("COALESCE(SUM(" + Q("NumberOfView") + "), 0)", T("TelteraDashboard")), Q("NumberOfDashboardView"),
                    count("COUNT(*)", T("TelteraTenant") + " WHERE " + Q("Active") + " = " + BooleanLiteral(true)), Q("NumberOfActiveTenant"),
                    count("COUNT(*)", T("TelteraTenant") + " WHERE " + Q("Active") + " <> " + BooleanLiteral(true)), Q("NumberOfInactiveTenant"),
                    count("COUNT(*)", T("TelteraUser") + " WHERE " + Q("Active") + " = " + BooleanLiteral(true)), Q("NumberOfActiveUser"),
                    count("COUNT(*)", T("TelteraUser") + " WHERE " + Q("Active") + " <> " + BooleanLiteral(true)), Q("NumberOfInactiveUser"),
                    Q("NumberOfCreateReportUser"), Q("NumberOfCreateDashboardUser"));
            }
        }

        public virtual string GetLatestPerformanceStatisticsTrend
        {
            get { return string.Format("SELECT * FROM {0} WHERE {1} = (SELECT MAX({1}) FROM {0})", T("TelteraPerformanceStatsTrend"), Q("Created")); }
        }

        /// <summary>
        /// The connections in use (visible), whose server types are reported.
        /// </summary>
        public virtual string GetActiveConnectionString
        {
            get { return string.Format("{0} WHERE {1} = {2}", GenerateSelectAllQuery<Connection>(), Q("Visible"), BooleanLiteral(true)); }
        }

        /// <summary>
        /// The columns of an entity's table with Id first, named as its properties, for Dapper's
        /// multi-mapping, which splits on Id.
        /// </summary>
        private string EntityIdFirst<T>(string alias) where T : Entity
        {
            var columns = ColumnsOf<T>();
            return string.Join(", ", columns.Where(c => c.Value == "Id").Concat(columns.Where(c => c.Value != "Id"))
                .Select(c => c.Key == c.Value ? alias + "." + Q(c.Value) : string.Format("{0}.{1} AS {2}", alias, Q(c.Value), Q(c.Key))));
        }

        /// <summary>
        /// The users of @tenantId with their roles: user, role and user-role columns, each
        /// beginning with Id.
        /// </summary>
        public virtual string GetUserAndRoles
        {
            get
            {
                return string.Format("SELECT {0}, {1}, {2} FROM {3} u LEFT JOIN {4} ur ON ur.{5} = u.{6} LEFT JOIN {7} r ON r.{6} = ur.{8} WHERE {9}",
                    EntityIdFirst<User>("u"), EntityIdFirst<Role>("r"), EntityIdFirst<UserRole>("ur"), T("TelteraUser"), T("TelteraUserRole"), Q("UserId"), Q("Id"), T("TelteraRole"), Q("RoleId"), NullableEquals("u." + Q("TenantId"), "tenantId"));
            }
        }

        public virtual string GetAllTenantsPermissions
        {
            get { return GenerateSelectAllQuery<Tenants>(); }
        }

        /// <summary>
        /// The report categories of @tenantId and the global ones, parents and children.
        /// </summary>
        public virtual string GetAllCategoriesAndSubCategories
        {
            get { return string.Format("SELECT * FROM {0} WHERE ({1} OR {2} = {3}) ORDER BY {4}", T("TelteraReportCategory"), NullableEquals(Q("TenantId"), "tenantId"), Q("IsGlobal"), BooleanLiteral(true), Q("Name")); }
        }

        /// <summary>
        /// One row per role and member (the role's Id and the user's Id as text, the user's name),
        /// roles without members with null user columns; the caller groups the rows by role.
        /// </summary>
        public virtual string GetAllRolesAndUsers
        {
            get
            {
                return string.Format("SELECT CAST(r.{0} AS CHAR(36)) AS {1}, CAST(u.{0} AS CHAR(36)) AS {2}, u.{3} FROM {4} r LEFT JOIN {5} ur ON ur.{6} = r.{0} LEFT JOIN {7} u ON u.{0} = ur.{8} WHERE {9} ORDER BY r.{0}",
                    Q("Id"), Q("RoleId"), Q("Id"), Q("UserName"), T("TelteraRole"), T("TelteraUserRole"), Q("RoleId"), T("TelteraUser"), Q("UserId"), NullableEquals("r." + Q("TenantId"), "tenantId"));
            }
        }

        public virtual string UpdateTenantPermission
        {
            get { return string.Format("UPDATE {0} SET {1} = {2} WHERE {3} = {4}", T("TelteraTenant"), Q("PermissionData"), FormatParam("Permission"), Q("Id"), FormatParam("Id")); }
        }

        public virtual string GetAllRolesPermissions
        {
            get { return string.Format("{0} WHERE {1}", GenerateSelectAllQuery<Role>(), NullableEquals(Q("TenantId"), "tenantId")); }
        }

        /// <summary>
        /// A calculated field's expression, name and alias.
        /// </summary>
        public virtual string UpdateCalculatedField
        {
            get { return string.Format("UPDATE {0} SET {1} WHERE {2} = {3}", T("TelteraQuerySourceField"), string.Join(", ", new[] { "Name", "Alias", "Expression", "DataType", "TelteraDataType", "Modified" }.Select(c => Q(c) + " = " + FormatParam(c))), Q("Id"), FormatParam("Id")); }
        }

        public virtual string UpdateCalculatedFieldInfo
        {
            get { return UpdateCalculatedField; }
        }

        /// <summary>
        /// Removes the sources and fields marked deleted before @modified.
        /// </summary>
        public virtual string CleanDeletedDataQuery
        {
            get
            {
                return string.Format("DELETE FROM {0} WHERE {1} = {2} AND {3} < {4}; DELETE FROM {5} WHERE {1} = {2} AND {3} < {4}",
                    T("TelteraQuerySourceField"), Q("Deleted"), BooleanLiteral(true), Q("Modified"), FormatParam("modified"), T("TelteraQuerySource"));
            }
        }

        public virtual string UpdateQuerySourceFieldFilterableAndVisible
        {
            get { return string.Format("UPDATE {0} SET {1} = {2}, {3} = {4} WHERE {5} = {6}", T("TelteraQuerySourceField"), Q("Filterable"), FormatParam("Filterable"), Q("Visible"), FormatParam("Visible"), Q("Id"), FormatParam("Id")); }
        }

        /// <summary>
        /// The sources as report data sources; the caller appends "AND FriendlyName IN @ids".
        /// </summary>
        public virtual string GetQuerySourceInfoByNames
        {
            get
            {
                return string.Format("SELECT * FROM (SELECT qs.{0} AS {1}, qs.{2} AS {3}, qs.{2} AS FriendlyName, qs.{4} AS {5}, qs.{6}, qs.{7} FROM {8} qs WHERE qs.{9} = {10}) t WHERE 1 = 1",
                    Q("Id"), Q("QuerySourceId"), Q("Name"), Q("QuerySourceUniqueName"), Q("CategoryId"), Q("QuerySourceCategoryId"), Q("ConnectionId"), Q("Selected"), T("TelteraQuerySource"), Q("Deleted"), BooleanLiteral(false));
            }
        }

        /// <summary>
        /// The categories of the tenant (or the global ones) that hold reports or dashboards; {0}
        /// is "ReportDefinition" or "DashboardDefinition", the kind of definition they hold.
        /// </summary>
        public virtual string GetLocalReportDashboardCategories
        {
            get { return ReportDashboardCategories(NullableEquals("c." + Q("TenantId"), "TenantId") + " AND c." + Q("IsGlobal") + " = " + BooleanLiteral(false)); }
        }

        public virtual string GetGlobalReportDashboardCategories
        {
            get { return ReportDashboardCategories("c." + Q("IsGlobal") + " = " + BooleanLiteral(true)); }
        }

        private string ReportDashboardCategories(string condition)
        {
            return string.Format("SELECT c.* FROM {0} c WHERE {1} AND ((c.{2} IN ({3}, {4}) AND '{{0}}' = 'ReportDefinition') OR (c.{2} = {5} AND '{{0}}' <> 'ReportDefinition')) ORDER BY c.{6}",
                T("TelteraReportCategory"), condition, Q("Type"), (int)CategoryType.Report, (int)CategoryType.Template, (int)CategoryType.Dashboard, Q("Name"));
        }

        /// <summary>
        /// One row when a global report (or dashboard) has no category.
        /// </summary>
        public virtual string CountUncategorizedGlobalReportDashboard(CategoryType type)
        {
            return string.Format("SELECT {0} FROM {1} WHERE {2} = {3} AND {4} IS NULL HAVING COUNT(*) > 0", CountAsInt, T(type == CategoryType.Dashboard ? "TelteraDashboard" : "TelteraReport"), Q("IsGlobal"), BooleanLiteral(true), Q("CategoryId"));
        }

        /// <summary>
        /// The roles of @TenantId, or the roles without a tenant when isGlobal, without their
        /// permission data.
        /// </summary>
        public virtual string GetAllRolesWithoutPermission(bool isGlobal)
        {
            return string.Format("SELECT {0} FROM {1} WHERE {2} ORDER BY {3}", Columns("Id", "Name", "TenantId", "Active", "ShowCheckedQuerySource", "Created", "CreatedBy", "Modified", "ModifiedBy"), T("TelteraRole"), isGlobal ? Q("TenantId") + " IS NULL" : NullableEquals(Q("TenantId"), "TenantId"), Q("Name"));
        }

        public virtual string GetAllRoles(bool isGlobal)
        {
            return string.Format("{0} WHERE {1} ORDER BY {2}", GenerateSelectAllQuery<Role>(), isGlobal ? Q("TenantId") + " IS NULL" : NullableEquals(Q("TenantId"), "TenantId"), Q("Name"));
        }

        public virtual string GetDashboardSchedulesByDashboardId
        {
            get { return string.Format("SELECT * FROM {0} WHERE {1} = {2}", T("TelteraSubscription"), Q("DashboardId"), FormatParam("dashboardId")); }
        }

        /// <summary>
        /// A custom source's name, alias, definition and state.
        /// </summary>
        public virtual string UpdateCustomQuerySource
        {
            get { return string.Format("UPDATE {0} SET {1} WHERE {2} = {3}", T("TelteraQuerySource"), string.Join(", ", new[] { "Name", "Alias", "Type", "CategoryId", "ConnectionId", "DataSourceCategoryId", "ExtendedProperties", "CustomDefinition", "IsCustomQuerySource", "Disabled", "Selected", "Modified" }.Select(c => Q(c) + " = " + FormatParam(c))), Q("Id"), FormatParam("Id")); }
        }

        #endregion

        #region Cities, postal codes and country codes

        /// <summary>
        /// The cities whose columns named in searchKey hold one of searchValues, in the country
        /// @SpecificCountry when it is given.
        /// </summary>
        public virtual string GetCitiesInfo(List<string> searchKey, List<string> searchValues)
        {
            return string.Format("SELECT * FROM {0} IZTQS_City WHERE ({1} IS NULL OR IZTQS_City.{2} = {1}){3}", T("TelteraCity"), FormatParam("SpecificCountry"), Q("CountryCode"),
                string.Concat((searchKey ?? new List<string>()).Select(k => GetCitiesInfoBySearchKey(Q(k), searchValues))));
        }

        public virtual string GetPostalCodeInfo(List<string> searchKeys, List<string> searchValues)
        {
            return string.Format("SELECT * FROM {0} WHERE 1 = 1{1}", T("TelteraPostalCode"), string.Concat((searchKeys ?? new List<string>()).Select(k => " AND " + CustomizeFilterInCondition(Q(k), searchValues))));
        }

        public virtual string GetCountryCodes
        {
            get { return string.Format("SELECT * FROM {0} ORDER BY {1}", T("TelteraCountryCode"), Q("Name")); }
        }

        /// <summary>
        /// Each criterion names a column (Item1) whose values are bound as the list parameter of
        /// the same name (Item3).
        /// </summary>
        public virtual string GetCitiesInfo(List<Tuple<string, List<string>, List<string>>> searchCriterias)
        {
            return string.Format("SELECT * FROM {0} WHERE 1 = 1{1}", T("TelteraCity"), CriteriaInLists(searchCriterias));
        }

        public virtual string GetPostalCodeInfo(List<Tuple<string, List<string>, List<string>>> searchCriterias)
        {
            return string.Format("SELECT * FROM {0} WHERE 1 = 1{1}", T("TelteraPostalCode"), CriteriaInLists(searchCriterias));
        }

        private string CriteriaInLists(List<Tuple<string, List<string>, List<string>>> searchCriterias)
        {
            return string.Concat((searchCriterias ?? new List<Tuple<string, List<string>, List<string>>>()).Select(c => string.Format(" AND {0} IN {1}", Q(c.Item1), FormatParam(c.Item1))));
        }

        #endregion

        #region Sources, fields, definitions and roles by ids and names

        /// <summary>
        /// The sources of the connections bound as the given parameters.
        /// </summary>
        public virtual string GetReportQuerySources(List<string> querySourceParams)
        {
            var parameters = (querySourceParams ?? new List<string>()).Select(p => p.StartsWith("@") ? p : FormatParam(p)).ToList();
            return string.Format("{0} WHERE {1} = {2} AND {3}", "SELECT * FROM " + T("TelteraQuerySource"), Q("Deleted"), BooleanLiteral(false),
                parameters.Count == 0 ? "1 = 0" : string.Format("{0} IN ({1})", Q("ConnectionId"), string.Join(", ", parameters)));
        }

        /// <summary>
        /// Ids of the given sources' obsolete fields are marked deleted.
        /// </summary>
        public virtual string UpdateDeletedObsoleteQuerySourceField(List<Guid> ids)
        {
            return string.Format("UPDATE {0} SET {1} = {2} WHERE {3}", T("TelteraQuerySourceField"), Q("Deleted"), BooleanLiteral(true), CustomizeFilterInCondition(Q("Id"), ids));
        }

        public virtual string GetAllQuerySourceByCategory(List<Guid> ids)
        {
            return string.Format("{0} WHERE {1} AND {2} = {3}", "SELECT * FROM " + T("TelteraQuerySource"), CustomizeFilterInCondition(Q("CategoryId"), ids), Q("Deleted"), BooleanLiteral(false));
        }

        /// <summary>
        /// A field with the names and ids of its source, category and connection.
        /// </summary>
        public virtual string GetQuerySourceFieldInfoByIds(List<Guid> ids)
        {
            return string.Format("SELECT f.{0}, f.{1}, f.{2}, qs.{1} AS {3}, qs.{4} AS {5}, c.{1} AS {6}, qs.{7} AS {8}, f.{9}, f.{10}, f.{11} FROM {12} f INNER JOIN {13} qs ON qs.{0} = f.{2} LEFT JOIN {14} c ON c.{0} = qs.{4} WHERE {15}",
                Q("Id"), Q("Name"), Q("QuerySourceId"), Q("QuerySourceName"), Q("CategoryId"), Q("QuerySourceCategoryId"), Q("QuerySourceCategoryName"), Q("ConnectionId"), Q("ConnectionStringId"), Q("Alias"), Q("DataType"), Q("TelteraDataType"),
                T("TelteraQuerySourceField"), T("TelteraQuerySource"), T("TelteraQuerySourceCategory"), CustomizeFilterInCondition("f." + Q("Id"), ids));
        }

        public virtual string GetQuerySourceFieldSuccinctDetail(List<Guid> querySourceFieldIds)
        {
            return GetQuerySourceFieldInfoByIds(querySourceFieldIds);
        }

        /// <summary>
        /// The reports of the list with their categories: category, sub-category and report
        /// columns, each beginning with Id.
        /// </summary>
        public virtual string GetReportListById(List<Guid> ids)
        {
            return string.Format("SELECT {0}, {1}, {2} FROM {3} r INNER JOIN {4} c ON c.{5} = r.{6} LEFT JOIN {4} sc ON sc.{5} = r.{7} WHERE {8}",
                EntityIdFirst<Category>("c"), EntityIdFirst<Category>("sc"), EntityIdFirst<Report>("r"), T("TelteraReport"), T("TelteraReportCategory"), Q("Id"), Q("CategoryId"), Q("SubCategoryId"), CustomizeFilterInCondition("r." + Q("Id"), ids));
        }

        public virtual string GetCountConnectionVisibleByIds(List<Guid> ids)
        {
            return string.Format("SELECT {0} FROM {1} WHERE {2} AND {3} = {4}", CountAsInt, T("TelteraConnection"), CustomizeFilterInCondition(Q("Id"), ids), Q("Visible"), BooleanLiteral(true));
        }

        public virtual string CountVisibleQuerySourceFieldByIds(List<Guid> ids)
        {
            return string.Format("SELECT {0} FROM {1} WHERE {2} AND {3} = {4}", CountAsInt, T("TelteraQuerySourceField"), CustomizeFilterInCondition(Q("Id"), ids), Q("Visible"), BooleanLiteral(true));
        }

        /// <summary>
        /// The reports of @TenantId holding a part titled @ReportPartName.
        /// </summary>
        public virtual string GetReportDefinitionByReportPartName
        {
            get
            {
                return string.Format("SELECT r.* FROM {0} r WHERE {1} AND EXISTS (SELECT 1 FROM {2} p WHERE p.{3} = r.{4} AND p.{5} = {6})",
                    T("TelteraReport"), NullableEquals("r." + Q("TenantId"), "TenantId"), T("TelteraReportPart"), Q("ReportId"), Q("Id"), Q("Title"), FormatParam("ReportPartName"));
            }
        }

        public virtual string GetUserAndRolesByIds(List<Guid> userIds)
        {
            return string.Format("SELECT {0}, {1}, {2} FROM {3} u LEFT JOIN {4} ur ON ur.{5} = u.{6} LEFT JOIN {7} r ON r.{6} = ur.{8} WHERE {9}",
                EntityIdFirst<User>("u"), EntityIdFirst<Role>("r"), EntityIdFirst<UserRole>("ur"), T("TelteraUser"), T("TelteraUserRole"), Q("UserId"), Q("Id"), T("TelteraRole"), Q("RoleId"), CustomizeFilterInCondition("u." + Q("Id"), userIds));
        }

        /// <summary>
        /// The reports reading the source named @QuerySourceName.
        /// </summary>
        public virtual string FindReportByQuerySourceName
        {
            get
            {
                return string.Format("SELECT r.* FROM {0} r WHERE EXISTS (SELECT 1 FROM {1} ds INNER JOIN {2} qs ON qs.{3} = ds.{4} WHERE ds.{5} = r.{3} AND qs.{6} = {7})",
                    T("TelteraReport"), T("TelteraReportDataSource"), T("TelteraQuerySource"), Q("Id"), Q("QuerySourceId"), Q("ReportId"), Q("Name"), FormatParam("QuerySourceName"));
            }
        }

        public virtual string GetBasicVisibleQuerySourceCategoryInfo
        {
            get
            {
                return string.Format("SELECT c.* FROM {0} c WHERE c.{1} = {2} AND c.{3} = {4} AND EXISTS (SELECT 1 FROM {5} qs WHERE qs.{6} = c.{7} AND qs.{8} = {9} AND qs.{3} = {4})",
                    T("TelteraQuerySourceCategory"), Q("ConnectionId"), FormatParam("ConnectionId"), Q("Deleted"), BooleanLiteral(false), T("TelteraQuerySource"), Q("CategoryId"), Q("Id"), Q("Selected"), BooleanLiteral(true));
            }
        }

        /// <summary>
        /// The custom sources of the list with their definitions as QueryString.
        /// </summary>
        public virtual string GetCustomQuerySources(List<Guid> querySourceIds)
        {
            return string.Format("SELECT {0}, {1}, {2} FROM {3} WHERE {4} AND {5} = {6}", Q("Id"), Q("Name"), Q("CustomDefinition"), T("TelteraQuerySource"), CustomizeFilterInCondition(Q("Id"), querySourceIds), Q("IsCustomQuerySource"), BooleanLiteral(true));
        }

        public virtual string UpdateQuerySourceDisabledStatus
        {
            get { return string.Format("UPDATE {0} SET {1} = {2} WHERE {3} = {4}", T("TelteraQuerySource"), Q("Disabled"), FormatParam("IsDisabled"), Q("Id"), FormatParam("QuerySourceId")); }
        }

        /// <summary>
        /// The relationships of the tenant's reports (or the shared ones) joining a deleted field.
        /// </summary>
        public virtual string GetRelationshipUsingDeleteField
        {
            get
            {
                return string.Format("SELECT rl.{0} FROM {1} rl LEFT JOIN {2} r ON r.{0} = rl.{3} WHERE ({4} OR rl.{3} IS NULL) AND EXISTS (SELECT 1 FROM {5} f WHERE f.{6} = {7} AND (f.{0} = rl.{8} OR f.{0} = rl.{9}))",
                    Q("Id"), T("TelteraRelationship"), T("TelteraReport"), Q("ReportId"), NullableEquals("r." + Q("TenantId"), "TenantId"), T("TelteraQuerySourceField"), Q("Deleted"), BooleanLiteral(true), Q("JoinFieldId"), Q("ForeignFieldId"));
            }
        }

        public virtual string GetReportsBySourceIds(List<Guid> sourceIds)
        {
            return string.Format("SELECT * FROM {0} WHERE {1} AND {2}", T("TelteraReport"), CustomizeFilterInCondition(Q("SourceId"), sourceIds), NullableEquals(Q("TenantId"), "tenantId"));
        }

        public virtual string GetReportPartsBySourceIds(List<Guid> sourceIds)
        {
            return string.Format("SELECT p.* FROM {0} p INNER JOIN {1} r ON r.{2} = p.{3} WHERE {4} AND {5}", T("TelteraReportPart"), T("TelteraReport"), Q("Id"), Q("ReportId"), CustomizeFilterInCondition("p." + Q("SourceId"), sourceIds), NullableEquals("r." + Q("TenantId"), "tenantId"));
        }

        /// <summary>
        /// The permissions of @AssignedType on the global reports and dashboards.
        /// </summary>
        public virtual string GetUserPermissionByRoleTypeOfGlobal
        {
            get
            {
                return string.Format("SELECT p.* FROM {0} p LEFT JOIN {1} r ON r.{2} = p.{3} LEFT JOIN {4} d ON d.{2} = p.{5} WHERE p.{6} = {7} AND (r.{8} = {9} OR d.{8} = {9})",
                    T("TelteraUserPermission"), T("TelteraReport"), Q("Id"), Q("ReportId"), T("TelteraDashboard"), Q("DashboardId"), Q("AssignedType"), FormatParam("AssignedType"), Q("IsGlobal"), BooleanLiteral(true));
            }
        }

        public virtual string GetGlobalReportIdsByIds(List<Guid> reportIDs)
        {
            return string.Format("SELECT {0} FROM {1} WHERE {2} AND {3} = {4}", Q("Id"), T("TelteraReport"), CustomizeFilterInCondition(Q("Id"), reportIDs), Q("IsGlobal"), BooleanLiteral(true));
        }

        /// <summary>
        /// The fields of the unselected sources of @connectionId lose their approval and change
        /// marks.
        /// </summary>
        public virtual string ResetQuerySourceFieldsStatusOfUnselectedQuerySources
        {
            get
            {
                return string.Format("UPDATE {0} SET {1} = 0, {2} = 0 WHERE {3} IN (SELECT {4} FROM {5} WHERE {6} = {7} AND {8} = {9})",
                    T("TelteraQuerySourceField"), Q("PhysicalChange"), Q("Approval"), Q("QuerySourceId"), Q("Id"), T("TelteraQuerySource"), Q("ConnectionId"), FormatParam("connectionId"), Q("Selected"), BooleanLiteral(false));
            }
        }

        /// <summary>
        /// The fields of the sources of @connection_id, with their source id as ResourceId.
        /// </summary>
        public virtual string GetQuerySourceFields
        {
            get
            {
                return string.Format("SELECT f.*, f.{0} AS {1} FROM {2} f INNER JOIN {3} qs ON qs.{4} = f.{0} WHERE qs.{5} = {6} AND f.{7} = {8}",
                    Q("QuerySourceId"), Q("ResourceId"), T("TelteraQuerySourceField"), T("TelteraQuerySource"), Q("Id"), Q("ConnectionId"), FormatParam("connection_id"), Q("Deleted"), BooleanLiteral(false));
            }
        }

        /// <summary>
        /// The connections of the tenant with their categories, split on each table's Id.
        /// </summary>
        public virtual string GetConnectionWithSchemaByTenantId(Guid? tenantId)
        {
            return string.Format("SELECT {0}, {1} FROM {2} cn LEFT JOIN {3} c ON c.{4} = cn.{5} AND c.{6} = {7} WHERE {8} ORDER BY cn.{9}",
                EntityIdFirst<Connection>("cn"), IdFirst("c", QuerySourceCategoryColumns), T("TelteraConnection"), T("TelteraQuerySourceCategory"), Q("ConnectionId"), Q("Id"), Q("Deleted"), BooleanLiteral(false),
                tenantId.HasValue ? "cn." + Q("TenantId") + " = " + Literal(tenantId.Value) : "cn." + Q("TenantId") + " IS NULL", Q("Name"));
        }

        public virtual string GetReportDefinitionsByNames(List<string> reportNames)
        {
            return string.Format("SELECT * FROM {0} WHERE {1} AND {2}", T("TelteraReport"), CustomizeFilterInCondition(Q("Name"), reportNames), NullableEquals(Q("TenantId"), "tenantId"));
        }

        public virtual string GetDashboardDefinitionsByNames(List<string> dashboardNames)
        {
            return string.Format("SELECT * FROM {0} WHERE {1} AND {2}", T("TelteraDashboard"), CustomizeFilterInCondition(Q("Name"), dashboardNames), NullableEquals(Q("TenantId"), "tenantId"));
        }

        public virtual string GetImportDetails(List<Guid> ids, List<int> status = null)
        {
            return string.Format("SELECT * FROM {0} WHERE {1}{2}", T("TelteraImport"), CustomizeFilterInCondition(Q("Id"), ids), status == null ? string.Empty : " AND " + CustomizeFilterInCondition(Q("Status"), status));
        }

        public virtual string GetAllCategoriesByTenant
        {
            get { return string.Format("SELECT * FROM {0} WHERE {1} = {2} AND {3} ORDER BY {4}", T("TelteraReportCategory"), Q("Type"), FormatParam("type"), NullableEquals(Q("TenantId"), "tenantId"), Q("Name")); }
        }

        /// <summary>
        /// The categories (schemas) of the list with their connections.
        /// </summary>
        public virtual string GetQuerySourceCategoryBasicInfo(List<Guid> categoryIds)
        {
            return string.Format("SELECT c.{0} AS {1}, c.{2} AS {3}, cn.{0} AS {4}, cn.{2} AS {5} FROM {6} c INNER JOIN {7} cn ON cn.{0} = c.{8} WHERE {9}",
                Q("Id"), Q("SchemaId"), Q("Name"), Q("SchemaName"), Q("ConnectionId"), Q("ConnectionName"), T("TelteraQuerySourceCategory"), T("TelteraConnection"), Q("ConnectionId"), CustomizeFilterInCondition("c." + Q("Id"), categoryIds));
        }

        public virtual string GetQuerySourceCategoryByNameAndConnection
        {
            get { return string.Format("SELECT * FROM {0} WHERE {1} = {2} AND {3} = {4} AND {5} = {6}", T("TelteraQuerySourceCategory"), Q("ConnectionId"), FormatParam("connectionId"), Q("Name"), FormatParam("schemaName"), Q("Deleted"), BooleanLiteral(false)); }
        }

        public virtual string GetActiveUserDetails(bool includeSystemAdmin = false)
        {
            return string.Format("{0} WHERE {1} = {2} AND {3}{4}", GenerateSelectAllQuery<User>(), Q("Active"), BooleanLiteral(true), NullableEquals(Q("TenantId"), "tenantId"), includeSystemAdmin ? string.Empty : " AND " + Q("SystemAdmin") + " = " + BooleanLiteral(false));
        }

        /// <summary>
        /// The user-role links of the tenant's users, of active roles only when loadActiveRole.
        /// </summary>
        public virtual string GetUserRoleAssociations(bool loadActiveRole = true)
        {
            return string.Format("SELECT ur.* FROM {0} ur INNER JOIN {1} u ON u.{2} = ur.{3} INNER JOIN {4} r ON r.{2} = ur.{5} WHERE {6}{7}",
                T("TelteraUserRole"), T("TelteraUser"), Q("Id"), Q("UserId"), T("TelteraRole"), Q("RoleId"), NullableEquals("u." + Q("TenantId"), "tenantId"), loadActiveRole ? " AND r." + Q("Active") + " = " + BooleanLiteral(true) : string.Empty);
        }

        public virtual string GetRoleQuerySources
        {
            get { return string.Format("{0} WHERE {1} = {2}", GenerateSelectAllQuery<Role>(), Q("Id"), FormatParam("id")); }
        }

        /// <summary>
        /// Roles with their visible sources: those of @TenantId, or the one role @RoleId; the
        /// callers bind one of the two.
        /// </summary>
        public virtual string GetAllRolesWithQuerySources
        {
            get { return string.Format("{0} WHERE {1} IS NOT NULL", GenerateSelectAllQuery<Role>(), Q("QuerySources")); }
        }

        public virtual string UpdateRoleVisibleQuerySources
        {
            get { return string.Format("UPDATE {0} SET {1} = {2} WHERE {3} = {4}", T("TelteraRole"), Q("QuerySources"), FormatParam("QuerySources"), Q("Id"), FormatParam("Id")); }
        }

        /// <summary>
        /// @Email is the user's new address between % wildcards. The subscriptions the user made
        /// default to the owner's address as their recipients; those that do not hold the new
        /// address yet get it in place of the recipient the owner stood under (the first one).
        /// </summary>
        public virtual string UpdateSubscriptionEmailWhenUpdatingUser
        {
            get
            {
                var newAddress = string.Format("SUBSTRING({0}, 2, CHAR_LENGTH({0}) - 2)", FormatParam("Email"));
                return string.Format("UPDATE {0} SET {1} = CONCAT({2}, ';', CASE WHEN POSITION(';' IN {1}) > 0 THEN SUBSTRING({1}, POSITION(';' IN {1}) + 1) ELSE '' END) WHERE {3} = {4} AND {1} IS NOT NULL AND {1} NOT LIKE {5}",
                    T("TelteraSubscription"), Q("Recipients"), newAddress, Q("CreatedById"), FormatParam("UserId"), FormatParam("Email"));
            }
        }

        public virtual string GetEmbededReportInfo
        {
            get
            {
                return string.Format("SELECT r.{0} AS {1}, r.{2} AS {3}, p.{0} AS {4}, p.{5} AS {6} FROM {7} r LEFT JOIN {8} p ON p.{9} = r.{0} AND p.{5} = {10} WHERE r.{0} = {11} AND {12}",
                    Q("Id"), Q("Report_ID"), Q("Name"), Q("Report_Name"), Q("ReportPart_ID"), Q("Title"), Q("ReportPartTitle"), T("TelteraReport"), T("TelteraReportPart"), Q("ReportId"), FormatParam("rpn"), FormatParam("ri"), NullableEquals("r." + Q("TenantId"), "id"));
            }
        }

        public virtual string GetReportSubscriptionFilterField
        {
            get { return string.Format("SELECT sf.* FROM {0} sf INNER JOIN {1} s ON s.{2} = sf.{3} WHERE s.{4} = {5}", T("TelteraSubscriptionFilterField"), T("TelteraSubscription"), Q("Id"), Q("SubscriptionId"), Q("ReportId"), FormatParam("ReportId")); }
        }

        /// <summary>
        /// The sources related to @querySource_id through a system relationship, either side.
        /// </summary>
        public virtual string GetRelationshipQuerySource
        {
            get
            {
                return string.Format("SELECT DISTINCT qs.{0} AS {1}, qs.{2}, qs.{3}, {4} AS {5} FROM {6} rl INNER JOIN {7} qs ON (qs.{0} = rl.{8} OR qs.{0} = rl.{9}) AND qs.{0} <> {10} WHERE (rl.{8} = {10} OR rl.{9} = {10})",
                    Q("Id"), Q("QuerySourceId"), Q("PhysicalChange"), Q("Selected"), BooleanLiteral(false), Q("IsNew"), T("TelteraRelationship"), T("TelteraQuerySource"), Q("JoinQuerySourceId"), Q("ForeignQuerySourceId"), FormatParam("querySource_id"));
            }
        }

        /// <summary>
        /// The e-mail variables of the reporting type (0 for every type).
        /// </summary>
        public virtual string GetEmailVariables(int reportingType)
        {
            return string.Format("SELECT {0} FROM {1} WHERE {2} IN (0, {3}) ORDER BY {4}", Columns("Name", "DataType", "Description", "Scope"), T("TelteraSystemVariable"), Q("ReportingType"), reportingType, Q("Name"));
        }

        #endregion

        #region Report sections

        /// <summary>
        /// The report's filter (@Id) with its filter fields.
        /// </summary>
        public virtual string DeleteReportFilterSetting
        {
            get { return GenerateDeleteReportChildrenOfReportFilter(Guid.Empty).Replace(Literal(Guid.Empty), FormatParam("Id")); }
        }

        /// <summary>
        /// The report's parameter definitions (its Params text); the data source update that
        /// follows writes the new ones.
        /// </summary>
        public virtual string DeleteReportFilterParameterDefinition
        {
            get { return string.Format("UPDATE {0} SET {1} = NULL WHERE {2} = {3}", T("TelteraReport"), Q("Params"), Q("Id"), FormatParam("Id")); }
        }

        public virtual string DeleteReportPartDefinition
        {
            get { return string.Format("DELETE FROM {0} WHERE {1} = {2}", T("TelteraReportPart"), Q("ReportId"), FormatParam("Id")); }
        }

        public virtual string DeleteReportPartParameterDefinition
        {
            get { return DeleteReportFilterParameterDefinition; }
        }

        /// <summary>
        /// The report's parameters and relationships as its data sources now give them.
        /// </summary>
        public virtual string UpdateReportDataSourceParameterDefinition
        {
            get { return string.Format("UPDATE {0} SET {1} = {2}, {3} = {4} WHERE {5} = {6}", T("TelteraReport"), Q("Params"), FormatParam("Params"), Q("Relationships"), FormatParam("Relationships"), Q("Id"), FormatParam("Id")); }
        }

        /// <summary>
        /// The report's relationships and their key joins.
        /// </summary>
        public virtual string GenerateSelectReportRelationshipAndChildren(Guid reportId)
        {
            return string.Format("SELECT * FROM {0} WHERE {1} = {2}; SELECT k.* FROM {3} k INNER JOIN {0} r ON r.{4} = k.{5} WHERE r.{1} = {2}", T("TelteraRelationship"), Q("ReportId"), Literal(reportId), T("TelteraRelationshipKeyJoin"), Q("Id"), Q("RelationshipId"));
        }

        public virtual string GenerateSelectReportFilterFields(Guid reportId)
        {
            return string.Format("SELECT ff.* FROM {0} ff INNER JOIN {1} f ON f.{2} = ff.{3} WHERE f.{4} = {5} ORDER BY ff.{6}", T("TelteraFilterField"), T("TelteraReportFilter"), Q("Id"), Q("FilterId"), Q("ReportId"), Literal(reportId), Q("Position"));
        }

        /// <summary>
        /// Rows are removed (there is no deleted flag on these tables), whatever hardDelete says.
        /// </summary>
        public virtual string GenerateDeleteReportChildrenOfReportRelationship(Guid reportId, bool hardDelete = false)
        {
            return string.Format("DELETE FROM {0} WHERE {1} IN (SELECT {2} FROM {3} WHERE {4} = {5}); DELETE FROM {3} WHERE {4} = {5}", T("TelteraRelationshipKeyJoin"), Q("RelationshipId"), Q("Id"), T("TelteraRelationship"), Q("ReportId"), Literal(reportId));
        }

        public virtual string GenerateDeleteReportChildrenOfReportFilter(Guid reportId, bool hardDelete = false)
        {
            return string.Format("DELETE FROM {0} WHERE {1} IN (SELECT {2} FROM {3} WHERE {4} = {5}); DELETE FROM {3} WHERE {4} = {5}", T("TelteraFilterField"), Q("FilterId"), Q("Id"), T("TelteraReportFilter"), Q("ReportId"), Literal(reportId));
        }

        #endregion

        #region Report and dashboard searches

        /// <summary>
        /// One row per report or template of the tenant (@TenantId, as text) and the global ones,
        /// with its category and sub-category names, in categories whose names match
        /// @IncludedDeleted; the repository's MoveReportToSpecificCategory applies the criteria
        /// and builds the category tree from the rows.
        /// </summary>
        public virtual string SearchReportsOrTemplates(ReportDashboardSearchCriteria criterion)
        {
            return ReportsWithCategories("TelteraReport", TypeCondition(criterion), true);
        }

        public virtual string GetReportsOrTemplates(ReportDashboardSearchCriteria criterion)
        {
            return ReportsWithCategories("TelteraReport", TypeCondition(criterion), true);
        }

        public virtual string GetAllReportsOrTemplates(ReportDashboardSearchCriteria parameter)
        {
            return ReportsWithCategories("TelteraReport", "1 = 1", true);
        }

        /// <summary>
        /// Every report of @tenantId and the global ones with their category names.
        /// </summary>
        public virtual string GetAllReportCategories
        {
            get { return ReportsWithCategories("TelteraReport", "1 = 1", false).Replace(FormatParam("TenantId"), FormatParam("tenantId")); }
        }

        public virtual string GetDashboardsByCategory(ReportDashboardSearchCriteria criterion, bool includeGlobalCategory)
        {
            return ReportsWithCategories("TelteraDashboard", includeGlobalCategory ? "1 = 1" : "i." + Q("IsGlobal") + " = " + BooleanLiteral(false), true);
        }

        public virtual string SearchDashboards(ReportDashboardSearchCriteria criterion, bool includeGlobalCategory)
        {
            return GetDashboardsByCategory(criterion, includeGlobalCategory);
        }

        public virtual string GetAllDashboards(ReportDashboardSearchCriteria parameter)
        {
            return ReportsWithCategories("TelteraDashboard", "1 = 1", true);
        }

        private string TypeCondition(ReportDashboardSearchCriteria criterion)
        {
            return criterion == null || criterion.Type == CategoryType.ReportTemplate
                ? "1 = 1"
                : string.Format("i.{0} = {1}", Q("Type"), (int)criterion.Type);
        }

        private string ReportsWithCategories(string table, string condition, bool categoryNamePattern)
        {
            return string.Format("SELECT i.*, c.{0} AS {1}, sc.{0} AS {2} FROM {3} i LEFT JOIN {4} c ON c.{5} = i.{6} LEFT JOIN {4} sc ON sc.{5} = i.{7} WHERE ((CAST(i.{8} AS CHAR(36)) = {9} OR ({9} IS NULL AND i.{8} IS NULL)) OR i.{10} = {11}) AND {12}{13} ORDER BY c.{0}, sc.{0}, i.{0}",
                Q("Name"), Q("CategoryName"), Q("SubCategoryName"), T(table), T("TelteraReportCategory"), Q("Id"), Q("CategoryId"), Q("SubCategoryId"), Q("TenantId"), FormatParam("TenantId"), Q("IsGlobal"), BooleanLiteral(true), condition,
                categoryNamePattern ? string.Format(" AND COALESCE(c.{0}, '') LIKE {1}", Q("Name"), FormatParam("IncludedDeleted")) : string.Empty);
        }

        #endregion
    }
}
