/*
 * Declares the dashboard service contract: saving, validating, renaming, copying, moving and
 * deleting dashboards and their categories, building category trees and searches, loading common
 * filters, subscriptions and access lists, and fetching data for dashboard parts. Several queries
 * come in pairs where the version suffixed 2 takes a ReportDashboardSearchCriteria plus a
 * treePagingInfo dictionary instead of plain arguments. InsertDashboardAsDraft returns a Guid, and
 * GetDashboardAsDraft takes a Guid to load a draft.
 */
using System;
using System.Collections.Generic;
using MelsaLor.Framework.Models.Dashboard;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.SearchCriterias;

namespace MelsaLor.Logic.Contracts
{
    public interface IDashboardLogic
    {
        DashboardDefinition SaveDashboard(DashboardDefinition dashboardDefinition, bool isSaveAs, Guid? newID = null);
        bool DetectDashboardChange(DashboardDefinition dashboardDefinition);
        void ValidateDashboard(DashboardDefinition dashboardDefinition);
        void ValidateDashboardName(DashboardDefinition dashboardDefinition);
        void ValidateGlobalDashboard(DashboardDefinition dashboardDefinition);
        DashboardDefinition GetDashboard(DashboardParameter parameter);
        DashboardDefinition GetDashboard(Guid dashboardId);
        /// <summary>
        /// allowCache defaults to true here, while GetDashboardsByCategory defaults
        /// allowGetFromCache to false.
        /// </summary>
        List<Category> GetDashboardCategoryTreeSturcture(Guid? tenantId, bool allowCache = true);
        List<Category> GetDashboardCategoryTreeSturcture2(ReportDashboardSearchCriteria criterion, Dictionary<string, object> treePagingInfo, bool allowCache = true);
        bool RenameDashboardCategory(Category dashboardCategory);
        bool ValidateDashboardCategoryName(Category dashboardCategory);
        bool DeleteDashboardCategory(Guid categoryId);
        List<CommonFilterField> LoadCommonFilters(DashboardDefinition dashboard);
        PagedResult<List<Subscription>> LoadSubscriptions(SubscriptionPagedRequest subscriptionPagedRequest);
        Subscription ValidateSubscription(Subscription subscription, List<CommonFilterField> commonFilterFields);
        List<KeyValuePair<string, string>> GetEmailTemplates(TemplateType templateType);
        bool RenameDashboard(Guid? dashboardKey, string dashboardName);
        DashboardDefinition CopyDashboard(DashboardDefinition dashboard);
        bool MoveDashboard(DashboardDefinition dashboard);
        /// <summary>
        /// Only the dashboard id is required; hardDelete defaults to false, and deleteSubscription
        /// and deleteAccessRight default to true, so a bare call passes false, true, true.
        /// </summary>
        bool DeleteDashboard(Guid dashboardId, bool hardDelete = false, bool deleteSubscription = true, bool deleteAccessRight = true);
        /// <summary>
        /// Returns filter values as flat strings; the AsTree variant returns ValueTreeNode lists
        /// for the same dashboard and filter name, and the Load variants below take a paged request
        /// instead.
        /// </summary>
        List<string> GetCommonFilterFieldData(DashboardDefinition dashboardDefinition, string commonFilterName);
        List<ValueTreeNode> GetCommonFilterFieldDataAsTree(DashboardDefinition dashboardDefinition, string commonFilterName);
        List<Framework.Models.ReportDesigner.ReportFilterField> GetCommonReportFilterComparisonFields(DashboardDefinition dashboardDefinition, string commonFilterName);
        List<Category> GetDashboardsByCategory(ReportDashboardSearchCriteria criterion, bool allowGetFromCache = false);
        /// <summary>
        /// hashCode is passed by ref, so the implementation can hand a hash string back to the
        /// caller through it.
        /// </summary>
        List<Category> GetDashboardsByCategory2(ReportDashboardSearchCriteria criterion, ref string hashCode, Dictionary<string, object> treePagingInfo, bool allowGetFromCache = false);
        PagedResult<List<UserPermission>> LoadAccesses(AccessPagedRequest accessPagedRequest);
        List<Category> SearchDashboards(ReportDashboardSearchCriteria criterion);
        List<Category> SearchDashboards2(ReportDashboardSearchCriteria criterion, Dictionary<string, object> treePagingInfo);
        /// <summary>
        /// Takes a DashboardPart object, while the overload below takes only its id and adds a
        /// loadAll flag; in both, expandedLevel defaults to -1 and every other argument is
        /// optional.
        /// </summary>
        FusionResult LoadDashboardPartData(DashboardPart dashboardPart, Guid? tenantId = null, int expandedLevel = -1, List<FilterItem> filters = null, Guid? masterReportId = null,
            bool inheritMasterReportFilter = false, PagingInfo paging = null, Dictionary<string, string> overridingFilterValue = null, Dictionary<string, Guid> overridingFilterOperator = null, List<SortParam> sortOrders = null, bool loadDefaultData = false);
        FusionResult LoadDashboardPartData(Guid dashboardPartId, Guid? tenantId = null, int expandedLevel = -1, List<FilterItem> filters = null, Guid? masterReportId = null,
            bool inheritMasterReportFilter = false, PagingInfo paging = null, Dictionary<string, string> overridingFilterValue = null, Dictionary<string, Guid> overridingFilterOperator = null, List<SortParam> sortOrders = null, bool loadAll = false, bool loadDefaultData = false);
        DashboardPart LoadFilterDescription(List<Guid> reportIds, DashboardPart dashboardPart);
        bool UpdateDashboardSubscriptions(DashboardDefinition dashboard);
        DashboardPart GetDashboardPart(Guid dashboardPartId);
        bool ValidateAccess(DashboardDefinition dashboard);
        List<Category> GetAllowedSavingDashboardCategories(Guid? tenant, bool isGlobal = false);
        List<Category> GetAllowedSavingDashboardCategories2(ReportDashboardSearchCriteria criteria, Dictionary<string, object> treePagingInfo);
        List<Category> GetAllowedSavingDashboardSubCategories2(ReportDashboardSearchCriteria criteria, Dictionary<string, object> treePagingInfo);
        bool UpdateDashboardRenderingTime(DashboardDefinition dashboard);
        List<CommonFilterField> LoadCommonFilters(Guid dashboardId);
        /// <summary>
        /// Takes a list of categories and returns one hash string for them.
        /// </summary>
        string GetHashCodeDashboard(List<Category> categories);
        Guid InsertDashboardAsDraft(DashboardDefinition dashboard);
        DashboardDefinition GetDashboardAsDraft(Guid draftId);

        /// <summary>
        /// Paged counterparts of GetCommonFilterFieldData and GetCommonFilterFieldDataAsTree, each
        /// driven by a DashboardFilterFieldPagedRequest.
        /// </summary>
        PagedResult<List<string>> LoadCommonFilterFieldData(DashboardFilterFieldPagedRequest pagedRequest);
        PagedResult<List<ValueTreeNode>> LoadCommonFilterFieldDataAsTree(DashboardFilterFieldPagedRequest pagedRequest);
        DashboardDefinition GetDashboardDefinitionByName(DashboardDefinition dashboard);
        /// <summary>
        /// The return type is object, so callers must cast the result themselves.
        /// </summary>
        object GetEmbeddedReportsOrReportParts(Guid dashboardPartId);
        List<List<Guid>> LoadRelatedCrossFilteringDashboardPartIds(Guid dashboardId);
        void EnsureDashboardCategory(DashboardDefinition dashboardDefinition);
        void InsertDashboard(DashboardDefinition dashboardDefinition);
        void UpdateSharingCategoriesPermission(DashboardDefinition dashboard);
    }
}
