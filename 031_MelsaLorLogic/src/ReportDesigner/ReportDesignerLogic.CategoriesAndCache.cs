/*
 * Builds the category trees and report lists used by the report designer, and keeps the per-user
 * report list cache in step. Category trees come from a cache entry keyed by tenant, current user
 * and category type, which the repository fills on a miss. Each call returns clones of the cached
 * trees rather than the cached roots, and then sets the current user's rights on every report in
 * them. InvalidateReportCache removes that entry for the current user. Other helpers resolve user
 * names, load relationships and history versions, and give a report new ids while keeping the old
 * ones in OriginalId for the remap calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.Composition;
using System.Data;
using Newtonsoft.Json;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Logic;
using MelsaLor.Logic.Contracts;
using MelsaLor.Core;
using MelsaLor.CacheProvider;
using MelsaLor.SystemRepository;
using MelsaLor.Framework.Utility;
using MelsaLor.Logging;
using MelsaLor.Utility;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.Permissions;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.SearchCriterias;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Converters;
using System.Diagnostics;
using Relationship = MelsaLor.Framework.Models.Relationship;
using Quartz.Impl;
using Quartz;
using MelsaLor.Logic.Authorization;
using MelsaLor.Logic.Authorization.Filters;

namespace MelsaLor.Logic.ReportDesigner
{
    public partial class ReportDesignerLogic : BusinessLogicBase, IReportDesignerLogic
    {
        #region Private methods
        /// <summary>
        /// Looks up each distinct user id once: if owner, creator and modifier are the same user,
        /// the repository is called a single time. A null id becomes Guid.Empty through
        /// GetValueOrDefault, so all null ids share one entry.
        /// </summary>
        private void FillUserNames(ReportDefinition report)
        {
            var users = new Dictionary<Guid?, string>();
            users.Add(report.OwnerId.GetValueOrDefault(), Repository.GetFullNameByUserId(report.OwnerId));
            if (!users.ContainsKey(report.CreatedById.GetValueOrDefault()))
                users.Add(report.CreatedById.GetValueOrDefault(), Repository.GetFullNameByUserId(report.CreatedById));
            if (!users.ContainsKey(report.ModifiedById.GetValueOrDefault()))
                users.Add(report.ModifiedById.GetValueOrDefault(), Repository.GetFullNameByUserId(report.ModifiedById));

            // Every key read here was added above, so the string.Empty fallback of
            // GetValueOrDefault is not reached on this path.
            report.Owner = users.GetValueOrDefault(report.OwnerId.GetValueOrDefault(), string.Empty);
            report.CreatedBy = users.GetValueOrDefault(report.CreatedById.GetValueOrDefault(), string.Empty);
            report.ModifiedBy = users.GetValueOrDefault(report.ModifiedById.GetValueOrDefault(), string.Empty);
        }

        /// <summary>
        /// Asks for active entries only, with a page size of Constant.MaxInt so that one page holds
        /// everything.
        /// </summary>
        private List<Category> GetUserCategories(Guid? tenantId, CategoryType type, bool ignoreCategorized = true, bool includeGlobalCategory = false)
        {
            var reportSearchCriteria = new ReportDashboardSearchCriteria
            {
                Criterias = new List<SearchCriteria>
                {
                    new SearchCriteria()
                    {
                        Key = StoreProcedureConstant.Parameters.Active,
                        Value = bool.TrueString
                    },
                },
                PageSize = Constant.MaxInt,
                TenantId = tenantId,
                Type = type,
                IncludeGlobalCategory = includeGlobalCategory
            };
            // Only the factory lambda reaches the repository, and only on a cache miss. A later
            // call for the same tenant, user and type gets the stored list until
            // InvalidateReportCache removes it.
            var fullCategories = AppCache.Instance.GetOrAddUserReportList(reportSearchCriteria.TenantId, 
                UserContext.Current?.CurrentUser?.Id, reportSearchCriteria.Type, 
                () => Repository.GetReportsOrTemplates(reportSearchCriteria));

            var stopwatch = Stopwatch.StartNew();

            List<Category> result = new List<Category>();
            var fullCategoriesDictionary = new Dictionary<int, Category>();
            // Each root is cloned with its whole subtree. The dictionary maps a source's hash code
            // to its clone, so the lookup on the next line returns the clone of this root.
            foreach (Category fullCategory in fullCategories)
            {
                CopyCategoryTree(fullCategory, null, fullCategoriesDictionary);
                result.Add(fullCategoriesDictionary[fullCategory.GetHashCode()]);
            }             

            stopwatch.Stop();

            LogReportMessage("REPORT_DESIGNER_LOGIC.GET_USER_REPORT_LIST.GET_FULL_CATEGORIES", stopwatch.ElapsedMilliseconds, 
                Flag.No == Flag.Yes);

            // Rights are set on the cloned trees, after the clone step and before the list is
            // returned.
            result.ForEach(r => BatchGetReportPermission(r));
            return new List<Category>(result);
        }

        /// <summary>
        /// When Criterias is set, only its first entry is checked, and First throws if the list is
        /// empty. The result is true when that key is not the Active parameter or its value is
        /// non-null. When Criterias is null, the result is IsUncategorized.
        /// </summary>
        private bool IsEmptyCategorySearch(ReportDashboardSearchCriteria reportSearchCriteria)
        {
            return reportSearchCriteria.Criterias != null
                ? (reportSearchCriteria.Criterias.First().Key != StoreProcedureConstant.Parameters.Active ||
                   reportSearchCriteria.Criterias.First().Value != null)
                : reportSearchCriteria.IsUncategorized;
        }

        /// <summary>
        /// Pre-order recursion: the clone is attached to its parent before its own children are
        /// copied. Because of this order, the child clones are added to the subcategory list of the
        /// clone and not to that of the source.
        /// </summary>
        private void CopyCategoryTree(Category source, Category parent, 
            Dictionary<int, Category> fullCategoriesDictionary)
        {
            var cloneCategory = (Category)source.ShallowCopy();
            if (parent != null)
                parent.SubCategories.Add(cloneCategory);

            fullCategoriesDictionary[source.GetHashCode()] = cloneCategory;

            foreach (var subCategory in source.SubCategories)
                CopyCategoryTree(subCategory, cloneCategory, fullCategoriesDictionary);
        }

        /// <summary>
        /// Unlike GetUserCategories, this reads straight from the repository with no cache.
        /// </summary>
        private List<Category> GetVisibleCategories(ReportDashboardSearchCriteria reportSearchCriteria)
        {
            // The visibility values and timestamp offset written into the criteria are read by the
            // repository query below, so these two steps must come first.
            ReportDashboardCategoryFilter.SetVisibleCategoryForSearchingCriteria(reportSearchCriteria, AvailableCategoryType.ReportTemplate);

            reportSearchCriteria.TimestampOffset = Convert.ToDecimal(GetTimestampOffset(advancedSettingLogic));

            var stopwatch = Stopwatch.StartNew();
            var reports = Repository.GetReportsOrTemplates(reportSearchCriteria);
            stopwatch.Stop();
            LogReportMessage("REPORT_DESIGNER_LOGIC.GET_REPORTS.GET_REPORTS_OR_TEMPLATES", stopwatch.ElapsedMilliseconds, Flag.No == Flag.Yes);

            // After the query, the visible id lists are set to empty lists and both uncategorized
            // flags are reset. This happens before the same criteria object is passed on for
            // permission filtering.
            reportSearchCriteria.VisibleCategoryIds = new List<Guid>();
            reportSearchCriteria.VisibleSubCategoryIds = new List<Guid>();
            reportSearchCriteria.VisibleGlobalUncategorized = Flag.No == Flag.Yes;
            reportSearchCriteria.VisibleLocalUncategorized = Flag.No == Flag.Yes;

            stopwatch = Stopwatch.StartNew();
            var results = FilterCategoriesByPermission(reports, reportSearchCriteria, Flag.No != Flag.Yes);
            stopwatch.Stop();
            LogReportMessage("REPORT_DESIGNER_LOGIC.GET_REPORTS.CLEAR_INVALID_REPORTS", stopwatch.ElapsedMilliseconds, Flag.No == Flag.Yes);

            return results;
        }

        /// <summary>
        /// Reads only the Reports of the given categories, not those of their subcategories. The
        /// as-cast gives null for any item that is not a ReportDefinition, so the list can contain
        /// nulls.
        /// </summary>
        private List<ReportDefinition> GetReportsInCategories(List<Category> categories, ReportDashboardSearchCriteria reportSearchCriteria)
        {
            if (categories == null || categories.Count == 0)
                return new List<ReportDefinition>();

            var reports = new List<ReportDefinition>();
            categories.ForEach(c => reports.AddRange(c.Reports.Select(o => o as ReportDefinition)));

            return reports;
        }

        /// <summary>
        /// Clears only the entry of the current user, for the stored report's tenant and type.
        /// Other users' cached lists stay as they are. Nothing happens if no report has this id.
        /// </summary>
        private void InvalidateReportCache(Guid reportId)
        {
            var report = Repository.SelectByField<Report>(r => r.Id, reportId).FirstOrDefault();
            if (report != null)
            {
                // Clear it immediately
                AppCache.Instance.RemoveUserReportList(report.TenantId, UserContext.Current?.CurrentUser?.Id, report.Type);
            }
        }

        private List<Relationship> LoadReportRelationships(ReportDefinition report)
        {
            List<ReportSelectedQuerySource> selectedQuerySources = new List<ReportSelectedQuerySource>();
            // The explicit (Guid) cast throws InvalidOperationException if a data source has a
            // null QuerySourceId.
            foreach (ReportDataSource src in report.ReportDataSource)
            {
                selectedQuerySources.Add(new ReportSelectedQuerySource()
                {                   
                    QuerySourceId =(Guid)src.QuerySourceId,                 
                    Selected = true
                });
            }
            // QuerySourceId is null and QuerySources lists every data source of the report, with
            // page 0 and page size MaxInt, so one request covers all relationships among those
            // sources.
            var pagedRequest = new RelationshipPagedRequest
            {
                Criteria = new List<SearchCriteria>(),
                PageIndex = 0,
                PageSize = Constant.MaxInt,
                QuerySourceId = null,
                QuerySources = selectedQuerySources,
                SortOrders = new List<SortOrder>(),
                TenantId = report.TenantId,
            };
            var pagedRelationShips = Repository.GetReportRelationships(pagedRequest);
            var results = pagedRelationShips?.Result;

            // A null response or a null Result gives an empty list, so callers never get null.
            return results ?? new List<Relationship>();
        }

        /// <summary>
        /// get report history
        /// </summary>
        private ReportDefinition LoadReportHistoryDefinition(Guid reportId, int version)
        {
            ReportDefinition report = null;
            // Matches on report id and filters on the requested version. The first matching row is
            // used.
            var reportHistory = Repository.SelectByFieldWithCondition<ReportHistory>(r => r.ReportId, reportId, m => m.Version, new List<dynamic>() { version })
                .FirstOrDefault();
            if (reportHistory != null)
            {
                // Returns null both when the version does not exist and when the user lacks
                // ViewReportHistory, so callers cannot tell these cases apart.
                if (AuthorizationService.HasPermission(p => p.Reports.Actions.ViewReportHistory))
                {
                    report = JsonConvert.DeserializeObject<ReportDefinition>(reportHistory.Definition,
                        new JsonSerializerSettings
                        {
                            NullValueHandling = NullValueHandling.Ignore,
                            Converters = new List<Newtonsoft.Json.JsonConverter>()
                            {
                                new ReportPartContentConverter(),
                            }
                        });
                    // A loaded history snapshot is always marked inactive, whatever its stored
                    // definition says.
                    report.Active = false;
                }
            }
            return report;
        }

        #endregion Private methods
        /// <summary>
        /// Clear key index for all reports definition and give all report new key index
        /// </summary>
        public ReportDefinition ResetReportDefinitionId(ReportDefinition report, bool resetBaseInfo = true)
        {
            // With resetBaseInfo false, the report keeps its own id, owner, schedules and
            // accesses. Only the id lists below are reset.
            if (resetBaseInfo)
            {
                report.ResetId();
                report.OwnerId = null;
                report.Schedules = new List<Subscription>();
                // Accesses are rebuilt from the shared report defaults for the report's IsGlobal
                // value, not copied.
                report.Accesses = LoadAccessDefaults(AccessRightType.Shared_Report, report.IsGlobal);
            }
            // Null collections become empty lists here, so the loops below can read Count without
            // a null check.
            report.CalculatedFields = report.CalculatedFields ?? new List<QuerySourceField>();
            report.DynamicQuerySourceFields = report.DynamicQuerySourceFields ?? new List<QuerySourceField>();
            report.ReportRelationship = report.ReportRelationship ?? new List<Relationship>();

            // Cache all original id then clear all ids of DynamicQuerySourceFields
            if (report.DynamicQuerySourceFields.Count > Flag.No)
            {
                foreach (var querySourceField in report.DynamicQuerySourceFields)
                {
                    // The old id goes into OriginalId before a new Guid is assigned, so it is
                    // still there for RemapDynamicFieldIds on the next step.
                    querySourceField.OriginalId = querySourceField.Id;
                    querySourceField.Id = Guid.NewGuid();
                }
                RemapDynamicFieldIds(report);
            }
            
            // Cache all original id then clear all ids of ReporRelationships
            if (report.ReportRelationship.Count > Flag.No)
            {
                foreach (var relationship in report.ReportRelationship)
                {
                    // The same pattern for relationships: keep the old id in OriginalId, assign a
                    // new Guid, then call RemapRelationshipIds.
                    relationship.OriginalId = relationship.Id;
                    relationship.Id = Guid.NewGuid();
                }
                RemapRelationshipIds(report);
            }

            // Cache all original id then clear all ids of CalculatedFields
            if (report.CalculatedFields.Count > Flag.No)
            {
                foreach (var calculatedField in report.CalculatedFields)
                {
                    calculatedField.OriginalId = calculatedField.Id;
                    calculatedField.Id = Guid.NewGuid();
                }
                // EncryptSqlInfos runs on every calculated field after the new ids are set and
                // before RemapCalculatedFieldIds.
                report.CalculatedFields.ForEach(calculateField => calculateField.EncryptSqlInfos());
                RemapCalculatedFieldIds(report);
            }

            return report;
        }

        /// <summary>
        /// Sets the current user's rights on every report of the category tree. Reports the user owns
        /// have full access; the access rows of the others are read in one call.
        /// </summary>
        private void BatchGetReportPermission(Category category)
        {
            // An explicit stack walks the whole tree, nested subcategories included, without
            // recursion. A null Reports or SubCategories list counts as empty.
            var reports = new List<Report>();
            var pending = new Stack<Category>();
            pending.Push(category);
            while (pending.Count > 0)
            {
                var current = pending.Pop();
                reports.AddRange(current.Reports ?? new List<Report>());
                (current.SubCategories ?? new List<Category>()).ForEach(pending.Push);
            }
            if (reports.Count == 0)
                return;

            var userId = UserContext.Current?.CurrentUser?.Id;
            // Owned reports are left out of the query. With no current user, every report is
            // queried. For example, a tree of three reports where the user owns one leads to a
            // single call for the other two distinct ids.
            var otherReportIds = reports.Where(r => userId == null || r.OwnerId != userId).Select(r => r.Id).Distinct().ToList();
            // A null result from the repository is replaced by an empty list, so reports with no
            // matching row are still passed to the filter below.
            var accesses = otherReportIds.Count > 0 ? Repository.GetReportListAccessRights(otherReportIds, userId) ?? new List<UserPermission>() : new List<UserPermission>();
            foreach (var report in reports)
            {
                var isOwner = userId != null && report.OwnerId == userId;
                // For reports the user does not own, only the access rows with this report's id
                // are passed to GetReportAccessRight.
                var accessRight = isOwner ? ReportAccessRight.FullAccess
                    : ReportPermissionFilter.GetReportAccessRight(accesses.Where(a => a.ReportId == report.Id).ToList(), userId);
                ApplyReportAccessRight(report, isOwner, accessRight);
            }
        }

        /// <summary>
        /// The list flags follow the access right (a lower priority is a wider right): full access
        /// edits, moves and deletes; save-as or wider copies. The owner may do all of it.
        /// </summary>
        private static void ApplyReportAccessRight(Report report, bool isOwner, Guid accessRight)
        {
            int priority;
            // An access right with no entry in the Priority table is given the NoAccess priority.
            // The flags below are then worked out from that value.
            if (!ReportAccessRight.Priority.TryGetValue(accessRight, out priority))
                priority = ReportAccessRight.Priority[ReportAccessRight.NoAccess];
            // For the owner, the FullAccess priority replaces whatever priority was found above.
            report.AccessPriority = isOwner ? ReportAccessRight.Priority[ReportAccessRight.FullAccess] : priority;
            report.Editable = report.AccessPriority <= ReportAccessRight.Priority[ReportAccessRight.FullAccess];
            // Delete and move follow exactly the same test as edit, so the three flags are always
            // equal.
            report.Deletable = report.Editable;
            report.Movable = report.Editable;
            report.Copyable = report.AccessPriority <= ReportAccessRight.Priority[ReportAccessRight.SaveAs];
        }
    }
}
