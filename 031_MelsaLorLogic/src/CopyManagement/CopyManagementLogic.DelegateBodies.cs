/*
 * Supplies the small predicates, selectors, key builders and setters that CopyManagementLogic
 * passes into LINQ queries over categories, reports, dashboards, query sources, workspace
 * mappings, tenants and hierarchy comparison results. A few methods build composed queries and
 * store their inner delegates, created from Instance, in fields on first use so later calls reuse
 * them. The mapping members form one validation path: a key builder groups WorkspaceMappingDetail
 * rows, a HasMultiple check picks the groups above a threshold, and a Clear step marks the extra
 * rows by setting ErrorType. Most comparisons and flags use values read from
 * ResourceBundle.GetDataSourceName rather than literals in the code.
 */
using MelsaLor.Core;
using MelsaLor.Framework;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.CopyManagement;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.HierachyComparer;
using MelsaLor.Framework.Utility;
using MelsaLor.Logic.Contracts;
using App.Reporting;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelsaLor.Logic.CopyManagement
{
    using Dashboard = MelsaLor.Framework.Models.DBStructure.Dashboard;

    public partial class CopyManagementLogic : BusinessLogicBase, ICopyManagementLogic
    {
        private sealed partial class DelegateCache
        {
            /// <summary>
            /// Filters only this category's own Reports, not those of subcategories, by Checked.
            /// The filter is created from Instance.IsReportChecked the first time and kept in
            /// ReportCheckedFilter. Where is deferred, so a Checked flag changed before the result
            /// is enumerated still counts.
            /// </summary>
            internal IEnumerable<Report> GetCheckedReports(Category category)
            {
                return category.Reports.Where(ReportCheckedFilter ?? (ReportCheckedFilter = Instance.IsReportChecked));
            }

            internal bool IsReportChecked(Report report)
            {
                return report.Checked;
            }

            internal Guid GetReportId(Report report)
            {
                return report.Id;
            }

            internal Guid GetReportEntityId(Report report)
            {
                return report.Id;
            }

            /// <summary>
            /// TenantId is nullable and passes through as it is, so a report without a tenant
            /// yields null, not Guid.Empty.
            /// </summary>
            internal Guid? GetReportTenantId(Report report)
            {
                return report.TenantId;
            }

            internal bool IsReportCheckedFlag(Report report)
            {
                return report.Checked;
            }

            internal bool IsDashboardChecked2(Dashboard dashboard)
            {
                return dashboard.Checked;
            }

            /// <summary>
            /// The three values go into the key unchanged, without the GetDefaultOrToLower step
            /// that the mapping keys further down apply to their string parts.
            /// </summary>
            internal ServerTypeKey<string, int, string> CreateMappingTripleKey(WorkspaceMappingDetail mapping)
            {
                return new ServerTypeKey<string, int, string>(mapping.ToDatabaseName, mapping.Type, mapping.ToServer);
            }

            /// <summary>
            /// Identity projection that returns the mapping itself, for query operators that need
            /// an element selector.
            /// </summary>
            internal WorkspaceMappingDetail SelectMappingDetail(WorkspaceMappingDetail mapping)
            {
                return mapping;
            }

            /// <summary>
            /// True only when Status equals the ResourceBundle value for entry 40928.
            /// </summary>
            internal bool IsTenantStatusActive(WorkspaceTenantDetail tenant)
            {
                return tenant.Status == ResourceBundle.GetDataSourceName(40928);
            }

            /// <summary>
            /// Reads through DBSource, so a connection whose DBSource is null throws
            /// NullReferenceException here.
            /// </summary>
            internal IEnumerable<QuerySourceCategory> GetConnectionQuerySourceCategories(MelsaLor.Framework.Models.Connection connection)
            {
                return connection.DBSource.QuerySources;
            }

            internal bool IsCategoryPhysicalChangeMatch(QuerySourceCategory category)
            {
                return category.PhysicalChange == ResourceBundle.GetDataSourceName(40932);
            }

            /// <summary>
            /// The Any check matters because All returns true on an empty sequence. With it, a
            /// connection with no query source categories gets the value from entry 40936 instead.
            /// When categories exist, each must pass IsCategoryPhysicalChangeMatchAlt, which reads
            /// entry 40940, not the 40932 entry used by IsCategoryPhysicalChangeMatch. The delegate
            /// is cached in CategoryPhysicalChangeFilter on first use.
            /// </summary>
            internal bool AllQuerySourceCategoriesPhysicalChangeMatch(MelsaLor.Framework.Models.Connection connection)
            {
                if (connection.DBSource.QuerySources.Any())
                {
                    return connection.DBSource.QuerySources.All(CategoryPhysicalChangeFilter ?? (CategoryPhysicalChangeFilter = Instance.IsCategoryPhysicalChangeMatchAlt));
                }
                return ResourceBundle.GetDataSourceName(40936) != 0;
            }

            /// <summary>
            /// This predicate feeds the All check above. It reads a different ResourceBundle entry
            /// from IsCategoryPhysicalChangeMatch.
            /// </summary>
            internal bool IsCategoryPhysicalChangeMatchAlt(QuerySourceCategory category)
            {
                return category.PhysicalChange == ResourceBundle.GetDataSourceName(40940);
            }

            internal IEnumerable<Category> GetSubCategories2(Category category)
            {
                return category.SubCategories;
            }

            internal IEnumerable<Report> GetCategoryReports(Category category)
            {
                return category.Reports;
            }

            internal bool IsReportSelectedForCopy(Report report)
            {
                return report.Checked;
            }

            internal IEnumerable<ReportDataSource> GetReportDataSources(Report report)
            {
                return report.ReportDataSource;
            }

            /// <summary>
            /// GetValueOrDefault turns a missing QuerySourceId into Guid.Empty, so every data
            /// source without an id maps to that same value, and callers that collect ids will see
            /// it.
            /// </summary>
            internal Guid GetDataSourceQuerySourceId(ReportDataSource dataSource)
            {
                return dataSource.QuerySourceId.GetValueOrDefault();
            }

            internal IEnumerable<Category> GetSubCategoriesForReports(Category category)
            {
                return category.SubCategories;
            }

            internal IEnumerable<Report> GetReportsForCheck(Category category)
            {
                return category.Reports;
            }

            internal bool IsReportCheckedForDataSources(Report report)
            {
                return report.Checked;
            }

            internal IEnumerable<ReportDataSource> GetReportDataSourcesForCheck(Report report)
            {
                return report.ReportDataSource;
            }

            /// <summary>
            /// Same null handling as GetDataSourceQuerySourceId: a null id becomes Guid.Empty.
            /// </summary>
            internal Guid GetDataSourceQuerySourceIdForCheck(ReportDataSource dataSource)
            {
                return dataSource.QuerySourceId.GetValueOrDefault();
            }

            internal IEnumerable<QuerySourceCategory> GetConnectionQuerySourceCategoriesAlt(MelsaLor.Framework.Models.Connection connection)
            {
                return connection.DBSource.QuerySources;
            }

            internal IEnumerable<QuerySource> GetCategoryQuerySources(QuerySourceCategory category)
            {
                return category.QuerySources;
            }

            /// <summary>
            /// True when Type equals the value for entry 40944. IsMappingTypeMatchAlt tests the
            /// same field against entry 40948.
            /// </summary>
            internal bool IsMappingTypeMatch(WorkspaceMappingDetail mapping)
            {
                return mapping.Type == ResourceBundle.GetDataSourceName(40944);
            }

            internal bool IsMappingTypeMatchAlt(WorkspaceMappingDetail mapping)
            {
                return mapping.Type == ResourceBundle.GetDataSourceName(40948);
            }

            /// <summary>
            /// Builds a (database, server) key from the From side. Both parts pass through
            /// GetDefaultOrToLower, so they are compared in the form that method returns.
            /// </summary>
            internal DatabaseServerPair<string, string> CreateFromDatabaseServerKey(WorkspaceMappingDetail mapping)
            {
                return new DatabaseServerPair<string, string>(
                    StringExtension.GetDefaultOrToLower(mapping.FromDatabaseName),
                    StringExtension.GetDefaultOrToLower(mapping.FromServer));
            }

            /// <summary>
            /// Part order is from server, from database, to database, to server. All four pass
            /// through GetDefaultOrToLower, so two mappings share a group only when their
            /// normalized values agree on all four parts.
            /// </summary>
            internal DatabaseCopyMapping<string, string, string, string> CreateFromServerDatabaseKey(WorkspaceMappingDetail mapping)
            {
                return new DatabaseCopyMapping<string, string, string, string>(
                    StringExtension.GetDefaultOrToLower(mapping.FromServer),
                    StringExtension.GetDefaultOrToLower(mapping.FromDatabaseName),
                    StringExtension.GetDefaultOrToLower(mapping.ToDatabaseName),
                    StringExtension.GetDefaultOrToLower(mapping.ToServer));
            }

            /// <summary>
            /// Count() walks the group, then compares the size with the threshold from entry 40952.
            /// Only groups above that threshold go on to the marking step.
            /// </summary>
            internal bool HasMultipleMappings(IGrouping<DatabaseCopyMapping<string, string, string, string>, WorkspaceMappingDetail> group)
            {
                return group.Count() > ResourceBundle.GetDataSourceName(40952);
            }

            /// <summary>
            /// ToList copies the group into a new list, so later changes to ErrorType on its items
            /// do not regroup anything.
            /// </summary>
            internal IEnumerable<WorkspaceMappingDetail> ToMappingList(IGrouping<DatabaseCopyMapping<string, string, string, string>, WorkspaceMappingDetail> group)
            {
                return group.ToList();
            }

            /// <summary>
            /// Sets ErrorType from entry 40956, which is a different entry from those used by the
            /// three duplicate setters below.
            /// </summary>
            internal void SetErrorTypeFirstValue(WorkspaceMappingDetail mapping)
            {
                mapping.ErrorType = ResourceBundle.GetDataSourceName(40956);
            }

            /// <summary>
            /// The source key combines the normalized from database, from object and from server
            /// with the raw mapping Type, so rows group by where they read from and by type.
            /// </summary>
            internal SourceMappingKey<string, string, string, int> CreateFromSourceKey(WorkspaceMappingDetail mapping)
            {
                return new SourceMappingKey<string, string, string, int>(
                    StringExtension.GetDefaultOrToLower(mapping.FromDatabaseName),
                    StringExtension.GetDefaultOrToLower(mapping.FromObject),
                    StringExtension.GetDefaultOrToLower(mapping.FromServer),
                    mapping.Type);
            }

            /// <summary>
            /// Threshold from entry 40960. A group at or below it is left alone.
            /// </summary>
            internal bool HasMultipleSourceMappings(IGrouping<SourceMappingKey<string, string, string, int>, WorkspaceMappingDetail> group)
            {
                return group.Count() > ResourceBundle.GetDataSourceName(40960);
            }

            /// <summary>
            /// Skip keeps the first rows of the group in their grouping order and marks the rest.
            /// With a skip count of n and a group of m rows, the last m − n rows get the
            /// entry-40968 ErrorType; when m ≤ n, no rows are marked. ToList creates the list
            /// before List.ForEach runs, and the action is cached in MappingDetailAction2.
            /// </summary>
            internal void ClearDuplicateSourceMappings(IGrouping<SourceMappingKey<string, string, string, int>, WorkspaceMappingDetail> group)
            {
                group.Skip(ResourceBundle.GetDataSourceName(40964)).ToList().ForEach(MappingDetailAction2 ?? (MappingDetailAction2 = Instance.SetDuplicateSourceErrorType));
            }

            internal void SetDuplicateSourceErrorType(WorkspaceMappingDetail mapping)
            {
                mapping.ErrorType = ResourceBundle.GetDataSourceName(40968);
            }

            /// <summary>
            /// Target key: the to database and to object are normalized, but ToServer is passed
            /// unchanged, so server values that differ only in form (for example, letter case)
            /// still fall into separate groups.
            /// </summary>
            internal ServerMappingKey<string, string, string, int> CreateToTargetKey(WorkspaceMappingDetail mapping)
            {
                return new ServerMappingKey<string, string, string, int>(
                    StringExtension.GetDefaultOrToLower(mapping.ToDatabaseName),
                    StringExtension.GetDefaultOrToLower(mapping.ToObject),
                    mapping.ToServer,
                    mapping.Type);
            }

            /// <summary>
            /// Threshold from entry 40972 for target groups.
            /// </summary>
            internal bool HasMultipleTargetMappings(IGrouping<ServerMappingKey<string, string, string, int>, WorkspaceMappingDetail> group)
            {
                return group.Count() > ResourceBundle.GetDataSourceName(40972);
            }

            /// <summary>
            /// Same skip-then-mark rule as for source duplicates, using the skip count from entry
            /// 40976. Marked rows get the entry-40980 ErrorType, and the action is cached in
            /// MappingDetailAction3.
            /// </summary>
            internal void ClearDuplicateTargetMappings(IGrouping<ServerMappingKey<string, string, string, int>, WorkspaceMappingDetail> group)
            {
                List<WorkspaceMappingDetail> duplicates = group.Skip(ResourceBundle.GetDataSourceName(40976)).ToList();
                duplicates.ForEach(MappingDetailAction3 ?? (MappingDetailAction3 = Instance.SetDuplicateTargetErrorType));
            }

            internal void SetDuplicateTargetErrorType(WorkspaceMappingDetail mapping)
            {
                mapping.ErrorType = ResourceBundle.GetDataSourceName(40980);
            }

            /// <summary>
            /// Seven-part key covering both sides. FromServer and ToServer go in unchanged, while
            /// the database and object names on both sides are normalized.
            /// </summary>
            internal MappingKey7<string, string, string, int, string, string, string> CreateSourceTargetKey(WorkspaceMappingDetail mapping)
            {
                return new MappingKey7<string, string, string, int, string, string, string>(
                    StringExtension.GetDefaultOrToLower(mapping.FromDatabaseName),
                    StringExtension.GetDefaultOrToLower(mapping.FromObject),
                    mapping.FromServer,
                    mapping.Type,
                    mapping.ToServer,
                    StringExtension.GetDefaultOrToLower(mapping.ToDatabaseName),
                    StringExtension.GetDefaultOrToLower(mapping.ToObject));
            }

            /// <summary>
            /// Threshold from entry 40984.
            /// </summary>
            internal bool HasMultipleSourceTargetMappings(IGrouping<MappingKey7<string, string, string, int, string, string, string>, WorkspaceMappingDetail> group)
            {
                return group.Count() > ResourceBundle.GetDataSourceName(40984);
            }

            /// <summary>
            /// Skip count from entry 40988. Rows after it get the entry-40992 ErrorType through the
            /// cached MappingDetailAction4.
            /// </summary>
            internal void ClearDuplicateSourceTargetMappings(IGrouping<MappingKey7<string, string, string, int, string, string, string>, WorkspaceMappingDetail> group)
            {
                List<WorkspaceMappingDetail> duplicates = group.Skip(ResourceBundle.GetDataSourceName(40988)).ToList();
                duplicates.ForEach(MappingDetailAction4 ?? (MappingDetailAction4 = Instance.SetDuplicateSourceTargetErrorType));
            }

            internal void SetDuplicateSourceTargetErrorType(WorkspaceMappingDetail mapping)
            {
                mapping.ErrorType = ResourceBundle.GetDataSourceName(40992);
            }

            /// <summary>
            /// True when ErrorType equals the value for entry 40996. It compares one field and does
            /// not inspect the grouping.
            /// </summary>
            internal bool HasErrorType(WorkspaceMappingDetail mapping)
            {
                return mapping.ErrorType == ResourceBundle.GetDataSourceName(40996);
            }

            /// <summary>
            /// Key and value projections for hierarchy comparison entries. Several of the methods
            /// below return the same part of the pair under different names.
            /// </summary>
            internal string GetHierarchyKey(KeyValuePair<string, HierarchyCompareResult> pair)
            {
                return pair.Key;
            }

            internal HierarchyCompareResult GetHierarchyResult(KeyValuePair<string, HierarchyCompareResult> pair)
            {
                return pair.Value;
            }

            internal HierarchyCompareResult GetHierarchyResultAlt(KeyValuePair<string, HierarchyCompareResult> pair)
            {
                return pair.Value;
            }

            internal string GetHierarchyKeyAlt(KeyValuePair<string, HierarchyCompareResult> pair)
            {
                return pair.Key;
            }

            internal HierarchyCompareResult GetHierarchyResultSecond(KeyValuePair<string, HierarchyCompareResult> pair)
            {
                return pair.Value;
            }

            internal HierarchyCompareResult GetHierarchyResultThird(KeyValuePair<string, HierarchyCompareResult> pair)
            {
                return pair.Value;
            }

            /// <summary>
            /// Any stops at the first Selected query source, and a category with no query sources
            /// gives false. The inner predicate is cached in QuerySourceFilter.
            /// </summary>
            internal bool HasSelectedQuerySources(QuerySourceCategory category)
            {
                return category.QuerySources.Any(QuerySourceFilter ?? (QuerySourceFilter = Instance.IsQuerySourceSelected));
            }

            internal bool IsQuerySourceSelected(QuerySource querySource)
            {
                return querySource.Selected;
            }

            internal bool IsCategoryChecked2(Category category)
            {
                return category.Checked;
            }

            /// <summary>
            /// For a checked category, the empty-or-null test on Name becomes 1 or 0 and is
            /// compared with entry 41000. An unchecked category gives entry 41004 tested against
            /// zero.
            /// </summary>
            internal bool IsCategoryUnnamedChecked(Category category)
            {
                if (category.Checked)
                {
                    return (string.IsNullOrEmpty(category.Name) ? 1 : 0) == ResourceBundle.GetDataSourceName(41000);
                }
                return ResourceBundle.GetDataSourceName(41004) != 0;
            }

            /// <summary>
            /// Guid.Empty marks a category without an id. HasCategoryIdAlt applies the same test.
            /// </summary>
            internal bool HasCategoryId(Category category)
            {
                return category.Id != Guid.Empty;
            }

            internal bool HasCategoryIdAlt(Category category)
            {
                return category.Id != Guid.Empty;
            }

            /// <summary>
            /// Equality with entry 41008 becomes 1 or 0 and is then compared with entry 41012. The
            /// result is therefore either that equality or its negation, depending on that second
            /// value.
            /// </summary>
            internal bool IsTenantStatusInactive(WorkspaceTenantDetail tenant)
            {
                return (tenant.Status == ResourceBundle.GetDataSourceName(41008) ? 1 : 0) == ResourceBundle.GetDataSourceName(41012);
            }

            /// <summary>
            /// Only the pair's Value is used, as the new QuerySource's Id. The Key is dropped and
            /// every other property keeps its default.
            /// </summary>
            internal QuerySource CreateQuerySourceFromPair(KeyValuePair<Guid, Guid> pair)
            {
                return new QuerySource { Id = pair.Value };
            }

            internal Guid GetRelationshipId(MelsaLor.Framework.Models.Relationship relationship)
            {
                return relationship.Id;
            }

            /// <summary>
            /// ToList makes a separate list, so adding to or removing from the result does not
            /// touch relationship.RelationshipKeyJoins.
            /// </summary>
            internal IList<RelationshipKeyJoin> GetRelationshipKeyJoins(MelsaLor.Framework.Models.Relationship relationship)
            {
                return relationship.RelationshipKeyJoins.ToList();
            }

            /// <summary>
            /// Empties the Reports collection in place on the category.
            /// </summary>
            internal void ClearCategoryReports(Category category)
            {
                category.Reports.Clear();
            }

            internal List<Report> GetCategoryReportList(Category category)
            {
                return category.Reports;
            }

            /// <summary>
            /// Looks one level down only: it takes reports from the direct SubCategories, not from
            /// deeper descendants, and keeps the checked ones. ToList evaluates the query right
            /// away. Both delegates are cached on first use.
            /// </summary>
            internal List<Report> GetSubCategoryCheckedReports(Category category)
            {
                return category.SubCategories
                    .SelectMany(CategoryReportsSelector4 ?? (CategoryReportsSelector4 = Instance.GetCategoryReportsEnumerable))
                    .Where(CheckedReportFilter ?? (CheckedReportFilter = Instance.IsReportCheckedInSubCategories))
                    .ToList();
            }

            internal IEnumerable<Report> GetCategoryReportsEnumerable(Category category)
            {
                return category.Reports;
            }

            internal bool IsReportCheckedInSubCategories(Report report)
            {
                return report.Checked;
            }

            internal List<Report> GetCategoryReportListAlt(Category category)
            {
                return category.Reports;
            }

            internal Guid GetReportIdForSource(Report report)
            {
                return report.Id;
            }

            internal Guid? GetReportSourceId(Report report)
            {
                return report.SourceId;
            }

            /// <summary>
            /// Checked becomes the result of testing entry 41016 against zero.
            /// </summary>
            internal void SetReportUnchecked(Report report)
            {
                report.Checked = ResourceBundle.GetDataSourceName(41016) != 0;
            }

            /// <summary>
            /// Count of the category's own reports. Subcategory reports are not included.
            /// </summary>
            internal int GetCategoryReportCount(Category category)
            {
                return category.Reports.Count;
            }

            internal void ClearCategoryReportsAlt(Category category)
            {
                category.Reports.Clear();
            }

            internal List<Report> GetCategoryReportListSecond(Category category)
            {
                return category.Reports;
            }

            /// <summary>
            /// Same one-level, checked-only gathering as GetSubCategoryCheckedReports, with its own
            /// cached delegates.
            /// </summary>
            internal List<Report> GetSubCategoryCheckedReportsAlt(Category category)
            {
                return category.SubCategories
                    .SelectMany(CategoryReportsSelector5 ?? (CategoryReportsSelector5 = Instance.GetCategoryReportsSecond))
                    .Where(CheckedReportFilterAlt ?? (CheckedReportFilterAlt = Instance.IsReportCheckedInSubCategoriesAlt))
                    .ToList();
            }

            internal IEnumerable<Report> GetCategoryReportsSecond(Category category)
            {
                return category.Reports;
            }

            internal bool IsReportCheckedInSubCategoriesAlt(Report report)
            {
                return report.Checked;
            }

            internal List<Report> GetCategoryReportListThird(Category category)
            {
                return category.Reports;
            }

            internal Guid GetReportIdForSourceAlt(Report report)
            {
                return report.Id;
            }

            internal Guid? GetReportSourceIdAlt(Report report)
            {
                return report.SourceId;
            }

            /// <summary>
            /// Checked becomes the result of testing entry 41020 against zero.
            /// </summary>
            internal void SetReportUncheckedAlt(Report report)
            {
                report.Checked = ResourceBundle.GetDataSourceName(41020) != 0;
            }

            internal int GetCategoryReportCountAlt(Category category)
            {
                return category.Reports.Count;
            }

            /// <summary>
            /// Empties the Dashboards collection in place.
            /// </summary>
            internal void ClearCategoryDashboards(Category category)
            {
                category.Dashboards.Clear();
            }

            internal List<Dashboard> GetCategoryDashboardList(Category category)
            {
                return category.Dashboards;
            }

            /// <summary>
            /// Dashboard counterpart of GetSubCategoryCheckedReports: it gathers dashboards from
            /// direct subcategories only, keeps the checked ones and returns them as a new list.
            /// </summary>
            internal List<Dashboard> GetSubCategoryCheckedDashboards(Category category)
            {
                IEnumerable<Dashboard> dashboards = category.SubCategories.SelectMany(CategoryDashboardsSelector3 ?? (CategoryDashboardsSelector3 = Instance.GetCategoryDashboardsEnumerable));
                return dashboards.Where(CheckedDashboardFilter ?? (CheckedDashboardFilter = Instance.IsDashboardCheckedInSubCategories)).ToList();
            }

            internal IEnumerable<Dashboard> GetCategoryDashboardsEnumerable(Category category)
            {
                return category.Dashboards;
            }

            internal bool IsDashboardCheckedInSubCategories(Dashboard dashboard)
            {
                return dashboard.Checked;
            }

            internal List<Dashboard> GetCategoryDashboardListAlt(Category category)
            {
                return category.Dashboards;
            }

            internal Guid GetDashboardId2(Dashboard dashboard)
            {
                return dashboard.Id;
            }

            internal Guid? GetDashboardSourceId(Dashboard dashboard)
            {
                return dashboard.SourceId;
            }

            /// <summary>
            /// Checked becomes the result of testing entry 41024 against zero.
            /// </summary>
            internal void SetDashboardUnchecked(Dashboard dashboard)
            {
                dashboard.Checked = ResourceBundle.GetDataSourceName(41024) != 0;
            }

            /// <summary>
            /// Counts only the category's own dashboards.
            /// </summary>
            internal int GetCategoryDashboardCount(Category category)
            {
                return category.Dashboards.Count;
            }

            internal IEnumerable<QuerySourceCategory> GetConnectionQuerySourceCategoriesSecond(MelsaLor.Framework.Models.Connection connection)
            {
                return connection.DBSource.QuerySources;
            }

            internal IEnumerable<QuerySource> GetCategoryQuerySourcesAlt(QuerySourceCategory category)
            {
                return category.QuerySources;
            }

            internal bool IsQuerySourceChecked(QuerySource querySource)
            {
                return querySource.Checked;
            }

            internal Guid GetQuerySourceId(QuerySource querySource)
            {
                return querySource.Id;
            }

            internal IEnumerable<QuerySource> GetCategoryQuerySourcesSecond(QuerySourceCategory category)
            {
                return category.QuerySources;
            }

            internal IEnumerable<QuerySource> GetCategoryQuerySourcesThird(QuerySourceCategory category)
            {
                return category.QuerySources;
            }

            internal IEnumerable<QuerySourceField> GetQuerySourceFields(QuerySource querySource)
            {
                return querySource.QuerySourceFields;
            }

            /// <summary>
            /// Clears the category link by setting DataSourceCategoryId to null.
            /// </summary>
            internal void ClearDataSourceCategoryId(QuerySource querySource)
            {
                querySource.DataSourceCategoryId = null;
            }

            /// <summary>
            /// Same 1-or-0 pattern as IsTenantStatusInactive, using entries 41028 and 41032.
            /// </summary>
            internal bool IsQuerySourcePhysicalChangeMatch(QuerySource querySource)
            {
                return (querySource.PhysicalChange == ResourceBundle.GetDataSourceName(41028) ? 1 : 0) == ResourceBundle.GetDataSourceName(41032);
            }

            /// <summary>
            /// Only calculated fields are compared with entry 41036. Every other field gets the
            /// value of entry 41040 tested against zero, whatever its PhysicalChange.
            /// </summary>
            internal bool IsQuerySourceFieldPhysicalChangeMatch(QuerySourceField field)
            {
                if (field.IsCalculated)
                {
                    return field.PhysicalChange == ResourceBundle.GetDataSourceName(41036);
                }
                return ResourceBundle.GetDataSourceName(41040) != 0;
            }

            /// <summary>
            /// Overwrites PhysicalChange with entry 41044 without checking the current value.
            /// </summary>
            internal void SetQuerySourceFieldPhysicalChange(QuerySourceField field)
            {
                field.PhysicalChange = ResourceBundle.GetDataSourceName(41044);
            }

            /// <summary>
            /// Only custom query sources are compared with entry 41048. Others get entry 41052
            /// tested against zero.
            /// </summary>
            internal bool IsCustomQuerySourcePhysicalChangeMatch(QuerySource querySource)
            {
                if (querySource.IsCustomQuerySource)
                {
                    return querySource.PhysicalChange == ResourceBundle.GetDataSourceName(41048);
                }
                return ResourceBundle.GetDataSourceName(41052) != 0;
            }

            /// <summary>
            /// Needs both Checked and Selected before comparing Type with the text from
            /// ResourceLoader.GetSqlText(8893) through IsNotNullAndEquals. Otherwise the result
            /// comes from entry 41056.
            /// </summary>
            internal bool IsCheckedSelectedQuerySourceOfType(QuerySource querySource)
            {
                if (querySource.Checked && querySource.Selected)
                {
                    return StringExtension.IsNotNullAndEquals(querySource.Type, ResourceLoader.GetSqlText(8893));
                }
                return ResourceBundle.GetDataSourceName(41056) != 0;
            }
        }
    }
}
