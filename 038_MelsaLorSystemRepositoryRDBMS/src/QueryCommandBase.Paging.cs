/*
 * Builds the paged list queries for query sources, relationships, report data sources, report
 * history, report definitions, subscriptions, schedules, users and imports, plus DataTables for
 * table-valued parameters. Most lists have a private From member that writes the FROM and WHERE
 * text once. The page method wraps that text with columns, an ORDER BY and a page clause through
 * PageOf, and the total method wraps the same text with TotalOf, so both count the same rows. Sort
 * keys come from an ordering builder or SortOrdersClause, and OrderClause maps them onto the
 * column map that Map builds. Optional filters take the form (@p IS NULL OR col = @p), so callers
 * bind such parameters, null when unused.
 */
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.SystemRepository.RDBMS.Paging;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;

namespace MelsaLor.SystemRepository.RDBMS
{
    /// <summary>
    /// Command text of the paged lists and their totals: each page is one SELECT with a running
    /// "Total" column, ordered through the ordering builders of Paging/ and cut by PageClause;
    /// the total query counts the same rows. Criteria become conditions only where their
    /// callers bind a parameter for them.
    /// </summary>
    public abstract partial class QueryCommandBase
    {
        #region Paging hooks

        /// <summary>
        /// One page: @PageSize rows after @Offset (RDBMSSystemRepository.WithPage binds them);
        /// a page index of zero or less gives every row.
        /// </summary>
        protected virtual string PageClause(PagedRequest request)
        {
            // The text holds parameters rather than numbers, so it is the same for every page.
            // PageOf appends it after the ORDER BY, which is where LIMIT and OFFSET must come.
            return request == null || request.PageIndex <= 0 ? string.Empty : string.Format(" LIMIT {0} OFFSET {1}", FormatParam("PageSize"), FormatParam("Offset"));
        }

        /// <summary>
        /// A parameter that the caller binds as the text of a Guid, compared with a key column.
        /// </summary>
        protected virtual string GuidParam(string name)
        {
            // The filters pair this with FormatParam of the same name: the FormatParam side feeds
            // the IS NULL test and this side the comparison with the key column. An override can
            // therefore change only the compared side.
            return FormatParam(name);
        }

        /// <summary>
        /// The count of all rows of the page query, on every row.
        /// </summary>
        protected virtual string TotalOver
        {
            // The window count is computed over the whole result before LIMIT and OFFSET cut it.
            // Every row of a page therefore carries the full row count, not the size of the page.
            get { return "CAST(COUNT(*) OVER () AS INT)"; }
        }

        /// <summary>
        /// Turns an ordering builder's clause ("order by A.Name DESC,[Type] ASC" or a bare default
        /// "A.Created") into this dialect's ORDER BY over the page's own columns: each name is
        /// looked up (without its table prefix and brackets) in the columns, unknown names drop.
        /// </summary>
        protected string OrderClause(string builtOrder, IDictionary<string, string> columns, string fallback)
        {
            // Strips a leading "order by" in any letter case. A bare list, such as the one
            // SortOrdersClause returns, passes through unchanged.
            var clause = Regex.Replace(builtOrder ?? string.Empty, @"^\s*order\s+by\s+", string.Empty, RegexOptions.IgnoreCase);
            var items = new List<string>();
            foreach (var part in clause.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var words = part.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0) continue;
                // Keeps the part after the last dot and drops brackets: "A.Name" gives Name and
                // "[Type]" gives Type. Only the first word is taken as the name; the second word
                // sets the direction.
                var name = words[0].Substring(words[0].LastIndexOf('.') + 1).Trim('[', ']');
                // The key comparison ignores case by itself, so it works whatever comparer the map
                // was built with. A name missing from the map yields null and is skipped, so only
                // mapped column text ever reaches the ORDER BY.
                var column = columns.FirstOrDefault(c => c.Key.Equals(name, StringComparison.OrdinalIgnoreCase)).Value;
                if (column == null) continue;
                // Only a second word of desc, in any case, gives DESC; a missing or other word
                // gives ASC. Example: "order by A.Name DESC,[Type] ASC" with Name and Type mapped
                // gives " ORDER BY <Name column> DESC, <Type column> ASC".
                items.Add(column + (words.Length > 1 && words[1].Equals("desc", StringComparison.OrdinalIgnoreCase) ? " DESC" : " ASC"));
            }

            // The fallback is used only when no key mapped, and it is written as given, so it can
            // carry its own DESC, as the history and subscription lists do.
            if (items.Count == 0 && fallback != null) items.Add(fallback);
            // The leading space lets the result follow the FROM text directly. With no items and
            // no fallback, no ORDER BY is written at all.
            return items.Count == 0 ? string.Empty : " ORDER BY " + string.Join(", ", items);
        }

        /// <summary>
        /// "column LIKE @param" for each criterion key its caller binds under that parameter.
        /// </summary>
        protected string CriteriaConditions(PagedRequest request, params string[] keyParamColumn)
        {
            var conditions = string.Empty;
            if (request == null || request.Criteria == null) return conditions;
            // Arguments come in groups of three: criterion key, parameter name, column. Example:
            // ("SourceName", "QUERYSOURCENAME", col) with a SourceName criterion present adds "
            // AND col LIKE " followed by FormatParam("QUERYSOURCENAME"). A trailing group with
            // fewer than three entries is ignored.
            for (var i = 0; i + 2 < keyParamColumn.Length; i += 3)
            {
                // The key match ignores case, and repeated criteria with one key still add a
                // single condition. The criterion's value is never read here, so no wildcards are
                // added and the pattern is whatever the caller binds.
                if (request.Criteria.Any(c => c.Key != null && c.Key.Equals(keyParamColumn[i], StringComparison.OrdinalIgnoreCase)))
                {
                    // Every condition starts with AND, so the text it is appended to must already
                    // contain a WHERE.
                    conditions += string.Format(" AND {0} LIKE {1}", keyParamColumn[i + 2], FormatParam(keyParamColumn[i + 1]));
                }
            }

            return conditions;
        }

