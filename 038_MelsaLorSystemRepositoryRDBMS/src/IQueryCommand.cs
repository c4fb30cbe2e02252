/*
 * Declares the members a repository implementation supplies. Every member but two returns a
 * string. Some are get-only properties that take no input. The rest are methods whose id lists,
 * paged requests, search criteria and flags are the inputs to the returned string. The generic
 * Generate* methods take any Entity-derived type, so one implementation can serve many entity
 * types. The two remaining members turn query-source and field models into DataTable objects. The
 * interface holds no state and imposes no call order, so any pairing, such as a total-count member
 * beside a page member, is up to the caller.
 */
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.Scheduling;
using MelsaLor.Framework.Models.SearchCriterias;
using System;
using System.Collections.Generic;
using System.Data;

namespace MelsaLor.SystemRepository.RDBMS
{
    /// <summary>
    /// Every member is abstract, so adding one forces each implementing class to supply it before
    /// it compiles. Renaming or removing one breaks every caller that uses it. All properties are
    /// get-only, so callers can read them but never assign through this interface.
    /// </summary>
    public interface IQueryCommand
    {
        #region Teltera System Setting
        /// <summary>
        /// A get-only property takes no arguments. Unlike the method members, nothing the caller
        /// passes at the point of use can shape the string it returns.
        /// </summary>
        string GetAllSystemSettings { get; }
        #endregion

        #region Tenant
        /// <summary>
        /// The two int lists and the flag are all inputs to the returned string. The flag is bool?
        /// with no default, so every caller must choose among true, false and null explicitly.
        /// </summary>
        string CountChangedQuerySource(List<int> physicalChange, List<int> approval, bool? selected);
        string CountChangedQuerySourceType(List<int> ids);
        #endregion

        #region License

        string DeleteAllLicenseSetting { get; }
        string GetAllLicenseSetting { get; }
        string AddLicenseSetting { get; }
        #endregion

        #region Connection
        string SelectAllConnection { get; }
        string SelectAllSystemConnection { get; }
        string SelectAllTenantConnection { get; }
        /// <summary>
        /// List&lt;Guid&gt; parameters here and in the many members below have no default, so a
        /// caller must pass something. What an empty list, or a null reference, turns into depends
        /// entirely on the implementing class.
        /// </summary>
        string GetConnectionByTenants(List<Guid> ids);
        string UpdateVisibleConnection { get; }
        string AddConnection { get; }
        string UpdateConnection { get; }
        #endregion

        #region QuerySource

        string SetSelectedQuerySource { get; }
        string UpdateQuerySource { get; }
        string ResetQuerySource { get; }
        string ResetQuerySourceField { get; }
        string ResetParameterQuerySourceField(List<Guid> ids);
        string UpdateChangeStatusOfQuerySource { get; }
        string UpdateQuerySourceAlias { get; }
        string DeleteQuerySource { get; }
        string DeleteQuerySourceById { get; }
        string DeleteQuerySourceFieldByQuerySourceId { get; }
        string DeleteQuerySourceCategory { get; }
        string DeleteQuerySourceCategoryById(List<Guid> ids);
        string AddQuerySourceCategory { get; }
        string AddQuerySource { get; }
        string GetSystemConnectionByConnectionString { get; }
        string GetTenantConnectionByConnectionString { get; }
        string GetSystemConnectionByName { get; }
        string GetTenantConnectionByName { get; }
        string CountVisibleConnection { get; }
        string GetConnectionById { get; }

        string GetQuerySourceCategoryByConnection { get; }
        string GetQuerySourceByCategory { get; }
        string GetQuerySourceByConnection { get; }
        string GetReportQuerySources(List<string> querySourceParams);
        string GetQuerySource { get; }
        #endregion

        string UpdateToken { get; }

        #region QuerySourceField
        string GetQuerySourceFieldByQuerySource { get; }
        string GetQuerySourceFieldByQuerySourceAndType { get; }
        string GetQuerySourceById { get; }
        string GetQuerySourceFieldById { get; }
        string GetQuerySourceFieldInfoById { get; }

        string AddQuerySourceField { get; }
        /// <summary>
        /// C# copies an optional argument's default into each call site at compile time. Changing
        /// this false default only reaches callers once they are recompiled. Calls through an
        /// IQueryCommand reference use the default declared here, even if an implementation
        /// declares a different one.
        /// </summary>
        string UpdateQuerySourceField(bool systemUpdate = false);
        string UpdateChangeStatusOfQuerySourceField { get; }
        string SetVisibleQuerySourceFieldByQuerySource { get; }
        /// <summary>
        /// The element type is Guid?, so the list may hold null entries beside real ids.
        /// List&lt;T&gt; is not covariant, so a caller holding a List&lt;Guid&gt; must build a new
        /// List&lt;Guid?&gt; rather than pass it directly.
        /// </summary>
        string GetAllDisallowDistinctFields(List<Guid?> ids);
        string DeleteQuerySourceField { get; }
        string DeleteQuerySourceFieldById { get; }
        string DeleteQuerySourceFieldByPhysicalChange { get; }
        string UpdateDeletedQuerySourceField { get; }
        string DeleteObsoleteQuerySourceField(List<Guid> ids);
        string DeleteAllQuerySourceField { get; }
        #endregion

