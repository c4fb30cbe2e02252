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
    /// Command text of the query-source and query-source-field members (selection, change state, fields, relationships of sources), written from their callers' Dapper parameters and the columns they map.
    /// </summary>
    public abstract partial class QueryCommandBase
    {

        #region Query source state

        /// <summary>
        /// Sources of the tenant's connections whose change or approval state is in the lists
        /// (and whose selection is the one asked for, when given).
        /// </summary>
        public virtual string CountChangedQuerySource(List<int> physicalChange, List<int> approval, bool? selected)
        {
            return string.Format("SELECT COUNT(*) FROM {0} qs INNER JOIN {1} c ON c.{2} = qs.{3} WHERE ({4} OR {5}){6} AND {7}",
                T("TelteraQuerySource"), T("TelteraConnection"), Q("Id"), Q("ConnectionId"),
                CustomizeFilterInCondition("qs." + Q("PhysicalChange"), physicalChange), CustomizeFilterInCondition("qs." + Q("Approval"), approval),
                selected.HasValue ? string.Format(" AND qs.{0} = {1}", Q("Selected"), BooleanLiteral(selected.Value)) : string.Empty,
                NullableEquals("c." + Q("TenantId"), "tenantId"));
        }

        /// <summary>
        /// The types of the tenant's sources whose approval state is in the list.
        /// </summary>
        public virtual string CountChangedQuerySourceType(List<int> ids)
        {
            return string.Format("SELECT DISTINCT qs.{0} FROM {1} qs INNER JOIN {2} c ON c.{3} = qs.{4} WHERE {5} AND {6}",
                Q("Type"), T("TelteraQuerySource"), T("TelteraConnection"), Q("Id"), Q("ConnectionId"),
                CustomizeFilterInCondition("qs." + Q("Approval"), ids), NullableEquals("c." + Q("TenantId"), "TenantId"));
        }

        /// <summary>
        /// The parameter fields of the stored procedures in the list go; they are read again.
        /// </summary>
        public virtual string ResetParameterQuerySourceField(List<Guid> ids)
        {
            return string.Format("DELETE FROM {0} WHERE {1} AND {2} = {3}", T("TelteraQuerySourceField"),
                CustomizeFilterInCondition(Q("QuerySourceId"), ids), Q("Type"), (int)QuerySourceFieldType.Parameter);
        }

        public virtual string SetSelectedQuerySource
        {
            get
            {
                return string.Format("UPDATE {0} SET {1} = {2}, {3} = {4}, {5} = {6}, {7} = {8} WHERE {9} = {10}", T("TelteraQuerySource"),
                    Q("Selected"), FormatParam("Selected"), Q("Deleted"), FormatParam("Deleted"), Q("PhysicalChange"), FormatParam("PhysicalChange"),
                    Q("Approval"), FormatParam("Approval"), Q("Id"), FormatParam("Id"));
            }
        }

        /// <summary>
        /// A source that is unselected again: its change state and extended properties are written back.
        /// </summary>
        public virtual string ResetQuerySource
        {
            get
            {
                return string.Format("UPDATE {0} SET {1} = {2}, {3} = {4}, {5} = {6}, {7} = {8} WHERE {9} = {10}", T("TelteraQuerySource"),
                    Q("Selected"), FormatParam("Selected"), Q("ExtendedProperties"), FormatParam("ExtendedProperties"), Q("PhysicalChange"), FormatParam("PhysicalChange"),
                    Q("Approval"), FormatParam("Approval"), Q("Id"), FormatParam("Id"));
            }
        }

        /// <summary>
        /// The fields of a reset source (bound by the source's Id) take its change state.
        /// </summary>
        public virtual string ResetQuerySourceField
        {
            get
            {
                return string.Format("UPDATE {0} SET {1} = {2}, {3} = {4} WHERE {5} = {6}", T("TelteraQuerySourceField"),
                    Q("PhysicalChange"), FormatParam("PhysicalChange"), Q("Approval"), FormatParam("Approval"), Q("QuerySourceId"), FormatParam("Id"));
            }
        }

        public virtual string UpdateChangeStatusOfQuerySource
        {
            get { return ChangeStatusUpdate("TelteraQuerySource"); }
        }

        public virtual string UpdateChangeStatusOfQuerySourceField
        {
            get { return ChangeStatusUpdate("TelteraQuerySourceField"); }
        }

        private string ChangeStatusUpdate(string table)
        {
            return string.Format("UPDATE {0} SET {1} = {2}, {3} = {4} WHERE {5} = {6}", T(table),
                Q("PhysicalChange"), FormatParam("PhysicalChange"), Q("Approval"), FormatParam("Approval"), Q("Id"), FormatParam("Id"));
        }

        public virtual string SetVisibleQuerySourceFieldByQuerySource
        {
            get { return string.Format("UPDATE {0} SET {1} = {2} WHERE {3} = {4}", T("TelteraQuerySourceField"), Q("Visible"), FormatParam("Visible"), Q("QuerySourceId"), FormatParam("QuerySourceId")); }
        }

        /// <summary>
        /// The fields of the sources a changed selection replaces (the client keys @Id and @Id2).
        /// </summary>
        public virtual string DeleteQuerySourceFieldByPhysicalChange
        {
            get { return string.Format("DELETE FROM {0} WHERE {1} IN ({2}, {3})", T("TelteraQuerySourceField"), Q("QuerySourceId"), FormatParam("Id"), FormatParam("Id2")); }
        }

        /// <summary>
        /// The base row of a stored procedure carries its source id and whether its fields are dropped (a dynamic procedure).
        /// </summary>
        public virtual string UpdateDeletedQuerySourceField
        {
            get { return string.Format("UPDATE {0} SET {1} = {2} WHERE {3} = {4}", T("TelteraQuerySourceField"), Q("Deleted"), FormatParam("Deleted"), Q("QuerySourceId"), FormatParam("QuerySourceId")); }
        }

        #endregion

        #region Query source reads and field updates

        /// <summary>
        /// One row per field of each selected source of the tenant's connections (a source
        /// without fields gives one row with a null FieldName).
        /// </summary>
        public virtual string GetQuerySourceSchema
        {
            get
            {
                return string.Format("SELECT qs.{0}, qs.{1}, qs.{2}, c.{3}, qs.{4}, qs.{5}, f.{1} AS {6}, f.{7} AS {8} FROM {9} qs INNER JOIN {10} c ON c.{0} = qs.{4} " +
                                     "LEFT JOIN {11} f ON f.{12} = qs.{0} WHERE qs.{13} = {14} AND {15} ORDER BY qs.{0}, f.{16}",
                    Q("Id"), Q("Name"), Q("Type"), Q("Color"), Q("ConnectionId"), Q("Modified"), Q("FieldName"), Q("ExtendedProperties"), Q("FieldProperties"),
                    T("TelteraQuerySource"), T("TelteraConnection"), T("TelteraQuerySourceField"), Q("QuerySourceId"), Q("Selected"), BooleanLiteral(true),
                    NullableEquals("c." + Q("TenantId"), "tenantId"), Q("Position"));
            }
        }

        public virtual string GetBasicConnectionInfo
        {
            get { return string.Format("SELECT {0}, {1} FROM {2} WHERE {3} ORDER BY {1}", Q("Id"), Q("Name"), T("TelteraConnection"), NullableEquals(Q("TenantId"), "tenantId")); }
        }

        public virtual string GetBasicQuerySourceCategoryInfo
        {
            get { return string.Format("SELECT {0} FROM {1} WHERE {2} = {3} ORDER BY {4}", Columns(QuerySourceCategoryColumns), T("TelteraQuerySourceCategory"), Q("ConnectionId"), FormatParam("ConnectionId"), Q("Name")); }
        }

        /// <summary>
        /// The sources of a connection (of one type, or all when @Type is empty) with their
        /// category and connection.
        /// </summary>
        public virtual string GetBasicQuerySourceInfo
        {
            get
            {
                return string.Format("SELECT qs.{0}, qs.{1}, qs.{2}, cat.{1} AS {3}, cat.{1} AS {4}, c.{5}, c.{0} AS {6}, c.{7}, c.{1} AS {8} " +
                                     "FROM {9} qs INNER JOIN {10} c ON c.{0} = qs.{11} LEFT JOIN {12} cat ON cat.{0} = qs.{13} " +
                                     "WHERE qs.{11} = {14} AND ({15} = '' OR qs.{16} = {15}) ORDER BY qs.{1}",
                    Q("Id"), Q("Name"), Q("Alias"), Q("Category"), Q("QuerySourceCategoryName"), Q("ServerTypeId"), Q("ConnectionStringId"), Q("ConnectionString"), Q("ConnectionName"),
                    T("TelteraQuerySource"), T("TelteraConnection"), Q("ConnectionId"), T("TelteraQuerySourceCategory"), Q("CategoryId"), FormatParam("ConnectionId"), FormatParam("Type"), Q("Type"));
            }
        }

        public virtual string GetBasicQuerySourceFieldInfo
        {
            get { return string.Format("SELECT {0}, {1}, {2}, {3} FROM {4} WHERE {5} = {6} ORDER BY {7}", Q("Id"), Q("Name"), Q("Alias"), Q("DataType"), T("TelteraQuerySourceField"), Q("QuerySourceId"), FormatParam("QuerySourceId"), Q("Position")); }
        }

        /// <summary>
        /// The connection relationships (those of no report) between sources of the tenant's
        /// connections; a right join reads from the foreign side, a full join both ways.
        /// </summary>
        public virtual string GetSchemaRelationship
        {
            get
            {
                return string.Format("SELECT r.{0}, r.{1}, r.{2}, r.{3}, NULL AS {4}, CASE r.{5} WHEN {6} THEN {7} WHEN {8} THEN {9} ELSE '' END AS {10} " +
                                     "FROM {11} r INNER JOIN {12} qs ON qs.{13} = r.{0} INNER JOIN {14} c ON c.{13} = qs.{15} WHERE r.{16} IS NULL AND {17}",
                    Q("JoinQuerySourceId"), Q("JoinFieldId"), Q("ForeignQuerySourceId"), Q("ForeignFieldId"), Q("ForeignStoredProcedureParameterId"), Q("JoinType"),
                    Literal(JoinType.Right), Literal(Constants.ForeignToPrimary), Literal(JoinType.Full), Literal(Constants.BothDirection), Q("RelationDirection"),
                    T("TelteraRelationship"), T("TelteraQuerySource"), Q("Id"), T("TelteraConnection"), Q("ConnectionId"), Q("ReportId"), NullableEquals("c." + Q("TenantId"), "id"));
            }
        }

        /// <summary>
        /// Reports whose used fields name the field; {0} is the field id the caller writes in.
        /// </summary>
        public virtual string GetReportsByFieldId
        {
            get { return string.Format("SELECT {0} FROM {1} WHERE LOWER({2}) LIKE '%{{0}}%'", Q("Id"), T("TelteraReport"), Q("UsingFields")); }
        }

        /// <summary>
        /// No field of the tenant's connections stays marked as its tenant field.
        /// </summary>
        public virtual string ResetTenantFields
        {
            get
            {
                return string.Format("UPDATE {0} SET {1} = {2} WHERE {3} IN (SELECT qs.{4} FROM {5} qs INNER JOIN {6} c ON c.{4} = qs.{7} WHERE {8})",
                    T("TelteraQuerySourceField"), Q("MatchedTenant"), BooleanLiteral(false), Q("QuerySourceId"), Q("Id"), T("TelteraQuerySource"), T("TelteraConnection"), Q("ConnectionId"),
                    NullableEquals("c." + Q("TenantId"), "TenantId"));
            }
        }

        /// <summary>
        /// Marks the field named @FieldName of the tenant's source @QuerySourceName as its tenant
        /// field (@IsTenant), and shows or hides it as asked.
        /// </summary>
        public virtual string UpdateQuerySourceFieldAsTenant(bool updateVisible)
        {
            return string.Format("UPDATE {0} SET {1} = {2}{3} WHERE {4} = {5} AND {6} IN (SELECT qs.{7} FROM {8} qs INNER JOIN {9} c ON c.{7} = qs.{10} WHERE qs.{4} = {11} AND {12})",
                T("TelteraQuerySourceField"), Q("MatchedTenant"), FormatParam("IsTenant"),
                updateVisible ? string.Format(", {0} = {1}", Q("Visible"), FormatParam("ShowTenantField")) : string.Empty,
                Q("Name"), FormatParam("FieldName"), Q("QuerySourceId"), Q("Id"), T("TelteraQuerySource"), T("TelteraConnection"), Q("ConnectionId"), FormatParam("QuerySourceName"),
                NullableEquals("c." + Q("TenantId"), "TenantId"));
        }

        public virtual string GetAllDisallowDistinctFields(List<Guid?> ids)
        {
            return string.Format("{0} WHERE {1} AND {2} = {3}", GenerateSelectAllQuery<QuerySourceField>(), CustomizeFilterInCondition(Q("QuerySourceId"), ids), Q("AllowDistinct"), BooleanLiteral(false));
        }

        /// <summary>
        /// The fields of @QuerySourceId that are not in the list (no longer in the source).
        /// </summary>
        public virtual string DeleteObsoleteQuerySourceField(List<Guid> ids)
        {
            return string.Format("DELETE FROM {0} WHERE {1} = {2} AND {3}", T("TelteraQuerySourceField"), Q("QuerySourceId"), FormatParam("QuerySourceId"), CustomizeFilterNotInCondition(Q("Id"), ids));
        }

        public virtual string GetQuerySourceFieldTelteraDataType(List<Guid?> querySourceFieldId)
        {
            return string.Format("SELECT {0}, {1}, {2}, {3} FROM {4} WHERE {5}", Q("Id"), Q("Name"), Q("DataType"), Q("TelteraDataType"), T("TelteraQuerySourceField"), CustomizeFilterInCondition(Q("Id"), querySourceFieldId));
        }

        /// <summary>
        /// Relationships from and to the sources; {0} is the "and"/"or" the caller writes in.
        /// </summary>
        public virtual string GetRelationshipsByQuerySourceTwoWay(List<Guid> ids)
        {
            return string.Format("SELECT * FROM {0} WHERE {1} {{0}} {2}", T("TelteraRelationship"), CustomizeFilterInCondition(Q("JoinQuerySourceId"), ids), CustomizeFilterInCondition(Q("ForeignQuerySourceId"), ids));
        }

        public virtual string DeleteRelationshipOfUnselectedQuerySource(List<Guid> ids)
        {
            return string.Format("DELETE FROM {0} WHERE {1} IS NULL AND ({2} OR {3})", T("TelteraRelationship"), Q("ReportId"), CustomizeFilterInCondition(Q("JoinQuerySourceId"), ids), CustomizeFilterInCondition(Q("ForeignQuerySourceId"), ids));
        }

        /// <summary>
        /// Connection relationships one of whose sources is gone or no longer selected.
        /// </summary>
        public virtual string DeleteAllObsoleteRelationships
        {
            get
            {
                return string.Format("DELETE FROM {0} WHERE {1} IS NULL AND ({2} NOT IN (SELECT {3} FROM {4} WHERE {5} = {6}) OR {7} NOT IN (SELECT {3} FROM {4} WHERE {5} = {6}))",
                    T("TelteraRelationship"), Q("ReportId"), Q("JoinQuerySourceId"), Q("Id"), T("TelteraQuerySource"), Q("Selected"), BooleanLiteral(true), Q("ForeignQuerySourceId"));
            }
        }

        /// <summary>
        /// A source's editable columns; stored procedures and functions also keep their
        /// extended properties. A user's update (not the system's) stamps the change time.
        /// </summary>
        public virtual string GetUpdateQuerySourceCommand(string querySourceType, bool systemUpdate = false)
        {
            var columns = new List<string> { "Name", "Alias", "CategoryId", "Selected", "Deleted", "DataSourceCategoryId", "PhysicalChange", "Approval", "CustomDefinition", "Disabled" };
            if (string.Equals(querySourceType, "StoredProcedure", StringComparison.OrdinalIgnoreCase) || string.Equals(querySourceType, "Function", StringComparison.OrdinalIgnoreCase))
            {
                columns.Add("ExtendedProperties");
            }
            if (!systemUpdate)
            {
                columns.Add("Modified");
            }
            return string.Format("UPDATE {0} SET {1} WHERE {2} = {3}", T("TelteraQuerySource"), string.Join(", ", columns.Select(c => string.Format("{0} = {1}", Q(c), FormatParam(c)))), Q("Id"), FormatParam("Id"));
        }

        /// <summary>
        /// A field's editable columns; a user's update (not the system's) also stamps who changed it.
        /// </summary>
        public virtual string UpdateQuerySourceField(bool systemUpdate = false)
        {
            var columns = new List<string> { "Alias", "DataType", "TelteraDataType", "AllowDistinct", "Visible", "Filterable", "FilteredValue", "GroupPosition", "Position", "ExtendedProperties", "PhysicalChange", "Approval", "MatchedTenant", "FunctionName", "Expression", "IsRunningField", "SupportDefaultTotal" };
            if (!systemUpdate)
            {
                columns.AddRange(new[] { "Modified", "ModifiedBy" });
            }
            return string.Format("UPDATE {0} SET {1} WHERE {2} = {3}", T("TelteraQuerySourceField"), string.Join(", ", columns.Select(c => string.Format("{0} = {1}", Q(c), FormatParam(c)))), Q("Id"), FormatParam("Id"));
        }

        #endregion

        #region Fields and sources by ids

        public virtual string GetAvailableReportFields(List<Guid> ids)
        {
            return string.Format("{0} WHERE {1} AND {2} = {3} ORDER BY {4}", GenerateSelectAllQuery<QuerySourceField>(), CustomizeFilterInCondition(Q("QuerySourceId"), ids), Q("Visible"), BooleanLiteral(true), Q("Position"));
        }

        public virtual string GetAvailableReportFieldsByFieldIds(List<Guid> ids)
        {
            return string.Format("SELECT f.*, qs.{0} AS {1} FROM {2} f INNER JOIN {3} qs ON qs.{4} = f.{5} WHERE {6} AND f.{7} = {8}",
                Q("Name"), Q("QuerySourceName"), T("TelteraQuerySourceField"), T("TelteraQuerySource"), Q("Id"), Q("QuerySourceId"), CustomizeFilterInCondition("f." + Q("Id"), ids), Q("Visible"), BooleanLiteral(true));
        }

        /// <summary>
        /// The fields of the sources with their source, category and connection names; Ins1
        /// marks a dropped field, Ins2 a parameter. {0} is the sort column ("Name" or "Alias")
        /// the caller writes in.
        /// </summary>
        public virtual string GetReportQuerySourceField(List<Guid> ids)
        {
            return string.Format("SELECT f.{0}, f.{1}, f.{2}, f.{3}, f.{4}, f.{5}, f.{6}, f.{7}, f.{8}, qs.{1} AS {9}, qs.{10} AS {11}, cat.{1} AS {12}, c.{1} AS {13}, {14} AS {15}, {16} AS {17} " +
                                 "FROM {18} f INNER JOIN {19} qs ON qs.{0} = f.{5} INNER JOIN {20} c ON c.{0} = qs.{21} LEFT JOIN {22} cat ON cat.{0} = qs.{23} WHERE {24} ORDER BY CASE '{{0}}' WHEN 'Name' THEN f.{1} ELSE f.{25} END",
                Q("Id"), Q("Name"), Q("TelteraDataType"), Q("Visible"), Q("Filterable"), Q("QuerySourceId"), Q("ReportId"), Q("IsCalculated"), Q("Type"),
                Q("SourceDataObjectName"), Q("Type"), Q("QuerySourceType"), Q("QuerySourceCategoryName"), Q("ConnectionName"),
                DroppedFieldFlag("f."), Q("Ins1"), string.Format("CASE WHEN f.{0} = {1} THEN 1 ELSE 0 END", Q("Type"), (int)QuerySourceFieldType.Parameter), Q("Ins2"),
                T("TelteraQuerySourceField"), T("TelteraQuerySource"), T("TelteraConnection"), Q("ConnectionId"), T("TelteraQuerySourceCategory"), Q("CategoryId"),
                CustomizeFilterInCondition("f." + Q("QuerySourceId"), ids), Q("Alias"));
        }

        /// <summary>
        /// '1' for a field that is dropped from its source, else '0'.
        /// </summary>
        private string DroppedFieldFlag(string alias)
        {
            return string.Format("CASE WHEN COALESCE({0}{1}, {2}) = {3} THEN '1' ELSE '0' END", alias, Q("Deleted"), BooleanLiteral(false), BooleanLiteral(true));
        }

        public virtual string GetReportQuerySourceFieldTelteraTypeByIds(List<Guid> ids)
        {
            return string.Format("SELECT {0}, {1}, {2}, {3}, {4} FROM {5} WHERE {6}", Q("Id"), Q("Name"), Q("DataType"), Q("TelteraDataType"), Q("QuerySourceId"), T("TelteraQuerySourceField"), CustomizeFilterInCondition(Q("Id"), ids));
        }

        /// <summary>
        /// The fields of the sources by name; Ins1 marks a dropped field. {0} is the column the
        /// caller sorts by ("Name" or "Alias").
        /// </summary>
        public virtual string GetQuerySourceFieldByQuerySourceIdsAscAlphabet(List<Guid> ids)
        {
            return string.Format("SELECT f.*, {0} AS {1} FROM {2} f WHERE {3} ORDER BY CASE '{{0}}' WHEN 'Name' THEN f.{4} ELSE f.{5} END",
                DroppedFieldFlag("f."), Q("Ins1"), T("TelteraQuerySourceField"), CustomizeFilterInCondition("f." + Q("QuerySourceId"), ids), Q("Name"), Q("Alias"));
        }

        public virtual string GetQuerySourceFieldByQuerySourceIdsAscPosition(List<Guid> ids)
        {
            return string.Format("{0} WHERE {1} ORDER BY {2}", GenerateSelectAllQuery<QuerySourceField>(), CustomizeFilterInCondition(Q("QuerySourceId"), ids), Q("Position"));
        }

        /// <summary>
        /// How many of the sources are selected and not dropped.
        /// </summary>
        public virtual string CheckReportDataSourceAvailableInPhysical(List<Guid> ids)
        {
            return string.Format("SELECT COUNT(*) FROM {0} WHERE {1} AND {2} = {3} AND COALESCE({4}, {5}) = {5}", T("TelteraQuerySource"), CustomizeFilterInCondition(Q("Id"), ids), Q("Selected"), BooleanLiteral(true), Q("Deleted"), BooleanLiteral(false));
        }

        /// <summary>
        /// How many of the sources still stand (not dropped), selected or not.
        /// </summary>
        public virtual string CheckReportDatasourcePhysical(List<Guid> ids)
        {
            return string.Format("SELECT COUNT(*) FROM {0} WHERE {1} AND COALESCE({2}, {3}) = {3}", T("TelteraQuerySource"), CustomizeFilterInCondition(Q("Id"), ids), Q("Deleted"), BooleanLiteral(false));
        }

        /// <summary>
        /// The fields of the list that still stand; calculated fields only when asked for.
        /// </summary>
        public virtual string CheckReportFieldsAvailableInPhysical(List<Guid> ids, bool includeCalculatedFields = true)
        {
            return string.Format("SELECT {0} FROM {1} WHERE {2} AND COALESCE({3}, {4}) = {4}{5}", Q("Id"), T("TelteraQuerySourceField"), CustomizeFilterInCondition(Q("Id"), ids), Q("Deleted"), BooleanLiteral(false),
                includeCalculatedFields ? string.Empty : string.Format(" AND COALESCE({0}, {1}) = {1}", Q("IsCalculated"), BooleanLiteral(false)));
        }

        public virtual string GetDashboardPartFilterFields(List<Guid> ids)
        {
            return string.Format("SELECT * FROM {0} WHERE {1}", T("TelteraDashboardPartFilterField"), CustomizeFilterInCondition(Q("DashboardPartId"), ids));
        }

        /// <summary>
        /// How many of the filter fields still stand (fewer than asked: some changed).
        /// </summary>
        public virtual string DetectDashboardFielterFieldChange(List<Guid> ids)
        {
            return string.Format("SELECT {0} FROM {1} WHERE {2}", CountAsInt, T("TelteraFilterField"), CustomizeFilterInCondition(Q("Id"), ids));
        }

        /// <summary>
        /// A row count that reads back as an Int32 (callers cast the scalar to int).
        /// </summary>
        protected virtual string CountAsInt
        {
            get { return "CAST(COUNT(*) AS INT)"; }
        }

        public virtual string GetReportIdByFilterFieldIds(List<Guid> ids)
        {
            return string.Format("SELECT DISTINCT rf.{0} FROM {1} ff INNER JOIN {2} rf ON rf.{3} = ff.{4} WHERE {5}", Q("ReportId"), T("TelteraFilterField"), T("TelteraReportFilter"), Q("Id"), Q("FilterId"), CustomizeFilterInCondition("ff." + Q("Id"), ids));
        }

        /// <summary>
        /// The categories and subcategories of the reports and dashboards the users own.
        /// </summary>
        public virtual string GetCategoriesAndSubCategoriesUsedByUserIds(List<Guid> ids)
        {
            var owned = string.Join(" UNION ", new[] { "TelteraReport", "TelteraDashboard" }.SelectMany(t => new[] { "CategoryId", "SubCategoryId" }.Select(c =>
                string.Format("SELECT {0} FROM {1} WHERE {2}", Q(c), T(t), CustomizeFilterInCondition(Q("OwnerId"), ids)))));
            return string.Format("{0} WHERE {1} IN ({2})", GenerateSelectAllQuery<Category>(), Q("Id"), owned);
        }

        public virtual string DeleteSubscriptionsAndRelatedSubscriptionFilterFields(List<Guid> subscriptionIds)
        {
            return string.Format("DELETE FROM {0} WHERE {1};\r\nDELETE FROM {2} WHERE {3};", T("TelteraSubscriptionFilterField"), CustomizeFilterInCondition(Q("SubscriptionId"), subscriptionIds),
                T("TelteraSubscription"), CustomizeFilterInCondition(Q("Id"), subscriptionIds));
        }

        public virtual string GetReportDashboardCategoriesByIds(List<Guid> categoryIds)
        {
            return string.Format("{0} WHERE {1}", GenerateSelectAllQuery<Category>(), CustomizeFilterInCondition(Q("Id"), categoryIds));
        }

        public virtual string GetDeletedQuerySourcesById(List<Guid> querySourceIds)
        {
            return string.Format("SELECT {0} FROM {1} WHERE {2} AND {3} = {4}", Q("Id"), T("TelteraQuerySource"), CustomizeFilterInCondition(Q("Id"), querySourceIds), Q("Deleted"), BooleanLiteral(true));
        }

        public virtual string GetRolePermissionByRoleIds(List<Guid> roleIds)
        {
            return string.Format("{0} WHERE {1}", GenerateSelectAllQuery<Role>(), CustomizeFilterInCondition(Q("Id"), roleIds));
        }

        #endregion
    }
}