        /// <summary>
        /// The sort keys as they are, for the lists that no ordering builder covers.
        /// </summary>
        private static string SortOrdersClause(List<SortOrder> sortOrders)
        {
            // Writes no "order by" prefix and drops null keys. The keys still pass through
            // OrderClause, which maps or drops each one.
            return sortOrders == null ? string.Empty : string.Join(",", sortOrders.Where(s => s.Key != null).Select(s => s.Key + (s.Descending ? " DESC" : " ASC")));
        }

        private string PageOf(string select, string from, string order, PagedRequest request)
        {
            // The from text carries its own WHERE, the order text starts with a space, and
            // PageClause comes last, giving SELECT columns, count AS Total FROM ... ORDER BY ...
            // LIMIT ... OFFSET ....
            return string.Format("SELECT {0}, {1} AS {2} FROM {3}{4}{5}", select, TotalOver, Q("Total"), from, order, PageClause(request));
        }

        private string TotalOf(string from, string alias = "Total")
        {
            // Counts over the same FROM and WHERE as the page, without ORDER BY or paging, so the
            // result is a single row. The alias is Total unless given, as TotalQuerySources is for
            // query sources.
            return string.Format("SELECT {0} AS {1} FROM {2}", CountAsInt, Q(alias), from);
        }

        private string Cols(params string[] aliasColumn)
        {
            var items = new List<string>();
            for (var i = 0; i + 1 < aliasColumn.Length; i += 2)
            {
                // Pairs are alias first, then expression, the reverse of the SQL order: Cols("Id",
                // "r.Id") gives "r.Id AS " followed by Q("Id"). A trailing odd entry is ignored.
                items.Add(string.Format("{0} AS {1}", aliasColumn[i + 1], Q(aliasColumn[i])));
            }

            return string.Join(", ", items);
        }

        private Dictionary<string, string> Map(params string[] nameColumn)
        {
            var map = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            // Pairs are name, then column. A repeated name keeps the last column, and lookups
            // ignore case.
            for (var i = 0; i + 1 < nameColumn.Length; i += 2) map[nameColumn[i]] = nameColumn[i + 1];
            return map;
        }

        #endregion

        #region Query sources of visible connections

        private string QuerySourcesOfVisibleConnections(QuerySourcePagedRequest pageRequest)
        {
            // Rows need a visible connection and a selected source that is not deleted. A null
            // @QuerySourceType skips the type test. A null @TenantId keeps connections with no
            // tenant; otherwise the connection's TenantId must equal the GuidParam binding. Both
            // category joins are LEFT, so sources without a category stay in the list.
            return string.Format("{0} QUERYDATASOURCE INNER JOIN {1} c ON c.{2} = QUERYDATASOURCE.{3} LEFT JOIN {4} dsc ON dsc.{2} = QUERYDATASOURCE.{5} LEFT JOIN {6} qsc ON qsc.{2} = QUERYDATASOURCE.{7}"
                + " WHERE c.{8} = {9} AND QUERYDATASOURCE.{10} = {9} AND (QUERYDATASOURCE.{11} IS NULL OR QUERYDATASOURCE.{11} = {12}) AND ({13} IS NULL OR QUERYDATASOURCE.{14} = {13})"
                + " AND ((c.{15} IS NULL AND {16} IS NULL) OR c.{15} = {17}){18}",
                T("TelteraQuerySource"), T("TelteraConnection"), Q("Id"), Q("ConnectionId"), T("TelteraDataSourceCategory"), Q("DataSourceCategoryId"), T("TelteraQuerySourceCategory"), Q("CategoryId"),
                Q("Visible"), BooleanLiteral(true), Q("Selected"), Q("Deleted"), BooleanLiteral(false), FormatParam("QuerySourceType"), Q("Type"),
                Q("TenantId"), FormatParam("TenantId"), GuidParam("TenantId"),
                CriteriaConditions(pageRequest, "SourceName", "QUERYSOURCENAME", "QUERYDATASOURCE." + Q("Name"), "CreatedBy", "USERCREATED", "QUERYDATASOURCE." + Q("UserCreated"),
                    "Category", "CATEGORY", "dsc." + Q("Name")));
        }

        public virtual string GetQuerySourceOfVisibleConnection(QuerySourcePagedRequest pageRequest)
        {
            // QuerySourceName and QuerySourceRealName both read the source's Name column.
            var select = Cols("QuerySourceId", "QUERYDATASOURCE." + Q("Id"), "QuerySourceName", "QUERYDATASOURCE." + Q("Name"), "QuerySourceRealName", "QUERYDATASOURCE." + Q("Name"),
                "QuerySourceAlias", "QUERYDATASOURCE." + Q("Alias"), "DataSourceCategoryId", "QUERYDATASOURCE." + Q("DataSourceCategoryId"), "DataSourceCategoryName", "dsc." + Q("Name"),
                "DataSourceId", "c." + Q("Id"), "DataSourceName", "c." + Q("Name"), "ExtendedProperties", "QUERYDATASOURCE." + Q("ExtendedProperties"), "Modified", "QUERYDATASOURCE." + Q("Modified"),
                "QuerySourceOriginalType", "QUERYDATASOURCE." + Q("Type"), "PhysicalChange", "QUERYDATASOURCE." + Q("PhysicalChange"), "Approval", "QUERYDATASOURCE." + Q("Approval"),
                "CategoryId", "QUERYDATASOURCE." + Q("CategoryId"), "CustomDefinition", "QUERYDATASOURCE." + Q("CustomDefinition"), "QuerySourceCategoryName", "qsc." + Q("Name"));
            // Only Name, Type, CreatedBy and LastUpdated can sort this list; any other key is
            // dropped, and Name is the default.
            var order = OrderClause(QuerySourceOrderingBuilder.BuildOrder(pageRequest.SortOrders), Map("Name", "QUERYDATASOURCE." + Q("Name"), "Type", "QUERYDATASOURCE." + Q("Type"),
                "CreatedBy", "QUERYDATASOURCE." + Q("UserCreated"), "LastUpdated", "QUERYDATASOURCE." + Q("Modified")), "QUERYDATASOURCE." + Q("Name"));
            // Written out in full instead of calling PageOf because the running count is named
            // TotalQuerySources here. GetTotalQuerySourcesQuery uses the same alias.
            return string.Format("SELECT {0}, {1} AS {2} FROM {3}{4}{5}", select, TotalOver, Q("TotalQuerySources"), QuerySourcesOfVisibleConnections(pageRequest), order, PageClause(pageRequest));
        }