        #region Category
        string AddDataSourceCategory { get; }
        string GetDataSouceCategoryByName { get; }
        string GetQuerySourceOfVisibleConnection(QuerySourcePagedRequest pageRequest);
        #endregion

        #region AdvancedSettings
        string GetAdvancedSettings { get; }
        string UpdateAdvancedSetting { get; }
        #endregion

        #region Update QuerySource
        /// <summary>
        /// The source type arrives as a plain string, not an enum, so the signature doesn't limit
        /// which values callers may pass. systemUpdate has the same false default as
        /// UpdateQuerySourceField.
        /// </summary>
        string GetUpdateQuerySourceCommand(string querySourceType, bool systemUpdate = false);
        #endregion

        string GetDataSourceCategories { get; }
        string GetDataSouceCategoryById { get; }
        string UpdateDataSourceCategory { get; }
        string UpdateUncategorizedQuerySource { get; }
        string DeleteDataSourceCategory { get; }
        string GetQuerySourceSchema { get; }

        #region QuerySource Migration
        string GetBasicConnectionInfo { get; }
        string GetBasicQuerySourceCategoryInfo { get; }
        string GetBasicQuerySourceInfo { get; }
        string GetBasicQuerySourceFieldInfo { get; }
        string GetAdvancedSettingByNameAndTenant { get; }
        string AddAdvancedSetting { get; }
        #endregion

        /// <summary>
        /// Takes the same QuerySourcePagedRequest type as GetQuerySourceOfVisibleConnection. A
        /// caller can build both the total string and the page string from one request object.
        /// </summary>
        string GetTotalQuerySourcesQuery(QuerySourcePagedRequest pageRequest);

        #region Report & Dashboard
        string GetReportDataSourceCategories();
        string GetAllReportCategories { get; }
        /// <summary>
        /// The column to filter on is a plain string passed next to the id list. Its spelling is
        /// not checked by anything in this signature or by the compiler.
        /// </summary>
        string GetReportByIds(string filterField,List<Guid> ids);
        string GetReportInfoById(List<Guid> ids);
        string AddReport { get; }
        string AddReportDataSource { get; }
        string AddCategory { get; }
        string GetCategory { get; }
        string GetSubCategory { get; }
        string GetReportByCategory { get; }
        string GetReportByCategoryAndSubCategory { get; }
        string GetCategories(string name);
        string GetSubCategories(string name);

        string CheckReportExistsInCategory { get; }
        string CheckReportExistsInSubCategory { get; }
        string CheckReportExistsWithoutCategorization { get; }
        string GetDashboardById { get; }
        string CheckDashboardExistsInCategory { get; }
        string CheckDashboardExistsInSubCategory { get; }
        string CheckDashboardExistsWithoutCategorization { get; }       
        string GetSchemaRelationship { get; }
        #endregion

        /// <summary>
        /// updateVisible has no default, unlike most flags in this interface, so each call must
        /// state it.
        /// </summary>
        string UpdateQuerySourceFieldAsTenant(bool updateVisible);
        string ResetTenantFields { get; }
        string GetAdvancedSettingByType { get; }

        #region Relationship
        string GetRelationships(RelationshipPagedRequest pageRequest);
        string GetTotalRelationships(RelationshipPagedRequest pageRequest);
        string GetRelationshipsByQuerySource(List<Guid> ids);
        string GetRelationshipsByQuerySourceTwoWay(List<Guid> ids);
        string GetQuerySourceFieldTelteraDataType(List<Guid?> querySourceFieldId);
        string UpdateRelationship { get; }
        string GetRelationshipById { get; }

        string DeleteRelationship { get; }
        string DeleteRelationshipOfUnselectedQuerySource(List<Guid> ids);
        string DeleteRelationshipByIds(List<Guid> ids);
        string GetRelationshipsOfConnection { get; }
        string DeleteAllObsoleteRelationships { get; }
        #endregion

        #region Tenant
        string GetAllTenants { get; }
        string GetTenantById { get; }
        string AddRelationship { get; }
        string GetTenantByTenantID { get; }
        string GetTenantByName { get; }
        string UpdateConnectionColor { get; }
        string AddTenant { get; }
        string UpdateTenant { get; }
        #endregion

