/*
 * Declares, without any implementation, the repository contract through which the application
 * reads and writes its stored data: provisioning and license settings, connections, query sources
 * and fields, relationships, tenants, reports, dashboards and their categories, drafts,
 * subscriptions, users, roles, workspaces, imports and report-version cleanup. The interface holds
 * no state and sets no call order, so transactions, caching and ordering belong to the class that
 * implements it. Alongside the entity-specific members it declares generic select, insert, update,
 * delete and merge methods constrained to Entity, plus a raw-SQL query that builds parent, child
 * and sub-child objects.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.CopyManagement;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Dashboard;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Framework.Models.ImportManagement;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.ReportCustomFunction;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.Schema;
using MelsaLor.Framework.Models.SearchCriterias;
using MelsaLor.Framework.Models.Setting;
using MelsaLor.Framework.Models.Setting.ReportVersion;
using MelsaLor.Framework.Models.UserManagement;
using ReportCustomFunction = MelsaLor.Framework.Models.ReportCustomFunction.ReportCustomFunction;

namespace MelsaLor.SystemRepository
{
    using ReportCustomFunction = MelsaLor.Framework.Models.ReportCustomFunction.ReportCustomFunction;

    /// <summary>
    /// The regions only group the source; to the compiler this is one flat contract, so a concrete
    /// implementing class must supply every member. Many names are overloaded only by parameter
    /// types, and the compiler picks the overload from the argument types at each call.
    /// Optional-parameter defaults written here are the values inserted at any call made through
    /// the interface type, even if the implementing method declares different defaults. Changing a
    /// default here therefore changes behaviour only after callers are recompiled.
    /// </summary>
    public interface ISystemRepository
    {
        #region Restore Provision
        string LoadProvisionScript(string connectionString);
        /// <summary>
        /// The server type is a Guid rather than an enum. That is the same type returned by
        /// GetServerTypeOfQuerySource and listed by GetActiveConnectionStringsServerTypeId, so
        /// their results can be passed in directly.
        /// </summary>
        ConnectionStatus TestConnection(Guid serverType, string connectionString);
        string GetDatabaseName(string connectionString);
        string GetUserName(string connectionString);
        /// <summary>
        /// A call through this interface that omits sqlScript or useTransaction gets the defaults
        /// declared on this line, not any defaults on the implementing method.
        /// </summary>
        bool Provision(string connectionString, string sqlScript = "", bool useTransaction = true);
        bool ProvisionStaticData();
        GlobalSetting GetGlobalSetting();
        void DeleteAllLicenseSetting();
        LicenseSetting GetLicenseSetting();
        /// <summary>
        /// The signature does not fix the DateTime kind of refreshTime, so callers and the
        /// implementation have to agree on whether it is local or UTC.
        /// </summary>
        int UpdateLicenseToken(string license, string token, DateTime refreshTime);
        LicenseSetting AddLicenseSetting(LicenseSetting licenseSetting);
        #endregion
        #region ConnectionManagement
        /// <summary>
        /// The parameter is Guid? and callers may pass null. What a null tenant selects is decided
        /// by the implementation, not by this declaration.
        /// </summary>
        List<Connection> GetConnections(Guid? tenantId);
        List<Connection> GetAllConnections();
        List<Connection> GetDistinctConnectionByTenants(List<Guid> tenantIds);
        int UpdateVisibleConnection(Connection connection);
        bool DeleteConnection(Guid connectionId);
        bool AddConnection(Connection connection);
        /// <summary>
        /// securitySetting defaults to null, so a call that passes only the connection hands the
        /// implementation a null setting.
        /// </summary>
        bool UpdateConnection(Connection connection, SecuritySetting securitySetting = null);
        Connection GetConnectionByConnectionString(string connectionString, Guid? tenantId);
        Connection GetConnectionByName(string connectionName, Guid? tenantId);
        /// <summary>
        /// loadConnectionDetail defaults to true, so a caller that wants the lighter result has to
        /// pass false explicitly.
        /// </summary>
        Connection GetConnection(Guid connectionId, bool loadConnectionDetail = true);
        List<QuerySource> GetReportQuerySources(List<ReportConnectionParam> reportParams);
        int CountVisibleConnection(Guid? tenantId);
        #endregion

        #region ConnectionAndDataSources
        /// <summary>
        /// GetQuerySourceFields has four overloads: a single Guid, a list of Guids, a Guid with an
        /// int type, and a paged request that returns a PagedResult. The compiler picks one from
        /// the argument types. The int type is not constrained by the signature.
        /// </summary>
        List<QuerySourceField> GetQuerySourceFields(Guid querySourceId);
        List<QuerySourceField> GetQuerySourceFields(List<Guid> querySourceIds);
        List<QuerySourceField> GetQuerySourceFields(Guid querySourceId, int type);
        void InsertCalculatedFields(List<QuerySourceField> calculatedFields);
        /// <summary>
        /// Unlike the generic Update methods, whose increaseVersion defaults to true, both flags
        /// here default to false. A call that omits them passes increaseVersion as false.
        /// </summary>
        int UpdateCalculatedFieldInfo(List<QuerySourceField> calculatedFields, bool ignoreConcurrent = false, bool increaseVersion = false);
        QuerySourceInfo GetQuerySource(Guid querySourceId);
        QuerySource GetQuerySourceById(Guid querySourceId);
        List<QuerySource> GetQuerySourceByCategory(Guid? categoryId);
        DataSourceCategory GetDataSourceCategoryByName(string name, Guid? tenantId);
        /// <summary>
        /// tenantId is a string here, while most members take Guid?, so a caller holding a Guid
        /// must convert it explicitly. selected is a required bool?, so the caller must state null,
        /// true or false.
        /// </summary>
        int CountChangedQuerySource(string tenantId, List<int> physicalChange, List<int> approval, bool? selected);
        List<Item> CountChangedQuerySourceType(string tenantId, List<int> approval);
        int AddDataSourceCategory(DataSourceCategory dataSourceCategory);
        int UpdateQuerySourceAlias(QuerySource querySource);
        int AddQuerySourceFields(List<QuerySourceField> querySourceFields);
        /// <summary>
        /// systemUpdate defaults to false. The same optional flag appears on UpdateQuerySources.
        /// </summary>
        int UpdateQuerySourceField(List<QuerySourceField> querySourceFields, bool systemUpdate = false);
        /// <summary>
        /// hasChangedSchema defaults to false, so a call that omits it passes false.
        /// </summary>
        int DeleteObsoleteQuerySourceField(List<Guid> querySourceFieldIds, Guid querySourceId, bool hasChangedSchema = false);
        /// <summary>
        /// The query-source list comes back wrapped in PagedResult, driven by the paged request,
        /// rather than as a plain list.
        /// </summary>
        PagedResult<List<QuerySource>> GetQuerySourceOfVisibleConnections(QuerySourcePagedRequest pageRequest);
        PagedResult<List<QuerySourceField>> GetQuerySourceFields(QuerySourceFieldPagedRequest pageRequest);
        List<AdvancedSetting> GetAdvancedSettings(Guid? tenantId, string type);
        int UpdateAdvancedSetting(List<AdvancedSetting> advancedSettings);
        int UpdateQuerySources(List<QuerySource> querySources, bool systemUpdate = false);
        void UpdateDeletedOfQuerySourceField(List<QuerySource> querySources);
        /// <summary>
        /// The result maps strings to object. Callers have to cast or type-test each value before
        /// use, because the compiler checks nothing about its type.
        /// </summary>
        Dictionary<string, object> GetConnectionFromFilteredValue(string filteredValue);
        List<DataSourceCategory> GetDataSourceCategories(Guid? tenantId);
        DataSourceCategory GetDataSourceCategoryById(Guid? id);
        int UpdateDataSourceCategory(List<DataSourceCategory> dataSourceCategories);
        /// <summary>
        /// The category id is nullable, so null is a valid argument here and in
        /// DeleteDataSourceCategory and GetDataSourceCategoryById.
        /// </summary>
        int UpdateUncategorizedQuerySource(Guid? dataSourceCategoryId);
        int DeleteDataSourceCategory(Guid? id);
        List<QuerySourceSchema> GetQuerySourceSchemas(Guid? tenantId);
        List<Item> GetBasicConnectionInfo(Guid? tenantId);
        List<Item> GetBasicQuerySourceCategoryInfo(Guid connectionId);
        List<Item> GetBasicQuerySourceInfo(Guid connectionId, string type = "");
        List<Item> GetBasicQuerySourceFieldInfo(Guid querySourceId);
        AdvancedSetting GetAdvancedSettingByNameAndTenant(string name, Guid? tenantId);

        #endregion
        #region ReportAndDashboard
        List<ReportDataSourceCategory> GetReportDataSourceCategories(Guid? tenantId);
        /// <summary>
        /// isGlobal defaults to false here, in GetCategories and in GetCategoryAsTreeSturcture.
        /// GetReportDashboardCategories defaults the same flag to true.
        /// </summary>
        Category GetCategory(Guid? tenantId, string categoryName, CategoryType type, bool isGlobal = false);
        Category GetSubCategory(Guid? parentId, string categoryName);
        bool AddCategory(Category category, List<RoleDetail> roles);
        List<Category> GetCategories(Guid? tenantId, CategoryType type, bool isGlobal = false, string name = "");
        List<Category> GetSubCategories(Guid? parentId, string name = "");
        bool ReportExists(ReportDefinition report);
        /// <summary>
        /// Returns a Report object rather than the bool that ReportExists returns, so callers test
        /// the result instead of a flag.
        /// </summary>
        Report ReportExistsBySourceId(ReportDefinition report);
        Dashboard DashboardExistsBySourceId(DashboardDefinition dashboard);
        bool DashboardExists(DashboardDefinition dashboardDefinition);
        bool DetectDashboardFielterFieldChange(List<Guid> listDashboardFilterFieldId);
        PagedResult<List<ReportHistory>> LoadReportHistory(ReportHistoryPagedRequest reportHistoryPagedRequest);
        PagedResult<List<Subscription>> LoadSubscriptions(SubscriptionPagedRequest subscriptionPagedRequest);
        PagedResult<List<SystemSchedulingPagedResult>> LoadSystemSchedules(SystemSchedulingPagedRequest systemSchedulingPagedRequest);
        /// <summary>
        /// Although it takes a paged request, this returns a plain List rather than a PagedResult.
        /// </summary>
        List<ReportDefinition> LoadReportDefinitions(ReportPagedRequest reportPagedRequest);
        int AddAdvancedSetting(List<AdvancedSetting> advancedSettings);
        #endregion
        #region Schema
        List<RelationshipSchema> GetSchemaRelationships(Guid? tenantId);
        /// <summary>
        /// showTenantField is required and has no default, so every caller decides it explicitly.
        /// </summary>
        int UpdateTenantFieldForSecurity(List<QuerySourceField> querySourceFields, Guid? tenantId, bool showTenantField);
        List<AdvancedSetting> GetAdvancedSettingByType(string type);
        PagedResult<List<Relationship>> GetRelationships(RelationshipPagedRequest pageRequest);
        PagedResult<List<Relationship>> GetReportRelationships(RelationshipPagedRequest pageRequest);
        List<Relationship> GetRelationshipsByQuerySource(List<Guid> querySourceIds);
        /// <summary>
        /// filterLogic is a plain string defaulting to "or". Any string compiles, so the accepted
        /// values are whatever the implementation checks for.
        /// </summary>
        List<Relationship> GetRelationshipsByQuerySourceTwoWay(List<Guid> querySourceIds, string filterLogic = "or");
        /// <summary>
        /// The ids are Guid?, unlike most id lists in this interface. A List&lt;Guid&gt; cannot be
        /// passed as-is and has to be projected to nullable first.
        /// </summary>
        List<QuerySourceField> GetQuerySourceFieldTelteraDataType(List<Guid?> querySourceFieldIds);
        bool UpdateRelationships(List<Relationship> relationships);
        Guid? GetTenantIdFromConnection(Guid connectionId);
        Relationship GetRelationshipById(Guid relationshipId);
        /// <summary>
        /// This DeleteRelationship overload takes one id and returns bool. The list overload below
        /// returns an int.
        /// </summary>
        bool DeleteRelationship(Guid relationshipId);
        int DeleteRelationship(List<Guid> relationshipIds);
        #endregion
        #region Tenants
        List<Tenants> GetAllTenants();
        /// <summary>
        /// Tenants can be looked up by three different keys: a Guid? here, a string identifier and
        /// a name. The string and Guid forms are different parameters, not interchangeable
        /// spellings of one key.
        /// </summary>
        Tenants GetTenantById(Guid? tenantId);
        Tenants GetTenantByTenantID(string tenantID);
        Tenants GetTenantByName(string name);
        bool UpdateConnectionColor(ConnectionColor connectionColor);
        int AddQuerySourceCategory(List<QuerySourceCategory> querySourceCategory);
        int DeleteQuerySourceCategory(List<QuerySourceCategory> querySourceCategory);
        int AddQuerySource(List<QuerySource> querySources);
        int UpdateQuerySource(List<QuerySource> querySources);
        int DeleteQuerySource(List<QuerySource> querySources);
        int DeleteQuerySourceField(List<QuerySourceField> querySourceFields);
        /// <summary>
        /// Both securitySetting and tenantId default to null, so a call that passes only the
        /// DBSource gives the implementation nulls for both.
        /// </summary>
        bool SaveDetectedChangeOfConnection(DBSource dbSource, SecuritySetting securitySetting = null, Guid? tenantId = null);
        int AddTenant(Tenants tenant);
        /// <summary>
        /// Unlike UpdateTenantActivationStatus, this takes the tenant together with a role list, so
        /// roles travel with the tenant update.
        /// </summary>
        bool UpdateTenant(Tenants tenant, List<RoleDetail> roles);
        PagedResult<List<ReportSelectedQuerySourceDetail>> LoadReportSelectedQuerySourceDetail(ReportSelectedPagedRequest reportPagedRequest);
        List<ReportSelectedQuerySource> GetRelationshipQuerySource(Guid querySourceId);
        int UpdateTenantActivationStatus(Tenants tenant);
        bool DeleteTenant(Guid id);

        #endregion

        #region CopyManagement
        int UpdateChangeStatusOfQuerySource(List<QuerySource> querySources);
        int UpdateChangeStatusOfQuerySourceField(List<QuerySourceField> querySourceFields);
        /// <summary>
        /// The return type is void. Anything it loads can reach the caller only through the passed
        /// Connection object or through stored data.
        /// </summary>
        void LoadLogicalQuerySourceFields(Connection connection);

        #endregion

        #region ReportDesign
        /// <summary>
        /// GetReport has two overloads, told apart by whether a ReportProperty comes second;
        /// GetReport(id) binds to this one. The delegate parameter is spelled
        /// GetReportConnectionParamsByTenant here and in the other GetReport and GetReportBase, but
        /// getReportConnectionParamsByTenant in GetReportInformation and GetReportWithNewFormat.
        /// Named arguments must match the spelling of the overload being called.
        /// </summary>
        ReportDefinition GetReport(Guid reportId, Func<Guid, List<ReportConnectionParam>> GetReportConnectionParamsByTenant = null, List<ReportDefinition> processedSubReports = null);
        ReportDefinition GetReportInformation(Guid reportId, Func<Guid, List<ReportConnectionParam>> getReportConnectionParamsByTenant = null);
        /// <summary>
        /// extraProperty defaults to ReportExtraProperty.None, and the callback and
        /// processedSubReports default to null.
        /// </summary>
        ReportDefinition GetReport(Guid reportId, ReportProperty reportProperty, Func<Guid, List<ReportConnectionParam>> GetReportConnectionParamsByTenant = null, List<ReportDefinition> processedSubReports = null, ReportExtraProperty extraProperty = ReportExtraProperty.None);
        List<Category> GetAllReportCategories(Guid? tenantId);
        /// <summary>
        /// isSourceId defaults to false. Callers whose ids are source ids must pass true
        /// explicitly.
        /// </summary>
        List<Report> GetReportByIds(Guid? tenantId, List<Guid> ids, bool isSourceId = false);
        /// <summary>
        /// The single-id GetReportById returns one ReportDefinition, while the list overload
        /// returns a list. The parameter is named Id with a capital letter, which matters for named
        /// arguments.
        /// </summary>
        ReportDefinition GetReportById(Guid Id);
        List<ReportDefinition> GetReportById(List<Guid> ids);
        /// <summary>
        /// The parameter is spelled ternantId. A named argument must use that exact spelling, or
        /// the call will not compile.
        /// </summary>
        List<Report> GetReportByCategory(Guid? ternantId, Guid? categoryId);
        List<Report> GetReportByCategoryAndSubCategory(Guid? tenantId, Guid? categoryId, Guid? subCategoryId);
        /// <summary>
        /// The three flags default to false, true and true, the same as DeleteDashboard. A bare
        /// call therefore passes identical settings to both deletes.
        /// </summary>
        bool DeleteReport(ReportKey reportKey, bool hardDelete = false, bool deleteSubscription = true, bool deleteAccessRight = true);
        List<Tenants> GetTenantByActivationStatus(bool active);
        List<Guid> GetReportsByFieldId(Guid fieldId);
        void DeleteAndRemoveCalculatedFieldFromReport(Guid calculatedFieldId, List<ReportDefinition> reports);
        ReportQuerySource GetReportQuerySourceFieldDetail(Guid fieldId);
        /// <summary>
        /// Here tenantId and userId are optional and nullable. InsertReportAsDraft and
        /// UpdateReportAsDraft require non-null Guid values for the same two parameters.
        /// </summary>
        ReportDefinition GetReportAsDraft(Guid draftId, Guid? tenantId = null, Guid? userId = null);
        ReportDefinition InsertReport(ReportDefinition report);
        /// <summary>
        /// Returns a ReportSavingResult, whereas InsertReport returns a ReportDefinition. Callers
        /// switching between the two must change how they read the result.
        /// </summary>
        ReportSavingResult InsertReportWithNewFormat(ReportDefinition report);
        /// <summary>
        /// increaseVersion defaults to true and savedReport to null. A caller that must keep the
        /// version unchanged passes false explicitly.
        /// </summary>
        ReportDefinition UpdateReport(ReportDefinition report, ReportSection reportSection, bool ignoreConcurrent = false, bool increaseVersion = true, ReportDefinition savedReport = null);
        void InsertReportAsDraft(ReportKey draftKey, ReportDefinition report, Guid tenantId, Guid userId);
        void UpdateReportAsDraft(ReportKey draftKey, ReportDefinition report, Guid tenantId, Guid userId, bool ignoreConcurrent = false);
        void InsertOrUpdateReportAsDraft(ReportKey draftKey, ReportDefinition report, Guid tenantId, Guid userId, bool ignoreConcurrent = false);

        #endregion

        #region  ORM methods
        /// <summary>
        /// The empty parameter list gives the compiler nothing to infer T from, so every call
        /// writes the type argument. The Entity constraint limits T to Entity and its subclasses.
        /// </summary>
        List<T> SelectAll<T>() where T : Entity;
        /// <summary>
        /// Each column selector returns object. A value-typed property such as an int or a Guid
        /// therefore appears in the expression tree wrapped in a conversion node, not as a bare
        /// member access.
        /// </summary>
        List<T> SelectColumnsAll<T>(List<System.Linq.Expressions.Expression<Func<T, object>>> colExp, bool includedDeleted = false) where T : Entity;
        /// <summary>
        /// T does not occur in the parameters, so the type argument is always written explicitly.
        /// </summary>
        T Select<T>(Guid id) where T : Entity;
        /// <summary>
        /// This attribute makes the compiler warn at every call to the string-name overload. The
        /// expression overload below checks the member name at compile time, takes an object value
        /// instead of only a Guid, and adds an includedDeleted flag.
        /// </summary>
        [Obsolete("Use SelectByField with property expression")]
        List<T> SelectByField<T>(string fieldName, Guid value) where T : Entity;
        List<T> SelectByField<T>(System.Linq.Expressions.Expression<Func<T, object>> exp, object value, bool includedDeleted = false) where T : Entity;
        List<T> SelectColumnsByField<T>(List<System.Linq.Expressions.Expression<Func<T, object>>> colExp, System.Linq.Expressions.Expression<Func<T, object>> exp, object value, bool includedDeleted = false) where T : Entity;
        /// <summary>
        /// The condition is a second property selector, and its candidate values come as a
        /// List&lt;object&gt;. The compiler does not check their types against the property.
        /// </summary>
        List<T> SelectByFieldWithCondition<T>(System.Linq.Expressions.Expression<Func<T, object>> exp, object value, System.Linq.Expressions.Expression<Func<T, object>> condition, List<object> valuesInCondition, bool includedDeleted = false) where T : Entity;
        /// <summary>
        /// The single and list Insert overloads return int, while the overloads that also insert
        /// children return void.
        /// </summary>
        int Insert<T>(T entity) where T : Entity;
        int Insert<T>(System.Collections.Generic.IList<T> listEntity) where T : Entity;
        /// <summary>
        /// The Func maps a parent to its child list. T is inferred from the entity argument and K
        /// from the collection type the lambda returns, so explicit type arguments are usually
        /// unnecessary.
        /// </summary>
        void Insert<T, K>(T entity, Func<T, System.Collections.Generic.IList<K>> func) where T : Entity where K : Entity;
        void Insert<T, K1, K2>(T entity, Func<T, System.Collections.Generic.IList<K1>> func1, Func<T, System.Collections.Generic.IList<K2>> func2) where T : Entity where K1 : Entity where K2 : Entity;
        void Insert<T, K>(System.Collections.Generic.IList<T> listEntity, Func<T, System.Collections.Generic.IList<K>> func) where T : Entity where K : Entity;
        /// <summary>
        /// The field is named by a string, so renaming the property leaves existing calls compiling
        /// without any compiler check.
        /// </summary>
        int DeleteByField<T>(string fieldName, object value) where T : Entity;
        int Delete<T>(T entity, bool ignoreConcurrent = false) where T : Entity;
        /// <summary>
        /// T cannot be inferred from a Guid, so the entity type is written explicitly. hardDelete
        /// exists on this overload and the list overload, but not on the single-entity Delete.
        /// </summary>
        int Delete<T>(System.Guid id, bool ignoreConcurrent = false, bool hardDelete = false) where T : Entity;
        int Delete<T>(IList<T> listEntity, bool ignoreConcurrent = false, bool hardDelete = false) where T : Entity;
        /// <summary>
        /// The child selector is named action here but func in the list overload, which matters
        /// only for named arguments.
        /// </summary>
        void Delete<T, K>(T entity, Func<T, IList<K>> action, bool ignoreConcurrent = false) where T : Entity where K : Entity;
        void Delete<T, K>(IList<T> listEntity, Func<T, IList<K>> func, bool ignoreConcurrent = false) where T : Entity where K : Entity;
        /// <summary>
        /// increaseVersion defaults to true on all four Update overloads. Callers must pass false
        /// to update without changing the version.
        /// </summary>
        int Update<T>(T entity, bool ignoreConcurrent = false, bool increaseVersion = true) where T : Entity;
        int Update<T>(System.Collections.Generic.IList<T> listEntity, bool ignoreConcurrent = false, bool increaseVersion = true) where T : Entity;
        void Update<T, K>(T entity, Func<T, System.Collections.Generic.IList<K>> func, bool ignoreConcurrent = false, bool increaseVersion = true) where T : Entity where K : Entity;
        void Update<T, K>(System.Collections.Generic.IList<T> listEntity, Func<T, System.Collections.Generic.IList<K>> func, bool ignoreConcurrent = false, bool increaseVersion = true) where T : Entity where K : Entity;
        /// <summary>
        /// The Merge overloads take only ignoreConcurrent and have no increaseVersion parameter.
        /// There is also no single-entity Merge without a child selector.
        /// </summary>
        void Merge<T>(System.Collections.Generic.IList<T> listEntity, bool ignoreConcurrent = false) where T : Entity;
        void Merge<T, K>(T entity, Func<T, System.Collections.Generic.IList<K>> func, bool ignoreConcurrent = false) where T : Entity where K : Entity;
        void Merge<T, K>(System.Collections.Generic.IList<T> listEntity, Func<T, System.Collections.Generic.IList<K>> func, bool ignoreConcurrent = false) where T : Entity where K : Entity;
        #endregion

        #region Report Filter
        ReportFilterSetting GetReportFilter(Guid reportId);
        List<ReportField> GetAvailableFieldByFieldIds(List<Guid> fieldIds);
        /// <summary>
        /// Despite the Get name, this returns void. Its results can only come back through the
        /// passed filter-field and relationship lists.
        /// </summary>
        void GetFilterFieldsSourceInfo(List<ReportFilterField> filterFields, List<Relationship> reportRelationships);
        ReportFilterField GetFilterField(Guid fieldId);
        /// <summary>
        /// isSortColumnName defaults to false, so callers that need the other behaviour must pass
        /// true explicitly.
        /// </summary>
        List<ReportFilterField> GetReportFilterFieldDataSources(ReportDefinition report, bool isSortColumnName = false);
        QuerySourceField GetQuerySourceFieldById(Guid querySourceFieldId);
        FilteredValueExtendedProperty GetExtendedProperty(Guid reportFilterFieldId);
        List<Relationship> GetReportRelationships(Guid reportId);
        List<ReportDataSource> GetReportDataSources(Guid reportId);
        List<RelationshipKeyJoin> GetRelationshipKeyJoin(Guid reportId);
        /// <summary>
        /// This overload takes already-loaded relationships, while the one above takes a report id
        /// and leaves finding them to the implementation.
        /// </summary>
        List<RelationshipKeyJoin> GetRelationshipKeyJoin(List<Relationship> relationships);
        List<ReportFilterOperatorGroup> GetReportFilterOperatorGroups();
        List<FilterOperatorRule> GetFilterOperatorRules();
        int UpdateGlobalSetting(GlobalSetting settings);
        List<ReportQuerySourceField> GetReportQuerySourceFieldTelteraTypeByIds(List<Guid> ids);
        /// <summary>
        /// Ids absent from the returned dictionary make its indexer throw KeyNotFoundException. Use
        /// TryGetValue where an id may be missing.
        /// </summary>
        Dictionary<Guid, DataSourceCategory> GetDataSourceCategoryByIds(List<Guid> ids);
        QuerySourceFieldInfo GetQuerySourceFieldInfoById(Guid querySourceFieldId);
        /// <summary>
        /// otherSetting defaults to null. GetAndSortQuerySourceFieldByQuerySourceIds has the
        /// identical parameter list.
        /// </summary>
        List<QuerySourceField> GetQuerySourceFieldByQuerySourceIds(List<Guid> querySourceIds, OtherSetting otherSetting = null);
        List<QuerySourceField> GetQuerySourceFieldByIds(List<Guid> querySourceFieldIds);
        /// <summary>
        /// When only the id list is passed, C# prefers the overload that needs no default filled
        /// in. GetQuerySourceFieldByIds(ids) therefore binds to the one-parameter version above,
        /// and this one is reached only by passing includeDeleted.
        /// </summary>
        List<QuerySourceField> GetQuerySourceFieldByIds(List<Guid> querySourceFieldIds, bool includeDeleted = false);
        /// <summary>
        /// selected is a nullable bool defaulting to true, so omitting it passes true, not null.
        /// </summary>
        List<QuerySource> GetQuerySourceByIds(List<Guid> querySourceIds, bool? selected = true);
        bool ColumnExist(string columnFullName);
        List<ServerTypeMapping> GetAllServerTypeMapping();
        List<QuerySourceField> GetFieldsByFullNames(List<string> columnFullNames);
        /// <summary>
        /// baseDataTypes is a required dictionary from Guid to a list of DatabaseDataType, while
        /// querySourceIds defaults to null.
        /// </summary>
        List<ReportFunction> GetFunctions(ReportFunctionMode functionMode, Guid? tenantId, Dictionary<Guid, List<DatabaseDataType>> baseDataTypes, List<Guid> querySourceIds = null);
        List<FunctionFieldProperty> GetFunctionsForFieldProperty(Guid? tenantId);
        /// <summary>
        /// value defaults to an empty string, and isGlobal defaults to false.
        /// </summary>
        List<Category> GetReportDashboardCategory(Guid? tenantId, CategoryType categoryType, bool isGlobal = false, string value = "");
        int UpdateReportCategory(Category reportCategory);
        Category GetReportCategoryByNameAndParent(Category reportCategory);
        int DeleteReportCategory(List<Category> reportCategories);
        List<Category> GetReportDashboardCategoryByParent(Guid parentId);
        List<Category> GetReportsOrTemplates(ReportDashboardSearchCriteria criterion);
        List<Category> SearchReportsOrTemplates(ReportDashboardSearchCriteria criterion);
        bool CheckReportDataSourceAvailableInPhysical(List<Guid> reportDataSourceIds);
        bool CheckReportDatasourcePhysical(List<Guid> reportDatasourceIds);
        /// <summary>
        /// Returns a list of Guids rather than a bool, unlike the two data-source checks above.
        /// includeCalculatedFields defaults to true.
        /// </summary>
        List<Guid> CheckReportFieldsAvailableInPhysical(List<Guid> reportFieldsIds, bool includeCalculatedFields = true);
        List<ReportFunction> GetSupportedUserDefineFunction(Guid? tenantId, List<Guid> connectionIds = null);
        /// <summary>
        /// connectionIds defaults to null here and in GetSupportedUserDefineFunction.
        /// </summary>
        List<ReportFunction> FilterUserDefineFunctionByConnections(List<FunctionFieldProperty> querySourceFunctions, List<Guid> connectionIds = null);
        List<Report> GetReportsOfSpecificCategory(Guid reportCategoryId);
        int CountReportsOfSpecificCategory(Guid reportCategoryId);
        /// <summary>
        /// ReportCustomFunction names both an imported namespace and a class in it. The alias makes
        /// the name in this return type resolve to the class.
        /// </summary>
        List<ReportCustomFunction> GetUserCustomFuntions(string jsonFilePath);
        bool UpdateReportSubscriptions(List<Subscription> reportSubscriptions);
        bool UpdateDashboardSubscriptions(List<Subscription> dashboardSubscriptions);
        Report GetReportOrTemplateOfCategoryByName(Report report);

        /// <summary>
        /// Copies a stored report with its content into a tenant under a new id; message tells
        /// why nothing was copied.
        /// </summary>
        Report DuplicateReport(string name, Guid sourceReportId, Guid? tenantId, ref string message);

        /// <summary>
        /// The definition of a report copied from another, read from the report that holds the copy.
        /// </summary>
        ReportDefinition DuplicateReportInNewContainer(Guid sourceReportId, Guid containerReportId, Guid? tenantId);
        /// <summary>
        /// Returns bool, like MoveDashboardToOtherCategory below, rather than the updated Report.
        /// </summary>
        bool MoveReportOrTemplateToOtherCategory(Report report);
        List<Subscription> GetAllActiveSubscriptions();
        int ResetAllSubscriptionScheduleStatuses();
        /// <summary>
        /// UpdateSubscriptionScheduleStatuses returns an int count, whereas
        /// ResetAllSubscriptionScheduleStatuses takes no arguments and acts on all subscriptions.
        /// </summary>
        int UpdateSubscriptionScheduleStatuses(List<Subscription> subscriptions);
        int UpdateSubscriptionRunSchedule(Subscription subscription);
        List<Subscription> GetAllExpiredSubscriptions();
        Subscription GetReportSubcriptionById(Guid subscriptionId);
        #endregion

        #region Dashboard
        void InsertDashboard(DashboardDefinition dashboardDefinition);
        /// <summary>
        /// UpdateDashboard takes only ignoreConcurrent and has no increaseVersion flag, unlike
        /// UpdateReport.
        /// </summary>
        void UpdateDashboard(DashboardDefinition dashboardDefinition, bool ignoreConcurrent = false);
        DashboardDefinition GetDashboard(Guid dashboardId, bool loadDraft = false);
        /// <summary>
        /// The two GetDashboard overloads differ by a DashboardSection argument. Both default
        /// loadDraft to false.
        /// </summary>
        DashboardDefinition GetDashboard(Guid dashboardId, DashboardSection dashboardSection, bool loadDraft = false);
        List<DashboardDefinition> GetDashboardsOfSpecificCategory(Guid dashboardCategoryId);
        bool MoveDashboardToOtherCategory(DashboardDefinition dashboard);
        bool DeleteDashboard(Guid dashboardId, bool hardDelete = false, bool deleteSubscription = true, bool deleteAccessRight = true);

        List<Category> GetDashboardsByCategory(ReportDashboardSearchCriteria criterion);
        PagedResult<List<UserPermission>> LoadAccesses(AccessPagedRequest accessPagedRequest);
        PagedResult<List<UserPermission>> SearchAccesses(AccessPagedRequest accessPagedRequest);
        PagedResult<List<Subscription>> LoadReportSchedules(SubscriptionPagedRequest subscriptionPagedRequest);
        List<Guid> GetReportIdByFilterFieldIds(List<Guid> filterFieldIds);
        List<Category> SearchDashboards(ReportDashboardSearchCriteria criterion);
        DashboardPart GetDashboardPart(Guid dashboardPartId);
        #endregion
        #region Workspace and CopyManagement
        /// <summary>
        /// ownerId is a string here, while user ids elsewhere in this interface are Guids. A caller
        /// holding a Guid has to convert it.
        /// </summary>
        List<Workspace> GetWorkspaces(Guid? tenantId, string ownerId, bool myWorkspace);
        List<Workspace> GetWorkspaces(string workspaceName);
        WorkspaceDetail GetWorkspace(Guid workspaceId);
        List<WorkspaceTenantDetail> GetWorkspaceTenants(Guid workspaceId);
        List<WorkspaceMappingDetail> GetWorkspaceMappings(Guid workspaceId);
        List<WorkspaceMappingTenant> GetWorkspaceMappingTenants(Guid workspaceId);
        /// <summary>
        /// AddWorkspace and UpdateWorkspace return a WorkspaceDetail, so callers read any values
        /// assigned during the save from the returned object.
        /// </summary>
        WorkspaceDetail AddWorkspace(WorkspaceDetail workspace);
        WorkspaceDetail UpdateWorkspace(WorkspaceDetail workspace);
        bool DeleteWorkspace(Guid workspaceId);
        #endregion

        #region Users, Roles, Tenants
        List<UserDetail> GetUsersByTenant(Guid? tenantId);
        PagedResult<List<UserDetail>> LoadUsers(UserPagedRequest userPagedRequest);
        /// <summary>
        /// The user list is passed in alongside the paged request, rather than being identified by
        /// the request alone.
        /// </summary>
        PagedResult<List<UserDetail>> GetUsersByCriteria(UserPagedRequest userPagedRequest, List<UserDetail> users);
        PagedResult<List<UserDetail>> LoadUsersFromClient(UserPagedRequest userPagedRequest);
        List<Role> GetRolesByUser(Guid userId);
        PagedResult<List<SystemVariable>> LoadEmailVariables(SystemVariablePagedRequest variablePagedRequest);
        /// <summary>
        /// basicInfo defaults to false, so callers wanting the lighter form must pass true.
        /// </summary>
        List<RoleDetail> GetRolesByTenantWithoutPermission(Guid? tenantId, bool basicInfo = false);
        List<RoleDetail> GetRolesByTenant(Guid? tenantId);
        /// <summary>
        /// loadUser defaults to true, so a call that omits it asks for the role's users as well.
        /// </summary>
        RoleDetail GetRoleById(Guid roleId, bool loadUser = true);
        int UpdateRoleActivationStatus(Role role);
        bool DeleteRole(Guid roleId);
        void InsertRole(RoleDetail roleDetail);
        /// <summary>
        /// syncUsers defaults to true, so callers pass false explicitly to update the role without
        /// it.
        /// </summary>
        void UpdateRole(RoleDetail roleDetail, bool syncUsers = true);
        RoleDetail GetRoleDetailByRoleName(RoleDetail roleDetail);
        List<Category> GetSystemCategoriesAndSubCategoriesUsedInTenant(Guid tenantId);
        List<Category> GetCategoriesAndSubCategoriesUsedByUsers(List<Guid> userIds);
        List<Category> GetCategoriesAndSubCategoriesUsedByTenantId(Guid? tenantId);
        List<Category> GetSystemCategoriesSubCategories();
        List<UserDetail> GetUsersByRole(Guid roleId);
        UserDetail GetUserByUserName(string userName);
        UserDetail GetUserById(Guid userId);
        List<UserDetail> GetUsersByUserIds(List<Guid> userIds);
        List<RoleDetail> GetRolesByRoleIds(List<Guid> roleIds);
        List<UserPermission> LoadReportAccess(Guid reportId);
        List<Category> GetCategoryAsTreeSturcture(Guid? tenantId, CategoryType type, bool isGlobal = false, string name = "");
        List<City> GetCitiesInfo(List<string> searchKey, List<string> searchValue, string specifictCountry = null);
        List<PostCode> GetPostalCodeInfo(List<string> searchKey, List<string> searchValue);
        List<CountryCode> GetCountryCodes();
        /// <summary>
        /// The tuple form carries unnamed System.Tuple members, which callers read as Item1, Item2
        /// and Item3.
        /// </summary>
        List<City> GetCitiesInfo(List<Tuple<string, List<string>, List<string>>> searchCriterias);
        List<PostCode> GetPostalCodeInfo(List<Tuple<string, List<string>, List<string>>> searchCriterias);
        List<ReportDefinition> GetReportsByTenant(Guid? tenantId);
        List<Subscription> GetReportSchedules(Guid reportId);

        bool UpdateUserActivationStatus(User user);
        int ResetPassword(Guid userId);
        int ResetQuestionSecurity(Guid userId);
        int SavePassword(User user);
        SecurityQuestion GetSecurityQuestion(SecurityQuestion securityQuestion);
        /// <summary>
        /// allowDuplicateUser is a delegate rather than a bool, so the implementation decides
        /// whether and when to invoke it. allowUsingUserId defaults to true. The two lookups below
        /// take a User instead of a UserDetail.
        /// </summary>
        User GetUserByUserNameAndTenantId(UserDetail user, Func<bool> allowDuplicateUser, bool allowUsingUserId = true);
        List<QuerySourceInfo> GetQuerySourceInformation(Guid connectionId, string type = "");
        void DeleteRelatedObjectWhenDeleteUser(Guid userId);
        /// <summary>
        /// reportingType defaults to ReportingType.None.
        /// </summary>
        List<string> GetReportDashboardNames(Guid? tenantId, ReportingType reportingType = ReportingType.None);
        List<string> GetScheduleRecipients(Guid? tenantId);
        List<string> GetRoleNames(Guid? tenantId);
        List<string> GetScheduleCreators(Guid? tenantId);
        bool DeleteSchedulesByIds(List<Guid> scheduleIds);
        List<Category> GetReportDashboardCategoriesByIds(List<Guid> categoryIds);
        bool ResetLastTimeAccessed(User user);
        List<UserSecurityQuestion> GetSecurityQuestionByUserId(Guid userId);
        SecurityPolicy GetSecurityPolicy();
        List<Tenants> GetTenantsByTenantDisplayIds(List<string> tenantDisplayIds);
        User GetUserByUserNameAndTenantDisplayId(User user, Func<bool> allowDuplicateUser);
        User GetUserByUserNameAndTenantDisplayName(User user, Func<bool> allowDuplicateUser);
        List<Role> GetAllRoleOfUser(Guid userId);
        List<Guid> GetDeletedQuerySourcesById(List<Guid> querySourceIds);
        List<ExportMarginTypeSetting> GetDefaultExportMarginSetting();
        EmailSetting GetEmailSetting(Guid? tenantId);
        /// <summary>
        /// The return type is Guid?, so callers must handle a null result before using the value as
        /// a Guid.
        /// </summary>
        Guid? GetReportIdByCategoryNameAndSubCategoryName(ReportValidation reportValidation);
        void RemoveCategoryHasNoReportDashboard(List<Category> categories, CategoryType type);
        List<RoleDetail> GetRoleDetailsByUserIdAndTenantId(Guid userId, Guid? tenantId);
        List<RoleDetail> GetRolePermissionByRoleIds(List<Guid> roleIds);
        List<QuerySourceField> GetAllDisallowDistinctFields(List<ReportDataSource> reportDataSource);
        string GetFullNameByUserId(Guid? userId);
        List<User> GetAllAdminUser();
        bool UpdateReportRenderingTime(ReportDefinition report);

        bool UpdateDashboardRenderingTime(DashboardDefinition dashboard);
        int UpdateLastEditedSecurityQuestion(User user);
        PerformanceStatisticsTrend CalculatePerformanceStatisticsTrend();
        PerformanceStatisticsTrend GetLatestPerformanceStatisticsTrend();
        List<Guid> GetActiveConnectionStringsServerTypeId();
        List<RoleDetail> GetAllRolesPermission();
        List<UserDetail> GetSystemAdminUsers();
        List<UserRole> GetAllUserRoles();
        ReportDefinition GetReportWithOnlyAccesses(Guid reportId);
        DashboardDefinition GetDashboardWithOnlyAccesses(Guid dashboardId);
        int CountAllTenants();
        bool IsDuplicatedUserNames();
        /// <summary>
        /// This DeleteTemporaryData overload takes a DateTime and returns bool. The overload
        /// further down takes an id, tenant and user and returns an int, and
        /// DeleteTemporaryDataById takes a list and returns nothing.
        /// </summary>
        bool DeleteTemporaryData(DateTime modified);
        void DeleteTemporaryDataById(List<Guid> dataIds);
        List<UserDetail> GetUserAndRole(Guid? tenantId);
        List<UserPermission> GetReportListAccessRights(List<Guid> reportIds, Guid? userId);
        List<UserPermission> GetDashboardListAccessRights(List<Guid> dashboardIds, Guid? userId);

        void UnlockUserWhenActivating(Guid userId);

        List<Tenants> GetAllTenantsPermissions();

        List<Category> GetAllAvailableCategoriesAndSubCategories(Guid? tenantId);

        List<RoleDetail> GetAllAvailableRoleDetails(Guid? tenantId);

        void UpdateTenantPermission(Tenants tenant);

        List<RoleDetail> GetAllRolesPermissions(Guid? tenantId);

        void UpdateRolePermission(List<RoleDetail> roles);

        /// <summary>
        /// T appears in no parameter, so every call writes the type argument, and the class
        /// constraint rules out value types.
        /// </summary>
        List<UserPermission> GetUserPermissionBydDashboardReports<T>(List<Guid> dashboardReportIds) where T : class;
        /// <summary>
        /// The tenant and role id lists are List&lt;Guid?&gt;, so a List&lt;Guid&gt; has to be
        /// projected to nullable before it is passed.
        /// </summary>
        List<Role> GetRoleByTenants(List<Guid?> tenantIds);
        List<Role> GetRoleByTenantsAndNames(List<Guid?> tenantIds, List<string> roleNames);

        List<Role> GetRoleByRoleIds(List<Guid?> roleIds);

        void DeleteEmptyReportCategory(CategoryType type);

        void DeleteEmptyDashboardCategory();

        /// <summary>
        /// Returns a non-nullable Guid, unlike the nullable tenant lookups, so the result cannot be
        /// null.
        /// </summary>
        Guid GetServerTypeOfQuerySource(Guid querySourceId);
        List<Guid> GetReportIdsByQuerySourceIds(List<Guid> querySourceIds);

        void UpdateReportPartDefinitionContents(List<ReportPartDefinition> reportParts);
        void UpdateCalculatedFields(List<QuerySourceField> calculatedFields);
        List<Guid> GetReportIdsByConnectionId(Guid connectionId);
        #endregion

        #region Report Version Settings
        int DeleteAllArchivedVersionsOfReport();
        int DeleteReportVersionByIds(List<Guid> Ids);
        int UpdateStatusOfReportSetting(ReportSetting reportSetting);
        int DeleteArchivedVersionsOfReport(ReportSetting reportSetting);
        void ClearReportVersionFollowSetting(ReportSetting reportSetting);
        ReportSetting GetReportSetting();
        void ResetScheduleStatusOfReportSetting();
        /// <summary>
        /// Takes the same DateTime cutoff and returns the same bool as the DateTime
        /// DeleteTemporaryData overload.
        /// </summary>
        bool CleanDeletedData(DateTime modified);
        #endregion

        #region New dashboard sub-template model
        /// <summary>
        /// tenantId and userId are optional and nullable here. InsertReportAsDraft requires both as
        /// non-null Guids.
        /// </summary>
        void InsertDashboardAsDraft(Guid draftId, DashboardDefinition dashboard, Guid? tenantId = null, Guid? userId = null);
        #endregion
        EmbeddedReportContent GetEmbededReport(Guid? tenantId, Guid? reportId, string reportName, string reportPartName);
        Guid GetSystemSettingIdByKey(string key);
        List<Guid> GetRoleIdsByUserIds(List<Guid> userIds);
        List<UserPermission> GetUserPermissionByAssignedType(AssignedType assignedType);

        List<ReportDefinition> GetReportDefinitionsByIds(List<Guid> reportIds, Guid? tenantId);

        List<DashboardDefinition> GetDashboardDefinitionsByIds(List<Guid> dashboardIds, Guid? tenantId);
        /// <summary>
        /// sortByName has no default here. GetDataModelAccessConnectionDetails takes the same pair
        /// plus visibleOnly, which defaults to true.
        /// </summary>
        List<Connection> GetConnectionDetails(Guid? tenantId, bool sortByName);
        List<Connection> GetConnectionByQuerySources(List<Guid> querySourceIds);
        List<string> GetFieldUniqueNamesByIds(List<Guid> fieldIds);
        List<QuerySourceField> GetFieldUniqueNamesAndIdsByIds(List<Guid> fieldIds);
        List<ReportPartDefinition> GetReportPartIdsAndNamesByReportIds(List<Guid> partIds);
        List<AccessibleQuerySourceField> GetFieldUniqueNamesByCategoryIds(List<Guid> categoryIds);
        List<ReportParam> GetConnectionOrCategoryNamesByIds(List<Guid> Ids);
        List<ReportDataSource> GetQuerySourceInfoByNames(List<string> querySourceNames);
        List<RoleDetail> GetRoleAndUserByTenant(Guid? tenantId);
        bool SaveSpecificSetting(AdvancedSetting advancedSetting);
        AdvancedSetting GetSpecificSetting(Guid? tenantId, string name);
        /// <summary>
        /// The caller supplies the SQL and a delegate for each level: a Guid key selector and
        /// child-list selector for parents, and filters for parents, children and sub-children. The
        /// Dapper-style options default to buffered true, splitOn "Id", and null parameter object,
        /// transaction, timeout and command type.
        /// </summary>
        List<TParent> QueryParentChild<TParent, TChild, TSubChild>(string sql, Guid? tenantId, Func<TParent, Guid> parentKeySelector, Func<TParent, IList<TChild>> childSelector, Func<TParent, bool> filterParent, Func<TChild, bool> filterChildren, Func<TSubChild, bool> filterSubChildren, object param = null, IDbTransaction transaction = null, bool buffered = true, string splitOn = "Id", int? commandTimeout = null, System.Data.CommandType? commandType = null);
        List<Guid> GetConnectionIdsOfQuerySources(List<Guid> querySourceIds);
        bool SaveGlobalDatabaseMapping(List<GlobalDatabaseMapping> mappings);
        List<QuerySourceCategory> GetQuerySourceCategoryByConnectionIds(List<Guid> connectionIds);
        List<Category> GetReportDashboardCategories(Guid? tenantId, CategoryType type, bool isGlobal = true);
        List<RoleDetail> GetAllRolesWithoutPermission(bool isGlobal = false, Guid? tenantId = null);
        List<RoleDetail> GetAllRoles(bool isGlobal = false, Guid? tenantId = null);
        TemporaryData GetTemporaryData(Guid id, Guid tenantId, Guid userId);
        /// <summary>
        /// Returns an int here, whereas the DateTime overload returns bool.
        /// </summary>
        int DeleteTemporaryData(Guid id, Guid tenantId, Guid userId);
        QuerySourceCategory GetQuerySourceCategoryById(Guid categoryId);
        QuerySource UpdateCustomQuerySource(QuerySource querySource, Guid? tenantId = null);
        ReportDefinition GetReportDefinitionByName(ReportDefinition report);
        DashboardDefinition GetDashboardDefinitionByName(DashboardDefinition dashboard);
        /// <summary>
        /// Only T can be inferred, from the id list. C# infers type arguments all or none, so calls
        /// write both T and TResult. operatorName is a free string defaulting to "IN".
        /// </summary>
        List<TResult> ParameterizeInOperator<T, TResult>(string filterField, List<T> ids, string query, string operatorName = "IN");
        /// <summary>
        /// GetReportBase has no processedSubReports parameter. Its extraProperty defaults to
        /// ReportExtraProperty.None.
        /// </summary>
        ReportDefinition GetReportBase(Guid reportId, ReportProperty reportProperty, Func<Guid, List<ReportConnectionParam>> GetReportConnectionParamsByTenant = null, ReportExtraProperty extraProperty = ReportExtraProperty.None);
        ReportDefinition GetReportWithNewFormat(Guid reportId, ReportProperty reportProperty, Func<Guid, List<ReportConnectionParam>> getReportConnectionParamsByTenant = null);
        List<QuerySource> GetAllQuerySourceByCategory(List<Guid> ids);
        void UpdateReportPartContent(ReportDefinition report);
        List<QuerySourceFieldInfo> GetQuerySourceFieldInfoByIds(List<Guid> querySourceFieldIds);
        /// <summary>
        /// Each of the three update-on-user-change methods takes an id and a full name and returns
        /// an int.
        /// </summary>
        int UpdateReportWhenUpdateUser(Guid id, string fullname);
        int UpdateDashBoardWhenUpdateUser(Guid id, string fullname);
        int UpdateSubscriptionWhenUpdateUser(Guid id, string fullname);
        List<Category> GetReportListById(List<Guid> ids, ReportDashboardSearchCriteria criterion);
        List<ReportFilterField> GetFilterFieldsByIds(List<Guid> ids);
        bool CheckConnectionsVisible(List<Guid> connectionIds);
        bool CheckQuerySourceFieldsVisible(List<Guid> querySourceFieldIds);
        List<ReportDefinition> GetReportDefinitionByReportPartName(Guid? tenantId, string reportPartName);
        List<Tenants> GetAllTenantsWithBasicInfos();
        List<Tenants> GetAllTenantsWithNamesOnly();
        PagedResult<List<UserDetail>> LoadUsersByTenant(PagedRequest pagedRequest);
        List<ReportDefinition> FindReportByQuerySourceName(string querySourceName);
        List<Item> GetBasicVisibleQuerySourceCategoryInfo(Guid connectionId);
        bool DeleteCustomQuerySources(QuerySource querySource);
        List<Guid> GetRelationshipUsingDeleteField(Guid? tenantId);
        List<GlobalDatabaseMapping> GetGlobalDatabaseMapping();
        /// <summary>
        /// Both source-id lookups take a Guid array rather than a List&lt;Guid&gt;, so a list has
        /// to be converted with ToArray.
        /// </summary>
        List<ReportDefinition> GetReportDefinitionsBySourceId(Guid[] sourceIds, Guid? tenantId);
        List<ReportPartDefinition> GetReportPartDefinitionsBySourceId(Guid[] sourceIds, Guid? tenantId);
        List<UserPermission> GetUserPermissionByRoleTypeOfGlobal(AssignedType assignedType);
        List<QuerySourceField> GetPhysicalQuerySourceFieldsByQuerySourceIds(List<Guid> querySourceIds);
        List<QuerySourceFieldInfo> GetQuerySourceFieldSuccinctDetail(List<Guid> querySourceFieldIds);
        /// <summary>
        /// changeOldAlias is passed by ref, so the caller's variable must be assigned before the
        /// call and may be changed by it. The remaining flags default to false and
        /// replacedQuerySourceIds to null.
        /// </summary>
        string ConvertFieldInExpressionToUniqueNameFormat(string expression, string blocks, QuerySourceFieldInfo succintQuerySourceField, ref bool changeOldAlias, bool convertToOriginalName = false, bool notContainSpace = false, List<Guid> replacedQuerySourceIds = null);
        /// <summary>
        /// convertToOriginalName defaults to false.
        /// </summary>
        void ConvertCalculatedFieldToUniqueNameFormat(List<QuerySourceField> calculatedFields, bool convertToOriginalName = false);
        List<Guid> GetGlobalReportIdsByIds(List<Guid> reportIds);
        List<Category> GetCategoryByIds(List<Guid> categoryIds);
        PagedResult<List<RoleDetail>> LoadRolesFromClient(UserPagedRequest rolePagedRequest);
        void RefreshReportParam(Report report);
        List<Connection> GetConnectionByConnectionIds(List<Guid> connectionIds);
        List<Import> GetInProgressImport(List<Guid> ids);
        void InsertImport(Import import);
        /// <summary>
        /// The single-import overload returns void, while this list overload returns an int.
        /// UpdateImportStatus and UpdateImportDestinationId follow the same single or list split,
        /// both returning int.
        /// </summary>
        int InsertImport(List<Import> imports);
        List<ReportDefinition> GetReportDefinitionsByNames(List<string> reportNames, Guid? tenantId);
        List<DashboardDefinition> GetDashboardDefinitionsByNames(List<string> dashboardNames, Guid? tenantId);
        /// <summary>
        /// status is a list of ints that defaults to null.
        /// </summary>
        List<Import> GetImportDetails(List<Guid> ids, List<int> status = null);
        List<Category> GetAllCategoriesByTenant(CategoryType type, Guid? tenantId);
        List<Category> GetAllReportsOrTemplates(ReportDashboardSearchCriteria criterion);
        List<Category> GetAllDashboards(ReportDashboardSearchCriteria criterion);
        List<QuerySource> GetQuerySourcesByCategoryIds(List<Guid> categoryIds);
        List<QuerySourceCategory> GetQuerySourceCategoryByIds(List<Guid> categoryIds);
        List<ImportMapping> GetQuerySourceCategoryBasicInfo(List<Guid> categoryIds);
        int UpdateImportStatus(Import import);
        int UpdateImportStatus(List<Import> imports);
        int UpdateImportDestinationId(Import import);
        int UpdateImportDestinationId(List<Import> imports);
        /// <summary>
        /// The old and new statuses are plain ints, so nothing in the signature restricts which
        /// values are passed.
        /// </summary>
        int UpdateImportStatusByIds(List<Guid> ids, int oldStatus, int newStatus);
        List<ReportPartDefinition> GetReportPartsByReportId(Guid reportId);
        /// <summary>
        /// Returns a list of UserPermission rather than a count. tenantId defaults to null and
        /// isGlobal to false.
        /// </summary>
        List<UserPermission> InsertAccessRights(List<UserPermission> accessRights, Guid? tenantId = null, bool isGlobal = false);
        PagedResult<List<Import>> LoadImportHistories(PagedRequest pagedRequest);
        bool DeleteImportHistories(List<Guid> importHistoryIds);
        QuerySourceCategory GetQuerySourceCategoryByNameAndConnection(Guid connectionId, string schemaName);
        /// <summary>
        /// includeSystemAdmin is required, so every caller states whether system administrators are
        /// included.
        /// </summary>
        List<UserDetail> GetActiveUserDetails(Guid? tenantId, bool includeSystemAdmin);
        /// <summary>
        /// loadActiveRole defaults to true.
        /// </summary>
        List<UserRole> GetUserRoleAssociations(Guid? tenantId, bool loadActiveRole = true);
        List<Connection> GetDataModelAccessConnectionDetails(Guid? tenantId, bool sortByName, bool visibleOnly = true);
        List<QuerySource> GetRoleQuerySources(Guid roleId);
        /// <summary>
        /// Returns void, so callers get no count back.
        /// </summary>
        void UpdateRoleVisibleQuerySourceFields(List<QuerySourceField> savedQuerySourceFields, Guid selectedQuerySourceId, Guid? tenantId);
        List<QuerySourceField> GetAndSortQuerySourceFieldByQuerySourceIds(List<Guid> querySourceIds, OtherSetting otherSetting = null);
        /// <summary>
        /// The user is identified by Guid and the new email is passed as a plain string.
        /// </summary>
        int UpdateSubscriptionEmailWhenUpdatingUser(Guid userId, string email);
    }
}