        public virtual string GetTotalQuerySourcesQuery(QuerySourcePagedRequest pageRequest)
        {
            return TotalOf(QuerySourcesOfVisibleConnections(pageRequest), "TotalQuerySources");
        }

        /// <summary>
        /// The selected sources of the tenant's (@tenantId) connections with their data source
        /// category, schema and fields, one row per field.
        /// </summary>
        public virtual string GetReportDataSourceCategories()
        {
            // Fields join with LEFT JOIN and carry their deleted test in the ON clause, so a
            // source with no live fields still gives one row with null field columns. Sources must
            // be selected and not deleted. A null tenantId lists connections with no tenant,
            // through NullableEquals. IsParameter is 1 when the field Type equals
            // QuerySourceFieldType.Parameter and 0 otherwise. Fields follow Position within each
            // category and source name.
            return string.Format("SELECT {0} FROM {1} qs INNER JOIN {2} c ON c.{3} = qs.{4} LEFT JOIN {5} dsc ON dsc.{3} = qs.{6} LEFT JOIN {7} qsc ON qsc.{3} = qs.{8}"
                + " LEFT JOIN {9} f ON f.{10} = qs.{3} AND (f.{11} IS NULL OR f.{11} = {12}) WHERE qs.{13} = {14} AND (qs.{11} IS NULL OR qs.{11} = {12}) AND {15} ORDER BY dsc.{16}, qs.{16}, f.{17}",
                Cols("DataSourceCategoryId", "qs." + Q("DataSourceCategoryId"), "DataSourceCategoryName", "dsc." + Q("Name"), "QuerySourceId", "qs." + Q("Id"), "QuerySourceName", "qs." + Q("Name"),
                    "QuerySourceOriginalName", "qs." + Q("Name"), "QuerySourceCategoryName", "qsc." + Q("Name"), "Type", "qs." + Q("Type"), "ConnectionName", "c." + Q("Name"),
                    "QuerySourceExtendedProperties", "qs." + Q("ExtendedProperties"), "Id", "f." + Q("Id"), "Name", "f." + Q("Name"), "OriginalName", "f." + Q("Name"), "DataType", "f." + Q("DataType"),
                    "TelteraDataType", "f." + Q("TelteraDataType"), "Visible", "f." + Q("Visible"), "Filterable", "f." + Q("Filterable"), "ExtendedProperties", "f." + Q("ExtendedProperties"),
                    "IsCalculated", "f." + Q("IsCalculated"), "IsParameter", string.Format("CASE WHEN f.{0} = {1} THEN 1 ELSE 0 END", Q("Type"), (int)QuerySourceFieldType.Parameter),
                    "ReportId", "f." + Q("ReportId"), "AllowDistinct", "f." + Q("AllowDistinct"), "Expression", "f." + Q("Expression"), "FunctionName", "f." + Q("FunctionName"),
                    "IsRunningField", "f." + Q("IsRunningField"), "MatchedTenant", "f." + Q("MatchedTenant")),
                T("TelteraQuerySource"), T("TelteraConnection"), Q("Id"), Q("ConnectionId"), T("TelteraDataSourceCategory"), Q("DataSourceCategoryId"), T("TelteraQuerySourceCategory"), Q("CategoryId"),
                T("TelteraQuerySourceField"), Q("QuerySourceId"), Q("Deleted"), BooleanLiteral(false), Q("Selected"), BooleanLiteral(true), NullableEquals("c." + Q("TenantId"), "tenantId"), Q("Name"), Q("Position"));
        }

        /// <summary>
        /// The tenant's (@tenantId) connections (the visible ones when asked) with their
        /// categories, selected sources and their fields, split on each table's Id.
        /// </summary>
        public virtual string GetDataModelAccessConnectionDetails(Guid? tenantId, bool sortByName, bool visibleOnly)
        {
            // Each table's Id follows its name or date in the ORDER BY, so the rows of one
            // connection, category or source stay together even when names repeat; splitting rows
            // on Id depends on that. The selected test for sources and the visible test for fields
            // sit in LEFT JOIN ON clauses, so parents without such rows still come back with
            // nulls. The visible test for connections sits in WHERE and removes hidden
            // connections. sortByName picks Name or Created as the first sort key.
            return string.Format("SELECT c.*, {0}, {1}, {2} FROM {3} c LEFT JOIN {4} cat ON cat.{5} = c.{6} LEFT JOIN {7} qs ON qs.{8} = cat.{6} AND qs.{9} = {10} LEFT JOIN {11} f ON f.{12} = qs.{6}{16} WHERE {13}{17} ORDER BY c.{14}, c.{6}, cat.{15}, cat.{6}, qs.{15}, qs.{6}",
                IdFirst("cat", QuerySourceCategoryColumns), IdFirst("qs", QuerySourceColumns), IdFirst("f", ColumnsOf<QuerySourceField>().Select(c => c.Value)),
                T("TelteraConnection"), T("TelteraQuerySourceCategory"), Q("ConnectionId"), Q("Id"), T("TelteraQuerySource"), Q("CategoryId"), Q("Selected"), BooleanLiteral(true),
                T("TelteraQuerySourceField"), Q("QuerySourceId"), NullableEquals("c." + Q("TenantId"), "tenantId"), Q(sortByName ? "Name" : "Created"), Q("Name"),
                visibleOnly ? string.Format(" AND f.{0} = {1}", Q("Visible"), BooleanLiteral(true)) : string.Empty,
                visibleOnly ? string.Format(" AND c.{0} = {1}", Q("Visible"), BooleanLiteral(true)) : string.Empty);
        }