        #region ReportSelected
        /// <summary>
        /// This member and its neighbour take the same ReportSelectedPagedRequest. The Report
        /// History, Subscription, Report Definition and Relationship regions follow the same
        /// total-plus-page pairing, each with its own request type.
        /// </summary>
        string GetSelectedReportDataSource(ReportSelectedPagedRequest reportPagedRequest);
        string GetTotalSelectedReportDataSource(ReportSelectedPagedRequest reportPagedRequest);
        #endregion

        #region Report History
        string GetTotalReportHistory(ReportHistoryPagedRequest reportHistoryPagedRequest);
        string GetReportHistory(ReportHistoryPagedRequest reportHistoryPagedRequest);
        #endregion

        #region Subscription
        string GetTotalSubscription(SubscriptionPagedRequest subscriptionPagedRequest);
        string GetSubscription(SubscriptionPagedRequest subscriptionPagedRequest);
        #endregion


        string GetTotalReportDefinition(ReportPagedRequest reportPagedRequest);
        string GetReportDefinition(ReportPagedRequest reportPagedRequest);
        string GetRelationshipQuerySource { get; }
        string UpdateTenantActivationStatus { get; }
        /// <summary>
        /// Guid is a value type, so tenantId can never be null. Guid.Empty still satisfies the
        /// signature, so the signature alone doesn't guarantee a real tenant id.
        /// </summary>
        string GenerateDeleteTenantQuery(Guid tenantId);

        string GetQuerySourceFieldsByQuerySource(List<Guid> ids);

        #region Sync To Production
        string GetTenantByActivationStatus { get; }
        string GetReportsByFieldId { get; }
        #endregion

        /// <summary>
        /// The where T : Entity constraint lets only Entity or a type derived from it be named as
        /// T, checked at compile time. The type argument is the only input this method receives.
        /// </summary>
        string GenerateSelectQuery<T>() where T : Entity;
        /// <summary>
        /// includedDeleted defaults to false across the generic select members. A named argument
        /// must use exactly this spelling, which differs from the includeDeleted parameter of
        /// GetQuerySourceFieldByIds.
        /// </summary>
        string GenerateSelectAllQuery<T>(bool includedDeleted = false) where T : Entity;
        string GenerateSelectColumnsQuery<T>(List<string> columnNames, bool includedDeleted = false) where T : Entity;
        /// <summary>
        /// value is typed object and defaults to null. Any type can be passed, with value types
        /// boxed. Inside the method, leaving it out can't be told apart from passing null
        /// explicitly.
        /// </summary>
        string GenerateSelectByFieldQuery<T>(string fieldName, object value = null, bool includedDeleted = false) where T : Entity;
        string GenerateSelectColumnsByFieldQuery<T>(List<string> columnNames, string fieldName, object value = null, bool includedDeleted = false) where T : Entity;
        /// <summary>
        /// Adds a second field name, with its own List&lt;object&gt; of values, on top of
        /// GenerateSelectByFieldQuery's parameters. Because the elements are object, values of
        /// different types can share one list.
        /// </summary>
        string GenerateSelectByFieldQueryWithCondition<T>(string fieldName, string fieldInCondition, List<object> valuesForCondition, object value = null, bool includedDeleted = false) where T : Entity;

        string GenerateInsertQuery<T>() where T : Entity;
        /// <summary>
        /// Both flags default to false, so a bare call such as GenerateDeleteQuery&lt;T&gt;()
        /// passes false for each. Callers must opt in to either one. GenerateDeleteByFieldQuery
        /// repeats the same two defaults.
        /// </summary>
        string GenerateDeleteQuery<T>(bool ignoreConcurrent = false, bool hardDelete = false) where T : Entity;
        string GenerateDeleteByFieldQuery<T>(string fieldName, object value = null, bool ignoreConcurrent = false, bool hardDelete = false) where T : Entity;
        /// <summary>
        /// increaseVersion is the only flag on this method that defaults to true, so a call with no
        /// arguments passes ignoreConcurrent false and increaseVersion true. UpdateReportDefinition
        /// declares the same two defaults.
        /// </summary>
        string GenerateUpdateQuery<T>(bool ignoreConcurrent = false, bool increaseVersion = true) where T : Entity;

        string GenerateSelectReportRelationshipAndChildren(Guid reportId);
        string GenerateSelectReportFilterFields(Guid reportId);
        /// <summary>
        /// hardDelete defaults to false here and on the report-filter variant below. A caller that
        /// passes only reportId always gets the false value.
        /// </summary>
        string GenerateDeleteReportChildrenOfReportRelationship(Guid reportId, bool hardDelete = false);
        string GenerateDeleteReportChildrenOfReportFilter(Guid reportId, bool hardDelete = false);
        string GetRelationshipKeyJoinByReportID { get; }
        string GetRelationshipKeyJoinByIds(List<Guid> ids);
        string GetAvailableReportFields(List<Guid> ids);

