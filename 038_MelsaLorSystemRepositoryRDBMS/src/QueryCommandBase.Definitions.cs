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

        private string UserAccessRights(string column, List<Guid> ids)
        {
            return string.Format("SELECT * FROM {0} WHERE {1} AND ({2} = '{{0}}' OR {2} IN (SELECT CAST({3} AS CHAR(36)) FROM {4} WHERE CAST({5} AS CHAR(36)) = '{{0}}'))",
                T("TelteraUserPermission"), CustomizeFilterInCondition(Q(column), ids), Q("AssignedTo"), Q("RoleId"), T("TelteraUserRole"), Q("UserId"));
        }

        /// <summary>
        /// The permissions on the reports ("Folder_ReportPermission") or dashboards of the list.
        /// </summary>
        public virtual string GetUserPermissionByDashboardReports(List<Guid> ids, string fieldName)
        {
            var column = fieldName != null && fieldName.IndexOf("Report", StringComparison.OrdinalIgnoreCase) >= 0 ? "ReportId" : "DashboardId";
            return string.Format("SELECT * FROM {0} WHERE {1} ORDER BY {2}", T("TelteraUserPermission"), CustomizeFilterInCondition(Q(column), ids), Q("Position"));
        }

        public virtual string GetReportIdsByQuerySourceIds(List<Guid> ids)
        {
            return string.Format("SELECT DISTINCT {0} FROM {1} WHERE {2}", Q("ReportId"), T("TelteraReportDataSource"), CustomizeFilterInCondition(Q("QuerySourceId"), ids));
        }

        public virtual string GetQuerySourceHasNoField(List<Guid> ids)
        {
            return string.Format("SELECT qs.{0} FROM {1} qs WHERE {2} AND NOT EXISTS (SELECT 1 FROM {3} f WHERE f.{4} = qs.{0})", Q("Id"), T("TelteraQuerySource"), CustomizeFilterInCondition("qs." + Q("Id"), ids), T("TelteraQuerySourceField"), Q("QuerySourceId"));
        }

        public virtual string DeleteReportVersionByIds(List<Guid> Ids)
        {
            return string.Format("DELETE FROM {0} WHERE {1}", T("TelteraReportHistory"), CustomizeFilterInCondition(Q("Id"), Ids));
        }

        public virtual string GetReportDefinitionsByIds(List<Guid> ids)
        {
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
            return string.Format("CONCAT({0}.{2}, '.', {1}.{2})", source, field, Q("Name"));
        }

        public virtual string GetFieldUniqueNamesByIds(List<Guid> ids, bool inlcudeFieldIdInResult = false)
        {
            return string.Format("SELECT {0}{1} FROM {2} f INNER JOIN {3} qs ON qs.{4} = f.{5} WHERE {6}", FieldUniqueName("qs", "f"), inlcudeFieldIdInResult ? ", f." + Q("Id") : string.Empty,
                T("TelteraQuerySourceField"), T("TelteraQuerySource"), Q("Id"), Q("QuerySourceId"), CustomizeFilterInCondition("f." + Q("Id"), ids));
        }

        /// <summary>
        /// Fields with their alias and unique name, the latter under the column {0} the caller names.
        /// </summary>
        public virtual string GetFieldUniqueNamesWithAliasByIds(List<Guid> ids)
        {
            return string.Format("SELECT f.{0}, f.{1}, f.{2}, f.{3}, {4} AS {{0}} FROM {5} f INNER JOIN {6} qs ON qs.{0} = f.{3} WHERE {7}", Q("Id"), Q("Name"), Q("Alias"), Q("QuerySourceId"), FieldUniqueName("qs", "f"),
                T("TelteraQuerySourceField"), T("TelteraQuerySource"), CustomizeFilterInCondition("f." + Q("Id"), ids));
        }

        public virtual string GetReportPartIdsAndNamesByReportIds(List<Guid> ids)
        {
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
            return string.Format("SELECT {0}, {1}, {1} AS {{0}} FROM {2} WHERE {3} UNION ALL SELECT {0}, {1}, {1} FROM {4} WHERE {3}", Q("Id"), Q("Name"), T("TelteraConnection"), CustomizeFilterInCondition(Q("Id"), ids), T("TelteraQuerySourceCategory"));
        }

        public virtual string GetQuerySourceFieldsByQuerySourceIds(List<Guid> ids)
        {
            return string.Format("{0} WHERE {1} ORDER BY {2}", GenerateSelectAllQuery<QuerySourceField>(), CustomizeFilterInCondition(Q("QuerySourceId"), ids), Q("Position"));
        }

        /// <summary>
        /// The columns of a table with Id first, as Dapper's multi-mapping splits on it.
        /// </summary>
        private string IdFirst(string alias, IEnumerable<string> columns)
        {
            return string.Join(", ", new[] { "Id" }.Concat(columns.Where(c => c != "Id")).Select(c => alias + "." + Q(c)));
        }

        /// <summary>
        /// The tenant's connections (@tenant_ID) with their categories, selected sources and their
        /// fields, one row per field, split on each table's Id.
        /// </summary>
        public virtual string GetConnectionDetails(Guid? tenantId, bool sortByName)
        {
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
            return string.Format("SELECT c.*, {0}, {1} FROM {2} qs INNER JOIN {3} c ON c.{4} = qs.{5} LEFT JOIN {6} cat ON cat.{4} = qs.{7} WHERE {8} ORDER BY c.{9}",
                IdFirst("cat", QuerySourceCategoryColumns), IdFirst("qs", QuerySourceColumns), T("TelteraQuerySource"), T("TelteraConnection"), Q("Id"), Q("ConnectionId"),
                T("TelteraQuerySourceCategory"), Q("CategoryId"), CustomizeFilterInCondition("qs." + Q("Id"), ids), Q("Name"));
        }

        public virtual string GetConnectionIdsOfQuerySources(List<Guid> querySourceIds)
        {
            return string.Format("SELECT DISTINCT {0} FROM {1} WHERE {2}", Q("ConnectionId"), T("TelteraQuerySource"), CustomizeFilterInCondition(Q("Id"), querySourceIds));
        }

        #endregion
    }
}