        #endregion

        #region Relationships

        private string RelationshipsFrom(RelationshipPagedRequest pageRequest)
        {
            // Both query sources join with INNER JOIN, so a relationship whose source row is
            // missing drops out; fields and data source categories join LEFT. A null
            // @QuerySourceId keeps every relationship; otherwise either side may match. A null
            // @ObjectId keeps only relationships with no ReportId, and a value keeps that report's
            // relationships. The tenant test reads only the join side's connection.
            return string.Format("{0} r INNER JOIN {1} jqs ON jqs.{2} = r.{3} INNER JOIN {1} fqs ON fqs.{2} = r.{4} LEFT JOIN {5} jf ON jf.{2} = r.{6} LEFT JOIN {5} ff ON ff.{2} = r.{7}"
                + " LEFT JOIN {8} jdc ON jdc.{2} = jqs.{9} LEFT JOIN {8} fdc ON fdc.{2} = fqs.{9} INNER JOIN {10} jc ON jc.{2} = jqs.{11}"
                + " WHERE ({12} IS NULL OR r.{3} = {13} OR r.{4} = {13}) AND (({14} IS NULL AND r.{15} IS NULL) OR r.{15} = {16}) AND ((jc.{17} IS NULL AND {18} IS NULL) OR jc.{17} = {19}){20}",
                T("TelteraRelationship"), T("TelteraQuerySource"), Q("Id"), Q("JoinQuerySourceId"), Q("ForeignQuerySourceId"), T("TelteraQuerySourceField"), Q("JoinFieldId"), Q("ForeignFieldId"),
                T("TelteraDataSourceCategory"), Q("DataSourceCategoryId"), T("TelteraConnection"), Q("ConnectionId"),
                FormatParam("QuerySourceId"), GuidParam("QuerySourceId"), FormatParam("ObjectId"), Q("ReportId"), GuidParam("ObjectId"), Q("TenantId"), FormatParam("TenantId"), GuidParam("TenantId"),
                CriteriaConditions(pageRequest, "Category", "CATEGORY", "jdc." + Q("Name"), "LeftQuerySource", "LEFTQUERYSOURCE", "jqs." + Q("Name"), "LeftQueryField", "LEFTQUERYFIELD", "jf." + Q("Name"),
                    "RightQuerySource", "RIGHTQUERYSOURCE", "fqs." + Q("Name"), "RightQueryField", "RIGHTQUERYFIELD", "ff." + Q("Name"), "CreatedBy", "USERCREATED", "r." + Q("CreatedBy")));
        }

        public virtual string GetRelationships(RelationshipPagedRequest pageRequest)
        {
            var select = Cols("Id", "r." + Q("Id"), "JoinConnectionId", "jqs." + Q("ConnectionId"), "ForeignConnectionId", "fqs." + Q("ConnectionId"), "JoinQuerySourceId", "r." + Q("JoinQuerySourceId"),
                "ForeignQuerySourceId", "r." + Q("ForeignQuerySourceId"), "JoinFieldId", "r." + Q("JoinFieldId"), "ForeignFieldId", "r." + Q("ForeignFieldId"), "Alias", "r." + Q("Alias"),
                "SystemRelationship", "r." + Q("SystemRelationship"), "JoinType", "r." + Q("JoinType"), "Modified", "r." + Q("Modified"),
                "JoinDataSourceCategoryId", "jqs." + Q("DataSourceCategoryId"), "ForeignDataSourceCategoryId", "fqs." + Q("DataSourceCategoryId"), "JoinDataSourceCategoryName", "jdc." + Q("Name"),
                "ForeignDataSourceCategoryName", "fdc." + Q("Name"), "JoinQuerySourceName", "jqs." + Q("Name"), "JoinQuerySourceAlias", "jqs." + Q("Alias"), "JoinFieldName", "jf." + Q("Name"),
                "JoinFieldAlias", "jf." + Q("Alias"), "ForeignQuerySourceName", "fqs." + Q("Name"), "ForeignQuerySourceAlias", "fqs." + Q("Alias"), "ForeignFieldName", "ff." + Q("Name"),
                "ForeignFieldAlias", "ff." + Q("Alias"), "RelationshipPosition", "r." + Q("RelationshipPosition"));
            // Name sorts by alias, CreatedBy and UserName both sort by creator, and the default is
            // RelationshipPosition.
            var order = OrderClause(RelationshipCommandBuilder.BuildOrder(pageRequest.SortOrders), Map("Name", "r." + Q("Alias"), "PrimaryTableName", "jqs." + Q("Name"), "ForeignTableName", "fqs." + Q("Name"),
                "CreatedBy", "r." + Q("CreatedBy"), "UserName", "r." + Q("CreatedBy"), "CreateDate", "r." + Q("Created")), "r." + Q("RelationshipPosition"));
            return PageOf(select, RelationshipsFrom(pageRequest), order, pageRequest);
        }