        string GetAvailableReportFieldsByFieldIds(List<Guid> ids);
        string GetReportFilterByReportId { get; }
        string GetFilterFieldByFilterId { get; }

        string GetFilterFieldById { get; }
        string GetQuerySourceFieldDetailById { get; }
        string GetReportQuerySourceField(List<Guid> ids);
        string GetReportRelationshipById { get; }
        string GetReportDataSourceById { get; }
        /// <summary>
        /// param is passed by ref, so the method can replace the caller's object variable as well
        /// as return the string. The argument must be a variable, not a property or constant, and
        /// must be definitely assigned before the call. extraProperty defaults to
        /// ReportExtraProperty.None.
        /// </summary>
        string GenerateSelectReportQueryByProperty(Guid reportId, ReportProperty reportProperty, ref object param, ReportExtraProperty extraProperty = ReportExtraProperty.None);
        /// <summary>
        /// A call with only reportId passes hardDelete false and both deleteSubscription and
        /// deleteAccessRight true. GenerateDeleteDashboardQuery declares the same three defaults in
        /// the same order.
        /// </summary>
        string GenerateDeleteReportQuery(Guid reportId, 
            bool hardDelete = false, 
            bool deleteSubscription = true, 
            bool deleteAccessRight = true);
        string GetReportQuerySourceFieldDetail { get; }
        string GetFilterOperator { get; }
        string GetFilterOperatorRules { get; }
        string UpdateSystemSetting { get; }
        string GetReportQuerySourceFieldTelteraTypeByIds(List<Guid> ids);
        string GetDataSourceCategoryByIds(List<Guid> ids);
        string GetQuerySourceFieldByQuerySourceIdsAscAlphabet(List<Guid> ids);
        string GetQuerySourceFieldByQuerySourceIdsAscPosition(List<Guid> ids);
        string GetQuerySourceFieldByIds(List<Guid> ids, bool includeDeleted = false);
        /// <summary>
        /// selected is nullable yet defaults to true. Omitting it differs from passing null, which
        /// reaches the implementation as a separate third value.
        /// </summary>
        string GetQuerySourceByIds(List<Guid> ids, bool? selected = true);
        string GetQuerySourceFieldByFullName { get; }
        string GetQuerySourceFunction { get; }
        string GetReportCategoryStructure(string name);
        string UpdateReportCategory { get; }
        string GetReportCategoryByNameAndParent { get; }
        string DeleteReportCategory { get; }
        string GetReportCategoryByParent { get; }
        string SearchReportsOrTemplates(ReportDashboardSearchCriteria criterion);
        string GetReportsOrTemplates(ReportDashboardSearchCriteria criterion);
        string CheckReportDataSourceAvailableInPhysical(List<Guid> ids);
        string CheckReportDatasourcePhysical(List<Guid> ids);
        /// <summary>
        /// includeCalculatedFields defaults to true. A caller that wants calculated fields left out
        /// of the check must pass false.
        /// </summary>
        string CheckReportFieldsAvailableInPhysical(List<Guid> ids, bool includeCalculatedFields = true);
        string GetReportsOfSpecificCategory { get; }
        string CountReportsOfSpecificCategory { get; }
        string GetReportOrTemplateOfCategoryByName { get; }
        string MoveReportOrTemplateToOtherCategory { get; }
        string GetAllActiveSubscriptions { get; }
        string ResetAllSubscriptionScheduleStatuses { get; }
        string UpdateSubscriptionScheduleStatuses { get; }
        string UpdateSubscriptionRunSchedule { get; }
        string GetAllExpiredSubscriptions { get; }
        string GetSubscriptionById { get; }
        string GetSubscriptionFilterFieldsBySubscriptionId { get; }
        string AddReportTemporaryData { get; }
        string UpdateReportTemporaryData { get; }
        string AddReportPartDefinition { get; }
        string UpdateReportPartDefinition { get; }
        string AddReportHistory { get; }
        string GetDashboardPartFilterFields(List<Guid> ids);
        string GetFilterFieldByIds(List<Guid> ids);
        string GetDashboardsOfSpecificCategory { get; }
        string GetWorkspacesByTenantAndCreator { get; }
        string GetWorkspacesByName { get; }
        string GetWorkspaceById { get; }
        string GetWorkspaceTenantsByWorkspaceId { get; }
        string GetWorkspaceMappingsByWorkspaceId { get; }
        string GetWorkspaceMappingTenantsByWorkspaceId { get; }
        string AddWorkspace { get; }
        string AddWorkspaceTenant { get; }
        string AddWorkspaceMapping { get; }
        string AddWorkspaceMappingTenant { get; }
        string UpdateWorkspace { get; }
        string DeleteWorkspace { get; }
        string DeleteWorkspaceTenantsByWorkspaceId { get; }
        string DeleteWorkspaceMappingsByWorkspaceId { get; }
        string DeleteWorkspaceMappingTenantsByWorkspaceId { get; }
        string DetectDashboardFielterFieldChange(List<Guid> ids);
        string MoveDashboardToOtherCategory { get; }
        string GenerateDeleteDashboardQuery(Guid dashboardId,
            bool hardDelete = false,
            bool deleteSubscription = true,
            bool deleteAccessRight = true);
        /// <summary>
        /// includeGlobalCategory has no default here or on SearchDashboards, so each call states it
        /// next to the shared ReportDashboardSearchCriteria.
        /// </summary>
        string GetDashboardsByCategory(ReportDashboardSearchCriteria criterion, bool includeGlobalCategory);
        string GetUserPermissions { get; }
        string GetUsersByIds(List<Guid> ids);
        string GetRoles { get; }
        string GetReportIdByFilterFieldIds(List<Guid> ids);
        string SearchDashboards(ReportDashboardSearchCriteria criterion, bool includeGlobalCategory);
        string GetTotalUser(UserPagedRequest userPagedRequest);
        string GetUsers(UserPagedRequest userPagedRequest);
        string GetRolesByUser { get; }
        string GenerateDeleteConnectionQuery(Guid connectionId);
        string GetReportSchedulesByReportId { get; }
        /// <summary>
        /// reportingType is a plain int, so this signature enforces no range on it.
        /// </summary>
        string GetEmailVariables(int reportingType);
        /// <summary>
        /// dashboardId is nullable here, while GetSubscriptionByDashboardId just below takes a
        /// non-nullable Guid.
        /// </summary>
        string GetAccessesByDashboard(Guid? dashboardId);
        string GetSubscriptionByDashboardId(Guid dashboardId);
        string GetRolesByTenantWithoutPermission { get; }
        string GetRolesByTenant { get; }
        string UpdateRoleActivationStatus { get; }
        string GenerateDeleteRoleQuery(Guid roleId);
        string InsertRole { get; }
        string InsertRoleForUser { get; }
        string DeleteRoleForUser { get; }
        string UpdateRole { get; }
        string UpdateRolePermission { get; }
        string GetUsersByTenant { get; }
        string GetUsersByRole { get; }
        string GetRoleById { get; }
        string GetUserById { get; }
        string GetRoleDetailByRoleName { get; }
        string GetRolesByRoleIds(List<Guid> ids);
        string GetSystemCategoriesAndSubCategoriesUsedInTenant { get; }
        string GetCategoriesAndSubCategoriesUsedByUserIds(List<Guid> ids);
        string GetCategoriesAndSubCategoriesUsedByTenantId { get; }
        string GetSystemCategoriesSubCategories { get; }
        /// <summary>
        /// This overload takes separate key and value lists, while the overload below takes one
        /// list of tuples. The compiler picks between them by argument count and type. Its first
        /// parameter is searchKey, while GetPostalCodeInfo's matching overload uses searchKeys, so
        /// named arguments must follow each spelling.
        /// </summary>
        string GetCitiesInfo(List<string> searchKey, List<string> searchValues);
        string GetPostalCodeInfo(List<string> searchKeys, List<string> searchValues);
        string GetCountryCodes { get; }
        /// <summary>
        /// Each tuple exposes a string as Item1 and two string lists as Item2 and Item3. Tuple is a
        /// reference type, so the outer list may contain null entries. GetPostalCodeInfo has a
        /// matching overload.
        /// </summary>
        string GetCitiesInfo(List<Tuple<string, List<string>, List<string>>> searchCriterias);
        string GetPostalCodeInfo(List<Tuple<string, List<string>, List<string>>> searchCriterias);
        string UpdateReportRenderTimeAndNumberOfView { get; }
        string UpdateDasboardRenderTimeAndNumberOfView { get; }
        string GetReportsByTenant { get; }
        string GetEmbededReportInfo { get; }
        string GetReportSubscriptionFilterField { get; }
        string UpdateUserActivationStatus { get; }
        string ResetPassword { get; }
        string ResetSecurityQuestion { get; }
        string SavePassword { get; }
        string GetSecurityQuestion { get; }
        string GetUserByUserNameAndTenantId { get; }
        string UpdateRelatedObjectOfDeletedUser(Guid userId);
        string GenerateDeleteSubscriptionByUser(Guid userId);
        string GetTotalSystemScheduling(SystemSchedulingPagedRequest systemSchedulingPagedRequest);
        string GetSystemScheduling(SystemSchedulingPagedRequest systemSchedulingPagedRequest);

