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
    }
}