        public virtual string GetTotalRelationships(RelationshipPagedRequest pageRequest)
        {
            return TotalOf(RelationshipsFrom(pageRequest));
        }

        #endregion

        #region Report data sources, history and definitions

        private string SelectedReportDataSourceFrom(ReportSelectedPagedRequest reportPagedRequest)
        {
            // Only the request's sources flagged Selected narrow the list. With none flagged, or a
            // null list, the id filter is left out and every selected source of the tenant is
            // listed.
            var selected = reportPagedRequest.QuerySources == null ? null : reportPagedRequest.QuerySources.Where(q => q.Selected).Select(q => q.QuerySourceId).ToList();
            // qs.Selected must be true whatever the request's list holds. The criteria bind
            // QUERYSOURCENAME, CreatedBy and Category as parameter names.
            return string.Format("{0} qs INNER JOIN {1} c ON c.{2} = qs.{3} LEFT JOIN {4} dsc ON dsc.{2} = qs.{5} LEFT JOIN {6} qsc ON qsc.{2} = qs.{7}"
                + " WHERE qs.{8} = {9} AND ((c.{10} IS NULL AND {11} IS NULL) OR c.{10} = {12}){13}{14}",
                T("TelteraQuerySource"), T("TelteraConnection"), Q("Id"), Q("ConnectionId"), T("TelteraDataSourceCategory"), Q("DataSourceCategoryId"), T("TelteraQuerySourceCategory"), Q("CategoryId"),
                Q("Selected"), BooleanLiteral(true), Q("TenantId"), FormatParam("TenantId"), GuidParam("TenantId"),
                selected != null && selected.Count > 0 ? " AND " + CustomizeFilterInCondition("qs." + Q("Id"), selected) : string.Empty,
                CriteriaConditions(reportPagedRequest, "SourceName", "QUERYSOURCENAME", "qs." + Q("Name"), "CreatedBy", "CreatedBy", "qs." + Q("UserCreated"), "Category", "Category", "dsc." + Q("Name")));
        }

        public virtual string GetSelectedReportDataSource(ReportSelectedPagedRequest reportPagedRequest)
        {
            var select = Cols("ReportQuerySourceId", "qs." + Q("Id"), "Category", "dsc." + Q("Name"), "DatabaseName", "c." + Q("Name"), "SchemaName", "qsc." + Q("Name"),
                "DataObject", "qs." + Q("Name"), "DataObjectType", "qs." + Q("Type"));
            var order = OrderClause(ReportCommandBuilder.BuildOrder(reportPagedRequest.SortOrders), Map("Name", "qs." + Q("Name"), "Category", "dsc." + Q("Name"), "Type", "qs." + Q("Type"),
                "DisplayType", "qs." + Q("Type"), "User", "qs." + Q("UserCreated"), "DateUpdated", "qs." + Q("Modified")), "qs." + Q("Name"));
            return PageOf(select, SelectedReportDataSourceFrom(reportPagedRequest), order, reportPagedRequest);
        }

        public virtual string GetTotalSelectedReportDataSource(ReportSelectedPagedRequest reportPagedRequest)
        {
            return TotalOf(SelectedReportDataSourceFrom(reportPagedRequest));
        }

        private string ReportHistoryFrom(ReportHistoryPagedRequest reportHistoryPagedRequest)
        {
            // A null @ReportId lists the history of every report.
            return string.Format("{0} h WHERE ({1} IS NULL OR h.{2} = {3}){4}", T("TelteraReportHistory"), FormatParam("ReportId"), Q("ReportId"), GuidParam("ReportId"),
                CriteriaConditions(reportHistoryPagedRequest, "ReportName", "ReportName", "h." + Q("ReportName"), "Description", "Description", "h." + Q("Description"),
                    "CreatedBy", "CreatedBy", "h." + Q("CreatedBy"), "ModifiedBy", "ModifiedBy", "h." + Q("ModifiedBy")));
        }

        public virtual string GetReportHistory(ReportHistoryPagedRequest reportHistoryPagedRequest)
        {
            // Status and Version are always NULL, so the rows still carry those columns.
            var select = Cols("Id", "h." + Q("Id"), "ReportId", "h." + Q("ReportId"), "ReportName", "h." + Q("ReportName"), "Description", "h." + Q("Description"),
                "Status", "NULL", "Version", "NULL", "Created", "h." + Q("Created"), "CreatedBy", "h." + Q("CreatedBy"), "Modified", "h." + Q("Modified"), "ModifiedBy", "h." + Q("ModifiedBy"));
            // Several keys share a column: Name with ReportName, User with CreatedBy, DateCreated
            // with Created, and DateUpdated with Modified. The newest entries come first by
            // default.
            var order = OrderClause(ReportHistoryOrderingBuilder.BuildOrder(reportHistoryPagedRequest.SortOrders), Map("Name", "h." + Q("ReportName"), "ReportName", "h." + Q("ReportName"),
                "Description", "h." + Q("Description"), "Created", "h." + Q("Created"), "CreatedBy", "h." + Q("CreatedBy"), "Modified", "h." + Q("Modified"), "ModifiedBy", "h." + Q("ModifiedBy"),
                "User", "h." + Q("CreatedBy"), "DateCreated", "h." + Q("Created"), "DateUpdated", "h." + Q("Modified")), "h." + Q("Created") + " DESC");
            return PageOf(select, ReportHistoryFrom(reportHistoryPagedRequest), order, reportHistoryPagedRequest);
        }