        /// <summary>
        /// These four members take PagedRequest itself, rather than the specialised request types
        /// used by the other total-plus-page pairs.
        /// </summary>
        string GetTotalUserDetails(PagedRequest pagedRequest);
        string GetUserDetails(PagedRequest pagedRequest);
        string GetTotalImportHistory(PagedRequest pagedRequest);
        string GetImportHistory(PagedRequest pagedRequest);
        string GetReportDashboardNames { get; }
        string GetScheduleRecipients { get; }
        string GetRoleNames { get; }
        string GetScheduleCreators { get; }
        string DeleteSubscriptionsAndRelatedSubscriptionFilterFields(List<Guid> subscriptionIds);
        string GetReportDashboardCategoriesByIds(List<Guid> categoryIds);
        string ResetLastTimeAccessed { get; }
        string GetSecurityQuestionByUserId { get; }
        string GetSecurityPolicyByTenant { get; }
        string GetTenantsByTenantDisplayIds(List<string> tenantDisplayIds);
        string GetUserByUserNameAndTenantDisplayIds { get; }
        string GetUserByUserNameAndTenantDisplayName { get; }
        string GetAllRoleOfUser { get; }
        string GetDeletedQuerySourcesById(List<Guid> querySourceIds);
        string GetDefaultExportMarginSetting { get; }
        string GetReportIdByCategoryNameAndSubCategoryName { get; }
        string GetEmailSetting { get; }
        string GetRolesByUserIdAndTenantId { get; }
        string GetRolePermissionByRoleIds(List<Guid> roleIds);
        string GetAllAdminUser { get; }
        string UpdateLastEditedSecurityQuestion { get; }
        string CalculatePerformanceStatisticsTrend { get; }
        string GetLatestPerformanceStatisticsTrend { get; }
        string GetActiveConnectionString { get;  }
        string GetAllRolesPermission { get; }
        string GetSystemAdminUsers { get; }
        string GetAllUserRoles { get; }
        string CountAllTenants { get; }
        string CountAllUsers { get; }
        string CountAllDistinctUsers { get; }
        string DeleteOldTemporaryData { get; }
        string DeleteTemporaryDataByIds(List<Guid> ids);