        public virtual string GetTotalReportHistory(ReportHistoryPagedRequest reportHistoryPagedRequest)
        {
            return TotalOf(ReportHistoryFrom(reportHistoryPagedRequest));
        }

        private string ReportDefinitionFrom(ReportPagedRequest reportPagedRequest)
        {
            var dates = string.Empty;
            // Date criteria match their key exactly with case-sensitive Equals, and each becomes a
            // parameter named after the key itself. MODIFIED and CREATED are inclusive lower
            // bounds, and the TO_ keys are inclusive upper bounds. Two criteria with the same key
            // write the condition twice.
            foreach (var criteria in (reportPagedRequest.Criteria ?? new List<SearchCriteria>()).Where(c => c.Key != null))
            {
                if (criteria.Key.Equals(QueryParameter.MODIFIED)) dates += string.Format(" AND r.{0} >= {1}", Q("Modified"), FormatParam(criteria.Key));
                else if (criteria.Key.Equals(QueryParameter.TO_MODIFIED)) dates += string.Format(" AND r.{0} <= {1}", Q("Modified"), FormatParam(criteria.Key));
                else if (criteria.Key.Equals(QueryParameter.CREATED)) dates += string.Format(" AND r.{0} >= {1}", Q("Created"), FormatParam(criteria.Key));
                else if (criteria.Key.Equals(QueryParameter.TO_CREATED)) dates += string.Format(" AND r.{0} <= {1}", Q("Created"), FormatParam(criteria.Key));
            }

            // CategoryId, SubCategoryId and the IsGlobal parameter each narrow the list only when
            // bound non-null. For TenantId, null selects reports with no tenant. ExcludeIds, when
            // non-empty, add the condition from CustomizeFilterNotInCondition.
            return string.Format("{0} r LEFT JOIN {1} cat ON cat.{2} = r.{3} LEFT JOIN {1} sub ON sub.{2} = r.{4}"
                + " WHERE ((r.{5} IS NULL AND {6} IS NULL) OR r.{5} = {6}) AND ({7} IS NULL OR r.{3} = {7}) AND ({8} IS NULL OR r.{4} = {8}) AND ({9} IS NULL OR r.{10} = {9}){11}{12}{13}",
                T("TelteraReport"), T("TelteraReportCategory"), Q("Id"), Q("CategoryId"), Q("SubCategoryId"), Q("TenantId"), FormatParam("TenantId"), FormatParam("CategoryId"), FormatParam("SubCategoryId"),
                FormatParam(RepositoryConstant.Shared.IsGlobalParam), Q("IsGlobal"), dates,
                CriteriaConditions(reportPagedRequest, "Name", "Name", "r." + Q("Name"), "Owner", "Owner", "r." + Q("Owner"), "CreatedBy", "CreatedBy", "r." + Q("CreatedBy"), "ModifiedBy", "ModifiedBy", "r." + Q("ModifiedBy")),
                reportPagedRequest.ExcludeIds != null && reportPagedRequest.ExcludeIds.Count > 0 ? " AND " + CustomizeFilterNotInCondition("r." + Q("Id"), reportPagedRequest.ExcludeIds) : string.Empty);
        }

        public virtual string GetReportDefinition(ReportPagedRequest reportPagedRequest)
        {
            var select = Cols("reportid", "r." + Q("Id"), "reportname", "r." + Q("Name"), "CategoryId", "r." + Q("CategoryId"), "TenantId", "r." + Q("TenantId"), "modified", "r." + Q("Modified"),
                "modifiedby", "r." + Q("ModifiedBy"), "modifiedbyid", "r." + Q("ModifiedById"), "created", "r." + Q("Created"), "createdby", "r." + Q("CreatedBy"), "createdbyid", "r." + Q("CreatedById"),
                "version", "NULL", "owner", "r." + Q("Owner"), "ownerid", "r." + Q("OwnerId"), "SubCategoryId", "r." + Q("SubCategoryId"), "categoryname", "cat." + Q("Name"),
                "subcategoryname", "sub." + Q("Name"), "lastviewed", "r." + Q("LastViewed"), "usingfields", "r." + Q("UsingFields"), "usingfieldsnames", "r." + Q("UsingFieldNames"),
                "params", "r." + Q("Params"), "isglobal", "r." + Q("IsGlobal"));
            var order = OrderClause(ReportDefinitionOrderingBuilder.BuildOrder(reportPagedRequest.SortOrders), Map("Name", "r." + Q("Name"), "Category", "cat." + Q("Name"), "Type", "r." + Q("Type"),
                "DisplayType", "r." + Q("Type"), "User", "r." + Q("CreatedBy"), "DateCreated", "r." + Q("Created"), "DateUpdated", "r." + Q("Modified"), "Owner", "r." + Q("Owner"),
                "Modified", "r." + Q("Modified"), "Created", "r." + Q("Created")), "r." + Q("Name"));
            return PageOf(select, ReportDefinitionFrom(reportPagedRequest), order, reportPagedRequest);
        }

        public virtual string GetTotalReportDefinition(ReportPagedRequest reportPagedRequest)
        {
            return TotalOf(ReportDefinitionFrom(reportPagedRequest));
        }

        #endregion

        #region Subscriptions and schedules

        private string SubscriptionColumns
        {
            get
            {
                // A subscription with no ReportId is labelled with the Dashboard name of
                // ReportingType and any other with the Report name, both written as literals. The
                // shown name is the report's, or else the dashboard's, and Version is always NULL.
                return string.Format("s.*, CASE WHEN s.{0} IS NULL THEN {1} ELSE {2} END AS {3}, COALESCE(rp.{4}, d.{4}) AS {5}, NULL AS {6}",
                    Q("ReportId"), Literal(Framework.Constants.ReportingType.Dashboard.ToString()), Literal(Framework.Constants.ReportingType.Report.ToString()),
                    Q("ReportingType"), Q("Name"), Q("ReportDashboardName"), Q("Version"));
            }
        }