        string GetSimpleReportDetail(Guid reportId);
        string GetUserAndRoles { get; }
        /// <summary>
        /// Has the same parameters as GenerateSelectReportQueryByProperty, including the ref param
        /// and the None default for extraProperty. Callers must again pass an assigned variable for
        /// param.
        /// </summary>
        string GenerateGetReportById(Guid reportId, 
            ReportProperty reportProperty, 
            ref object param,
            ReportExtraProperty extraProperty = ReportExtraProperty.None);
        string GetReportListAccessRights(List<Guid> ids);
        string GetDashboardListAccessRights(List<Guid> ids);
        string UnlockUserWhenActivating { get; }

        #region Permission
        string GetAllTenantsPermissions { get; }
        string GetAllCategoriesAndSubCategories { get; }
        string GetAllRolesAndUsers { get; }
        string UpdateTenantPermission { get; }
        string GetAllRolesPermissions { get; }
        string GetUserPermissionByDashboardReports(List<Guid> ids, string fieldName);
        /// <summary>
        /// The element type is Guid?, as in GetAllDisallowDistinctFields. The two role lookups that
        /// follow share it, so a List&lt;Guid&gt; must be converted before it can be passed.
        /// </summary>
        string GetRoleByTenants(List<Guid?> ids);
        string GetRoleByTenantsAndNames(List<Guid?> ids, List<string> roleNames);
        string GetRoleByRoleIds(List<Guid?> ids);
        #endregion

        string DeleteEmptyReportCategory { get; }
        string DeleteEmptyDashboardCategory { get; }
        string GetServerTypeOfQuerySource { get; }
        string GetReportIdsByQuerySourceIds(List<Guid> ids);
        string UpdateReportPartDefinitionContent { get; }
        string UpdateCalculatedField { get; }
        string GetReportIdsByConnectionId { get; }
        string GetQuerySourceHasNoField(List<Guid> ids);
        string DeleteAllArchivedVersionsOfReport { get; }
        string UpdateStatusOfReportSetting { get; }
        string DeleteReportVersionByIds(List<Guid> Ids);
        string UpdateReportSettingScheduledStatus { get; }
        string CleanDeletedDataQuery { get; }
        string GetSystemSettingIdByKey { get; }
        string GetRoleIdsByUserIds(List<Guid> ids);
        string GetUserPermissionByAssignedType { get; }
        string GetReportDefinitionsByIds(List<Guid> ids);
        string GetDashboardDefinitionsByIds(List<Guid> ids);
        /// <summary>
        /// inlcudeFieldIdInResult defaults to false. A named argument must use this exact spelling.
        /// </summary>
        string GetFieldUniqueNamesByIds(List<Guid> ids, bool inlcudeFieldIdInResult = false);
        string GetFieldUniqueNamesWithAliasByIds(List<Guid> ids);
        string GetReportPartIdsAndNamesByReportIds(List<Guid> ids);
        string GetFieldUniqueNamesByCategoryIds(List<Guid> ids);
        string GetConnectionOrCategoryNameByIds(List<Guid> ids);
        string GetQuerySourceFieldsByQuerySourceIds(List<Guid> ids);
        string UpdateQuerySourceFieldFilterableAndVisible { get; }
        /// <summary>
        /// Neither parameter has a default. A null tenantId is a valid argument, distinct from any
        /// Guid. GetDataModelAccessConnectionDetails takes the same pair plus visibleOnly.
        /// </summary>
        string GetConnectionDetails(Guid? tenantId, bool sortByName);
        string GetConnectionByQuerySources(List<Guid> ids);
        string GetQuerySourceInfoByNames { get; }
        string GetAllRole { get; }
        string GetAllUser { get; }
        string GetSpecificSetting { get; }
        string InsertReportDefinition { get; }
        string UpdateReportDefinition(bool ignoreConcurrent = false, bool increaseVersion = true);
        /// <summary>
        /// T is unconstrained, so lists of value types and reference types are both accepted.
        /// operatorName is an ordinary string defaulting to "IN". CustomizeFilterNotInCondition has
        /// no such parameter.
        /// </summary>
        string CustomizeFilterInCondition<T>(string fieldName, List<T> ids, string operatorName = "IN");
        string CustomizeFilterNotInCondition<T>(string fieldName, List<T> ids);
        string GetConnectionIdsOfQuerySources(List<Guid> querySourceIds);
        string GetQuerySourceCategoryByConnectionIds(List<Guid> connectionIds);
        string GetLocalReportDashboardCategories { get; }
        string GetGlobalReportDashboardCategories { get; }
        /// <summary>
        /// CategoryType is an enum. C# lets any value of its underlying type be cast to it, so a
        /// value outside the named members can still reach this method.
        /// </summary>
        string CountUncategorizedGlobalReportDashboard(CategoryType type);
        string GetAllRolesWithoutPermission(bool isGlobal);
        string GetAllRoles(bool isGlobal);
        string InsertAccessRight { get; }
        string UpdateAccessRights { get; }
        string GetDashboardSchedulesByDashboardId { get; }
        string GetTemporaryData { get; }
        string DeleteTemporaryData { get; }
        string GetQuerySourceCategoryById { get; }
        string UpdateDeletedObsoleteQuerySourceField(List<Guid> ids);
        string UpdateCustomQuerySource { get; }
        string GetReportDefinitionByName { get; }
        string GetDashboardDefinitionByName { get; }
        string GetAllQuerySourceByCategory(List<Guid> ids);
        string UpdateReportPart { get; }
        string GetQuerySourceFieldInfoByIds(List<Guid> ids);
        string UpdateReportWhenUpdateUser { get; }
        string UpdateDashBoardWhenUpdateUser { get; }
        string UpdateSubscriptionWhenUpdateUser { get; }
        string GetReportListById(List<Guid> ids);
        string GetCountConnectionVisibleByIds(List<Guid> ids);
        string CountVisibleQuerySourceFieldByIds(List<Guid> ids);
        string GetReportDefinitionByReportPartName { get; }
        string GetAllTenantsWithBasicInfos { get; }
        string GetAllTenantsWithNamesOnly { get; }
        string GetUserAndRolesByIds(List<Guid> userIds);
        string FindReportByQuerySourceName { get; }
        string GetBasicVisibleQuerySourceCategoryInfo { get; }
        string GetCustomQuerySources(List<Guid> querySourceIds);
        string UpdateQuerySourceDisabledStatus { get; }
        string GetRelationshipUsingDeleteField { get; }
        string UpdateCalculatedFieldInfo { get; }
        string GetGlobalDatabaseMapping { get; }
        string GetReportsBySourceIds(List<Guid> sourceIds);
        string GetReportPartsBySourceIds(List<Guid> sourceIds);
        string GetUserPermissionByRoleTypeOfGlobal { get; }
        string GetGlobalReportIdsByIds(List<Guid> reportIDs);
        string GetQuerySourceFieldSuccinctDetail(List<Guid> querySourceFieldIds);
        /// <summary>
        /// This member and the next are the only ones returning a DataTable rather than a string.
        /// Each builds a table from the supplied list of models. DataTable is mutable, so callers
        /// can alter the table they receive.
        /// </summary>
        DataTable GetQuerySourceFieldTable(List<QuerySourceField> querySourceFields);
        DataTable GetQuerySourceTable(List<QuerySource> querySources);
        string ResetQuerySourceFieldsStatusOfUnselectedQuerySources { get; }
        string GetQuerySourceFields { get; }
        string GetCategoryByIds(List<Guid> categoryIds);
        string GetTenantIdFromConnection { get; }
        string GetConnectionWithSchemaByTenantId(Guid? tenantId);
        string GetConnectionByConnectionIds(List<Guid> connectionIds);
        string InsertImport { get; }
        string GetReportDefinitionsByNames(List<string> reportNames);
        string GetDashboardDefinitionsByNames(List<string> dashboardNames);
        /// <summary>
        /// status defaults to null, so leaving it out and passing null look the same to the
        /// implementation. An empty list is a different argument from null.
        /// </summary>
        string GetImportDetails(List<Guid> ids, List<int> status = null);
        string GetAllCategoriesByTenant { get; }
        string GetAllReportsOrTemplates(ReportDashboardSearchCriteria parameter);
        string GetAllDashboards(ReportDashboardSearchCriteria parameter);
        string GetQuerySourcesByCategoryIds(List<Guid> categoryIds);
        string GetQuerySourceCategoryByIds(List<Guid> categoryIds);
        string GetQuerySourceCategoryBasicInfo(List<Guid> categoryIds);
        string UpdateImportStatus { get; }
        string UpdateImportStatusByIds(List<Guid> ids);
        string CheckReportExistBySourceId { get; }
        string CheckDashboardExistBySourceId { get; }
        string GetReportPartsByReportId { get; }
        string GetQuerySourceCategoryByNameAndConnection { get; }
        string UpdateImportDestinationId { get; }
        string DeleteImportHistory { get; }
        /// <summary>
        /// includeSystemAdmin defaults to false. GetUserRoleAssociations just below defaults its
        /// loadActiveRole flag to true.
        /// </summary>
        string GetActiveUserDetails(bool includeSystemAdmin = false);
        string GetUserRoleAssociations(bool loadActiveRole = true);
        /// <summary>
        /// visibleOnly is the only addition to GetConnectionDetails' parameters, and like them it
        /// has no default.
        /// </summary>
        string GetDataModelAccessConnectionDetails(Guid? tenantId, bool sortByName, bool visibleOnly);
        string GetRoleQuerySources { get; }
        string GetAllRolesWithQuerySources { get; }
        string UpdateRoleVisibleQuerySources { get; }
        string UpdateSubscriptionEmailWhenUpdatingUser { get; }