        private string SubscriptionJoins
        {
            get
            {
                // All joins are LEFT, so a subscription stays in the list even when its report,
                // dashboard or creator row is missing. Only the scheduling filter reads the user
                // join.
                return string.Format("{0} s LEFT JOIN {1} rp ON rp.{2} = s.{3} LEFT JOIN {4} d ON d.{2} = s.{5} LEFT JOIN {6} u ON u.{2} = s.{7}",
                    T("TelteraSubscription"), T("TelteraReport"), Q("Id"), Q("ReportId"), T("TelteraDashboard"), Q("DashboardId"), T("TelteraUser"), Q("CreatedById"));
            }
        }

        private Dictionary<string, string> SubscriptionOrder
        {
            get
            {
                // ReportName sorts by the same report-or-dashboard name that the list shows.
                return Map("Name", "s." + Q("Name"), "ReportName", "COALESCE(rp." + Q("Name") + ", d." + Q("Name") + ")", "ErrorMessage", "s." + Q("Name"), "date", "s." + Q("Created"),
                    "NextRun", "s." + Q("NextScheduledRun"), "UserName", "s." + Q("CreatedBy"), "CreatedBy", "s." + Q("CreatedBy"), "Created", "s." + Q("Created"), "Modified", "s." + Q("Modified"));
            }
        }

        private string SubscriptionFrom(SubscriptionPagedRequest subscriptionPagedRequest)
        {
            // The report and dashboard filters apply only when bound. The creator filter is
            // skipped when @createdById is null or @isReportingOwner is true, so a reporting owner
            // sees every creator's rows. IsSubscription must always match the binding, so one
            // query serves subscriptions or schedules. The REPORT_NAME criterion binds @Name
            // against the subscription's own name.
            return string.Format("{0} WHERE ({1} IS NULL OR s.{2} = {3}) AND ({4} IS NULL OR s.{5} = {6}) AND ({7} IS NULL OR {8} = {9} OR s.{10} = {11}) AND s.{12} = {13}{14}",
                SubscriptionJoins, FormatParam("reportId"), Q("ReportId"), GuidParam("reportId"), FormatParam("dashboardId"), Q("DashboardId"), GuidParam("dashboardId"),
                FormatParam("createdById"), FormatParam("isReportingOwner"), BooleanLiteral(true), Q("CreatedById"), GuidParam("createdById"), Q("IsSubscription"), FormatParam("isSubscription"),
                CriteriaConditions(subscriptionPagedRequest, QueryParameter.REPORT_NAME, "Name", "s." + Q("Name")));
        }

        public virtual string GetSubscription(SubscriptionPagedRequest subscriptionPagedRequest)
        {
            var order = OrderClause(SubscriptionOrderingBuilder.BuildOrder(subscriptionPagedRequest.SortOrders), SubscriptionOrder, "s." + Q("Created") + " DESC");
            return PageOf(SubscriptionColumns, SubscriptionFrom(subscriptionPagedRequest), order, subscriptionPagedRequest);
        }

        public virtual string GetTotalSubscription(SubscriptionPagedRequest subscriptionPagedRequest)
        {
            return TotalOf(SubscriptionFrom(subscriptionPagedRequest));
        }

        /// <summary>
        /// The schedules of the tenant's users (all tenants for a null @TenantId); @CS_SEARCHVALUE
        /// searches their names.
        /// </summary>
        private string SystemSchedulingFrom(SystemSchedulingPagedRequest systemSchedulingPagedRequest)
        {
            // The search wraps the bound value in % inside the SQL and lowers both sides, so
            // callers bind plain text and matching ignores case. Example: binding "sales" matches
            // "Q3 Sales". The name tested is the report's, else the dashboard's, else the
            // subscription's.
            var search = systemSchedulingPagedRequest.Criteria != null && systemSchedulingPagedRequest.Criteria.Any(c => DBConstant.CS_SEARCHVALUE.Equals(c.Key, StringComparison.OrdinalIgnoreCase))
                ? string.Format(" AND LOWER(COALESCE(rp.{0}, d.{0}, s.{0})) LIKE LOWER(CONCAT('%', {1}, '%'))", Q("Name"), FormatParam(DBConstant.CS_SEARCHVALUE)) : string.Empty;
            // With a non-null tenant, the creator's user row must exist and match, because
            // TenantId comes from the left-joined user. A null tenant skips the test.
            return string.Format("{0} WHERE ({1} IS NULL OR u.{2} = {3}){4}", SubscriptionJoins, FormatParam(RepositoryConstant.Shared.TenantIdParam), Q("TenantId"),
                GuidParam(RepositoryConstant.Shared.TenantIdParam), search);
        }

        public virtual string GetSystemScheduling(SystemSchedulingPagedRequest systemSchedulingPagedRequest)
        {
            // By default the soonest NextScheduledRun comes first.
            var order = OrderClause(SystemSchedulingOrderingBuilder.BuildOrder(systemSchedulingPagedRequest.SortOrders), SubscriptionOrder, "s." + Q("NextScheduledRun"));
            return PageOf(SubscriptionColumns, SystemSchedulingFrom(systemSchedulingPagedRequest), order, systemSchedulingPagedRequest);
        }

        public virtual string GetTotalSystemScheduling(SystemSchedulingPagedRequest systemSchedulingPagedRequest)
        {
            return TotalOf(SystemSchedulingFrom(systemSchedulingPagedRequest));
        }

        #endregion

        #region Users and imports

        private string UsersFrom(UserPagedRequest userPagedRequest)
        {
            // VisibleUserIds, when non-empty, limits the list to those users; null or empty adds
            // no such limit. A null TenantId lists users with no tenant.
            return string.Format("{0} u WHERE ((u.{1} IS NULL AND {2} IS NULL) OR u.{1} = {3}){4}", T("TelteraUser"), Q("TenantId"), FormatParam("TenantId"), GuidParam("TenantId"),
                userPagedRequest.VisibleUserIds != null && userPagedRequest.VisibleUserIds.Count > 0 ? " AND " + CustomizeFilterInCondition("u." + Q("Id"), userPagedRequest.VisibleUserIds) : string.Empty);
        }

        public virtual string GetUsers(UserPagedRequest userPagedRequest)
        {
            var select = Cols("UserId", "u." + Q("Id"), "UserName", "u." + Q("UserName"), "EmailAddress", "u." + Q("EmailAddress"), "TenantId", "u." + Q("TenantId"),
                "FirstName", "u." + Q("FirstName"), "LastName", "u." + Q("LastName"));
            // Raw sort keys from SortOrdersClause survive only if they name one of the four mapped
            // columns; the default is UserName.
            var order = OrderClause(SortOrdersClause(userPagedRequest.SortOrders), Map("UserName", "u." + Q("UserName"), "EmailAddress", "u." + Q("EmailAddress"),
                "FirstName", "u." + Q("FirstName"), "LastName", "u." + Q("LastName")), "u." + Q("UserName"));
            return PageOf(select, UsersFrom(userPagedRequest), order, userPagedRequest);
        }

        public virtual string GetTotalUser(UserPagedRequest userPagedRequest)
        {
            return TotalOf(UsersFrom(userPagedRequest));
        }

        private string UserDetailsFrom(PagedRequest pagedRequest)
        {
            return string.Format("{0} u WHERE ((u.{1} IS NULL AND {2} IS NULL) OR u.{1} = {3}){4}", T("TelteraUser"), Q("TenantId"), FormatParam("TenantId"), GuidParam("TenantId"),
                CriteriaConditions(pagedRequest, "UserName", "UserName", "u." + Q("UserName")));
        }

        public virtual string GetUserDetails(PagedRequest pagedRequest)
        {
            var order = OrderClause(SortOrdersClause(pagedRequest.SortOrders), Map("UserName", "u." + Q("UserName")), "u." + Q("UserName"));
            // Each row holds only the user Id and the running total.
            return PageOf(Cols("Id", "u." + Q("Id")), UserDetailsFrom(pagedRequest), order, pagedRequest);
        }

        public virtual string GetTotalUserDetails(PagedRequest pagedRequest)
        {
            return TotalOf(UserDetailsFrom(pagedRequest));
        }

        private string ImportHistoryFrom
        {
            // A null tenantId lists the imports with no tenant.
            get { return string.Format("{0} i WHERE {1}", T("TelteraImport"), NullableEquals("i." + Q("TenantId"), "tenantId")); }
        }

        public virtual string GetImportHistory(PagedRequest pagedRequest)
        {
            var order = OrderClause(ImportHistoryOrderingBuilder.BuildOrder(pagedRequest.SortOrders), Map(ImportHistoryConstants.Column.FileName, "i." + Q("FileName"),
                ImportHistoryConstants.Column.ImportedType, "i." + Q("TypeName"), ImportHistoryConstants.Column.ImportedBy, "i." + Q("CreatedBy"), ImportHistoryConstants.Column.ImportedDate, "i." + Q("Created"),
                ImportHistoryConstants.Column.ExecutionTime, "i." + Q("Modified"), ImportHistoryConstants.Column.Comment, "i." + Q("ErrorMessage"), "UserName", "i." + Q("CreatedBy")), "i." + Q("Created") + " DESC");
            // No criteria apply here; only the tenant scope and the sort shape the list.
            return PageOf("i.*", ImportHistoryFrom, order, pagedRequest);
        }

        public virtual string GetTotalImportHistory(PagedRequest pagedRequest)
        {
            return TotalOf(ImportHistoryFrom);
        }

        #endregion

        #region Table-valued parameters

        public virtual DataTable GetQuerySourceFieldTable(List<QuerySourceField> querySourceFields)
        {
            // The keys of ColumnsOf<QuerySourceField>() name the properties to copy, and TableOf
            // names the table.
            return ItemTable(TableOf<QuerySourceField>(), querySourceFields, ColumnsOf<QuerySourceField>().Select(c => c.Key));
        }

        public virtual DataTable GetQuerySourceTable(List<QuerySource> querySources)
        {
            // Uses the same column list as AddQuerySource, so the table and the insert carry the
            // same members.
            return ItemTable(TableName("TelteraQuerySource"), querySources, QuerySourceColumns);
        }

        /// <summary>
        /// The stored members of the items as a table, one column per member and one row per item.
        /// </summary>
        private static DataTable ItemTable<T>(string name, List<T> items, IEnumerable<string> members)
        {
            var table = new DataTable(name);
            // GetProperty finds only public properties whose name matches exactly. Members without
            // one are skipped, so the columns are the matched members in list order.
            var properties = members.Select(m => typeof(T).GetProperty(m)).Where(p => p != null).ToList();
            foreach (var property in properties)
            {
                // DataTable columns cannot hold Nullable<T>, so nullable members use their
                // underlying type, and null values are stored as DBNull below.
                table.Columns.Add(property.Name, Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType);
            }

            // A null list gives an empty table that still has its columns defined.
            foreach (var item in items ?? new List<T>())
            {
                // Values are read in the same order the columns were added, which Rows.Add relies
                // on to place each value.
                table.Rows.Add(properties.Select(p => p.GetValue(item) ?? DBNull.Value).ToArray());
            }

            return table;
        }

        #endregion
    }
}