        #region Members the repository calls
        string DeleteReportFilterParameterDefinition { get; }
        string DeleteReportFilterSetting { get; }
        string DeleteReportPartDefinition { get; }
        string DeleteReportPartParameterDefinition { get; }
        string UpdateReportDataSourceParameterDefinition { get; }
        string InsertDashboardDefinition { get; }
        string InsertDashboardPart { get; }
        string UpdateDashboard { get; }
        string IsUniqueConnectionName { get; }
        string FilterReportCategoryStructure(string name);
        string GenerateCheckExistingTemporaryDataByPrimaryKeyQuery(Guid id);
        string GenerateDeleteSubscriptionByReport(Guid reportId);
        string GenerateDeleteReportScheduleTimeByReport(Guid reportId);
        string GenerateDeleteSubscriptionByDashboard(Guid dashboardId);
        string GenerateDeleteDashboardScheduleTimeByDashboard(Guid dashboardId);
        string Scheduling_Schedule_Insert { get; }
        string Scheduling_Schedule_Update { get; }
        string Scheduling_Schedule_SelectAll { get; }
        string Scheduling_Schedule_CheckExists(Guid scheduleId);
        /// <summary>
        /// scheduleId and partId are nullable while userId is not. A caller may leave either of the
        /// first two null but must always pass a user Guid.
        /// </summary>
        string Scheduling_Schedule_Delete(Guid? scheduleId, Guid? partId, Guid userId);
        string Scheduling_ScheduleOptionItem_Insert { get; }
        string Scheduling_ScheduleOptionItem_DeleteByScheduleId(Guid scheduleId);
        string Scheduling_ScheduleOptionItem_SelectByScheduleId(Guid scheduleId);
        /// <summary>
        /// Both validation members take a List&lt;ScheduleColumn&gt;. The second differs only in
        /// its name, so callers must pick between them by name.
        /// </summary>
        string Scheduling_ValidateScheduleColumns(List<ScheduleColumn> scheduleColumns);
        string Scheduling_ValidateScheduleColumnsWithAllUsers(List<ScheduleColumn> scheduleColumns);
        #endregion
    }
}
