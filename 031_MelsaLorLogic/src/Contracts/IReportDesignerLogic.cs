/*
 * Declares the report designer contract around two central types: ReportKey, which addresses a
 * stored report for saving, cancelling, deleting and renaming, and ReportDefinition, which most
 * validation, lookup and update methods take or return. Write operations such as SaveReport,
 * CancelReport, UpdateReportDataModel, InsertReportWithNewFormat and ToggleReportVersion all
 * return ReportSavingResult. Several lookups come in pairs whose variant suffixed 2 replaces the
 * explicit tenant and type arguments with a ReportDashboardSearchCriteria and a Dictionary<string,
 * object> of tree paging information.
 */
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.SearchCriterias;
using System;
using System.Collections.Generic;

namespace MelsaLor.Logic.Contracts
{
    public interface IReportDesignerLogic
    {
        /// <summary>
        /// Get Report Definition With New Format
        /// </summary>
        /// <param name="reportId"></param>
        /// <param name="reportProperty"></param>
        /// <returns></returns>
        ReportDefinition GetReportDefinitionWithNewFormat(Guid reportId, Framework.Constants.ReportProperty reportProperty = Framework.Constants.ReportProperty.ReportDataAndReportPartData);
        List<ReportDataSourceCategory> GetReportDataSourceCategories(Guid? tenantId, ReportKey reportKey);

        /// <summary>
        /// The dictionary is a reference type, so any entries an implementation writes into it are
        /// visible to the caller after the call; the paging maps of the methods suffixed 2 are
        /// passed the same way.
        /// </summary>
        List<ReportDataSourceCategory> GetPartialReportDataSourceCategories(ReportDataSourceParameter request, Dictionary<string, object> dictionary);

        List<QuerySourceField> GetReportQuerySourceFields(ReportDataSourceParameter request);

        List<ReportDataSourceCategory> GetDynamicDataSourceCategories(Guid? tenantId, ReportKey reportKey);
        /// <summary>
        /// isGlobal defaults to false, so a caller who wants a global category must pass true
        /// explicitly.
        /// </summary>
        Category GetReportCategory(Guid? tenantId, string categoryName, Framework.Constants.CategoryType type, bool isGlobal = false);

        Category GetSubReportCategory(Guid? parentId, string categoryName);
        /// <summary>
        /// Unlike GetReportCategories2, this overload takes the category type and tenant directly;
        /// isGlobal and loadVisible both default to false.
        /// </summary>
        List<Category> GetReportCategories(Framework.Constants.CategoryType type, Guid? tenantId, bool isGlobal = false, bool loadVisible = false);
        List<Category> GetReportCategories2(ReportDashboardSearchCriteria criteria, Dictionary<string, object> treePagingInfo);

        /// <summary>
        /// parentId is nullable and loadVisible defaults to false; GetSubReportCategories2 is the
        /// counterpart that takes criteria and a paging map.
        /// </summary>
        List<Category> GetSubReportCategories(Guid? parentId, bool loadVisible = false);

        List<Category> GetSubReportCategories2(ReportDashboardSearchCriteria criteria, Dictionary<string, object> treePagingInfo);

        /// <summary>
        /// Takes only the tenant, with no category type or visibility flag.
        /// </summary>
        List<Category> GetAllReportCategories(Guid? tenantId);

        /// <summary>
        /// Get report history in mode list
        /// </summary>
        /// <returns></returns>
        PagedResult<List<ReportHistory>> LoadReportHistory(ReportHistoryPagedRequest reportHistoryPagedRequest);

        /// <summary>
        /// The nullable reportId and int version are the same pair that DeleteReportVersion and
        /// ToggleReportVersion take. The trailing master report and overriding filter parameters
        /// mirror CustomizeReportDefinition, whose documentation describes the dictionary keys.
        /// </summary>
        ReportDefinition GetReportVersion(Guid? reportId, int version, Guid? masterReportId = null, bool inheritMasterReportFilter = false, Dictionary<string, string> overridingFilterValue = null, Dictionary<string, Guid> overridingFilterOperator = null);

        bool DeleteReportVersion(Guid? reportId, int version);

        /// <summary>
        /// Both selected query source lookups take a ReportSelectedPagedRequest; this one returns a
        /// detail result and the next one returns a category list.
        /// </summary>
        ReportSelectedQuerySourceResult LoadReportSelectedQuerySourceDetail(ReportSelectedPagedRequest reportPagedRequest);

        List<ReportDataSourceCategory> LoadReportSelectedQuerySource(ReportSelectedPagedRequest reportPagedRequest);

        /// <summary>
        /// Both name checks take a whole ReportDefinition and return a bool, so the caller supplies
        /// the name inside the definition.
        /// </summary>
        bool ValidateExistingReportName(ReportDefinition report);

        bool ValidateReportName(ReportDefinition report);

        /// <summary>
        /// Gets the embed report layout content.
        /// </summary>
        /// <param name="tenantId">The tenant identifier.</param>
        /// <param name="reportId">The report identifier.</param>
        /// <param name="reportName">Name of the report.</param>
        /// <param name="reportPartName">Name of the report part.</param>
        /// <returns></returns>
        EmbeddedReportContent GetEmbededReport(Guid? tenantId, Guid? reportId,
            string reportName, string reportPartName);




        /// <summary>
        /// Both flags default to false; the overload below takes a ReportSavingParameter instead of
        /// a bare definition.
        /// </summary>
        bool ValidateReport(ReportDefinition report, bool ignoreCheckName = false, bool ignoreCheckRelationship = false);

        bool ValidateReport(ReportSavingParameter reportSavingParameter);

        bool ValidateAccess(ReportDefinition report);

        /// <summary>
        /// Load Relationships
        /// </summary>
        /// <param name="relationshipPageRequest"></param>
        /// <returns></returns>
        ReportRelationshipResult LoadRelationships(RelationshipPagedRequest relationshipPageRequest);

        /// <summary>
        /// Validate Filter Syntax
        /// </summary>
        /// <param name="filterSyntax"></param>
        /// <returns></returns>
        bool ValidateFilterSyntax(FilterSyntax filterSyntax);

        /// <summary>
        /// Validate Filter Contained AggregatedAndNonAggregated Filter Fields
        /// Validate filter contained both aggregated and non-aggregated fields,
        /// If Invalid report, and owner of report is not account admin return error message.
        /// </summary>
        /// <param name="reportFilterSetting"></param>
        /// <returns></returns>
        bool ValidateFilterContainedAggregatedAndNonAggregatedFilterFields(ReportFilterSetting reportFilterSetting);


        /// <summary>
        /// Takes the same ReportSavingParameter type as the second ValidateReport overload and the
        /// filter field data methods.
        /// </summary>
        List<ReportDataSourceCategory> GetSelectedReportDataSourceCategories(ReportSavingParameter reportParameter);

        ReportQuerySource GetReportQuerySourceFieldDetail(Guid fieldId);

        /// <summary>
        /// Returns the mode as a plain int for a nullable reportId.
        /// </summary>
        int GetReportMode(Guid? reportId);

        /// <summary>
        /// Compares a ReportKey with a definition, while DetectReportChange also takes a
        /// ReportSection.
        /// </summary>
        bool IsReportModified(ReportKey reportKey, ReportDefinition report);

        /// <summary>
        /// The first three bools are required, and the last four default to insertWithAssignedId
        /// false, increaseVersion true, overrideCalculatedFields false and ignoreValidate false.
        /// With seven bool parameters in a row, a positional call that swaps two of them still
        /// compiles, so named arguments make such mistakes easier to spot.
        /// </summary>
        ReportSavingResult SaveReport(ReportKey reportKey, ReportDefinition report, Framework.Constants.ReportSection reportSection,
            Guid? tenantId, bool saveAsDraft, bool isSaveAs, bool ignoreCheckChange,
            bool insertWithAssignedId = false, bool increaseVersion = true,bool overrideCalculatedFields = false, bool ignoreValidate = false);

        ReportSavingResult CancelReport(ReportKey reportKey);

        /// <summary>
        /// GetReportDefinition and GetReportDefinitionForDesigner share the same parameters and
        /// defaults, with loadDraft and validateDataSource true unless passed.
        /// </summary>
        ReportDefinition GetReportDefinition(ReportKey reportKey, bool loadDraft = true
            , bool validateDataSource = true, string errorKey = "");

        ReportDefinition GetReportDefinitionForDesigner(ReportKey reportKey, bool loadDraft = true
            , bool validateDataSource = true, string errorKey = "");

        /// <summary>
        /// This overload is keyed by a non-nullable Guid instead of a ReportKey.
        /// </summary>
        ReportDefinition GetReportDefinition(Guid reportId, Framework.Constants.ReportProperty reportProperty = Framework.Constants.ReportProperty.ReportDataAndReportPartData);

        /// <summary>
        /// version is int? here, unlike the int in GetReportVersion, so it may be passed as null.
        /// </summary>
        ReportDefinition GetReportInformation(Guid? reportId, int? version);
        bool ValidateFilter(Guid reportId);

        /// <summary>
        /// Both ids are nullable; the next method adds a nullable subCategoryId.
        /// </summary>
        List<Report> GetReportByCategory(Guid? tenentId, Guid? categoryId);

        List<Report> GetReportByCategoryAndSubCategory(Guid? tenantId, Guid? categoryId, Guid? subCategoryId);

        /// <summary>
        /// hardDelete defaults to false, and deleteSubscription and deleteAccessRight both default
        /// to true. authorizeHandle is an optional callback that takes a Guid.
        /// DeleteReportWithAuthorizeHandler takes only a ReportKey.
        /// </summary>
        bool DeleteReport(ReportKey reportKey, bool hardDelete = false, Action<Guid> authorizeHandle = null, bool deleteSubscription = true, bool deleteAccessRight = true);

        bool RenameReport(ReportKey reportKey, string reportName);
        /// <summary>
        /// The filter lookups take a ReportFilterParameter, while the filter field data source list
        /// takes a ReportSavingParameter.
        /// </summary>
        ReportFilter GetReportFilter(ReportFilterParameter reportFilterParameter);

        ReportFilterField GetFilterField(ReportFilterParameter reportFilterParameter);

        List<ReportFilterField> GetReportFilterFieldDataSources(ReportSavingParameter reportParameter);

        List<ReportFilterField> GetReportFilterComparisonFields(ReportFilterParameter reportParameter);

        List<ReportFilterOperatorGroup> GetReportFilterOperatorGroups();

        List<TimePeriod> GetTimePeriods();

        /// <summary>
        /// Filter formats and field formats are both looked up by a data type string.
        /// </summary>
        List<DataFormat> GetFilterDataFormats(string dataType);

        List<DataFormat> GetFieldDataFormats(string dataType);

        /// <summary>
        /// shouldValidateAvailableQuerySources defaults to false here and in
        /// ValidateRelationshipSyntax.
        /// </summary>
        bool ValidateRelationships(ReportDefinition report, bool shouldValidateAvailableQuerySources = false);

        bool ValidateCycleRelationships(List<Relationship> reportRelationships);

        bool ValidateRelationshipSyntax(ReportDefinition report,
             bool shouldValidateAvailableQuerySources = false);

        /// <summary>
        /// Filter field data comes either as flat strings or as ValueTreeNode trees, and each form
        /// has one overload for a ReportSavingParameter and one for a ReportDefinition. The paged
        /// forms are LoadReportFilterFieldData and LoadReportFilterFieldDataAsTree.
        /// </summary>
        List<string> GetFilterFieldData(ReportSavingParameter reportSavingParameter);

        List<string> GetFilterFieldData(ReportDefinition report);

        List<Framework.Models.Common.ValueTreeNode> GetFilterFieldDataAsTree(ReportSavingParameter reportSavingParameter);

        List<Framework.Models.Common.ValueTreeNode> GetFilterFieldDataAsTree(ReportDefinition report);

        /// <summary>
        /// Returns untyped objects, so callers must cast each element.
        /// </summary>
        List<object> GetAllFilterFieldsData(ReportFilterSetting reportFilterSetting);

        /// <summary>
        /// querySourceIds defaults to null, so callers can omit it.
        /// </summary>
        List<ReportFunction> GetFunctionByDataType(Framework.Constants.ReportFunctionMode functionMode, string dataType, Guid? tenantId, List<Guid> querySourceIds = null);

        /// <summary>
        /// allowCache defaults to true and includeGlobal defaults to false.
        /// </summary>
        List<Category> GetReportCategoryTreeStructure(Guid? tenantId, Framework.Constants.CategoryType type, bool allowCache = true, bool includeGlobal = false);
        List<Category> GetReportCategoryTreeStructure2(ReportDashboardSearchCriteria criteria, Dictionary<string, object> treePagingInfo);

        /// <summary>
        /// RenameReportCategory and RenameCategory both take a Category and return a bool.
        /// </summary>
        bool RenameReportCategory(Category category);

        bool RenameCategory(Category reportCategory);

        bool ValidateReportCategoryName(Category reportCategory);

        /// <summary>
        /// Deletes by category Guid alone, with no tenant argument.
        /// </summary>
        bool DeleteReportCategory(Guid reportCategoryId);
        List<Category> SearchReportsOrTemplates(ReportDashboardSearchCriteria criterion);

        List<Category> SearchReportsOrTemplates2(ReportDashboardSearchCriteria criterion, Dictionary<string, object> treePagingInfo);

        /// <summary>
        /// allowGetFromCache defaults to false here and in GetReportsOrTemplates2.
        /// </summary>
        List<Category> GetReportsOrTemplates(ReportDashboardSearchCriteria criterion, bool allowGetFromCache = false);

        /// <summary>
        /// hashCode is passed by ref, so the caller's variable must be assigned before the call and
        /// may hold a different string afterwards.
        /// </summary>
        List<Category> GetReportsOrTemplates2(ReportDashboardSearchCriteria criterion, ref string hashCode, Dictionary<string, object> treePagingInfo, bool allowGetFromCache = false);

        List<Category> GetAllReportsForSubReportSetting(Guid? tenantId);

        /// <summary>
        /// Calculated fields are saved against a ReportKey and returned inside a
        /// ReportDataSourceCategory, while deletion needs both the key and the field Guid.
        /// </summary>
        ReportDataSourceCategory SaveCalculatedField(ReportKey reportKey, QuerySourceField calculatedField);

        /// <summary>
        /// Both usage checks take nullable Guids.
        /// </summary>
        bool IsFieldUsingInReport(Guid? fieldId);
        bool IsRelationshipUsingInReport(Guid? relationshipId);

        bool DeleteReportCalculatedField(ReportKey reportKey, Guid calculatedFieldId);

        QuerySourceField GetCalculatedField(Guid calculatedFieldId);

        bool DectectRelationshipChangeByDataSource(RelationshipPagedRequest relationshipPageRequest);

        /// <summary>
        /// IsSavingReport defaults to true.
        /// </summary>
        bool DetectReportChange(ReportKey reportKey, ReportDefinition reportDefinition, Framework.Constants.ReportSection reportSection, bool IsSavingReport = true);


        /// <summary>
        /// Customize report definition for browsing report data
        /// </summary>
        /// <param name="reportDefinition"></param>
        /// <param name="reportPartIndex">index of the report part need to apply filter on, other report part will not be apply filter</param>
        /// <param name="expandedLevel">level of the first field to group in the report</param>
        /// <param name="filters">a map of field and value use in filtering the report is need</param>
        /// <param name="masterReportId"></param>
        /// <param name="inheritMasterReportFilter"></param>
        /// <param name="overridingFilterValue">list of filters which needed to override. Key: filterName-operatorName; Value: Filtering value.</param>
        /// <param name="overridingFilterOperator"></param>
        /// <returns></returns>
        ReportDefinition CustomizeReportDefinition(
            ReportDefinition reportDefinition, int reportPartIndex, int expandedLevel, List<FilterItem> filters
            , Guid? masterReportId = null, bool inheritMasterReportFilter = false
            , Dictionary<string, string> overridingFilterValue = null
            , Dictionary<string, Guid> overridingFilterOperator = null);



        /// <summary>
        /// Returns nothing, so any effect can only show on the passed definition or on other state.
        /// </summary>
        void OverrideContextVariableFilter(ReportDefinition reportDefinition, bool mapToContextVariable);
        FilteredValueExtendedProperty GetExtendedProperty(Guid reportFilterFieldId);

        /// <summary>
        /// Subscriptions and schedules are both paged through a SubscriptionPagedRequest.
        /// </summary>
        PagedResult<List<Subscription>> LoadReportSubscriptions(SubscriptionPagedRequest subscriptionPagedRequest);

        /// <summary>
        /// Load report definitions
        /// </summary>
        /// <param name="reportPagedRequest"></param>
        /// <returns></returns>
        PagedResult<List<ReportDefinition>> LoadReportDefinitions(ReportPagedRequest reportPagedRequest);

        bool UpdateReportSubscriptions(List<Subscription> reportSubscriptions);

        Subscription ValidateReportSubscription(Subscription reportSubscription);
        /// <summary>
        /// The return type is Guid?, so callers must handle a null result.
        /// </summary>
        Guid? CopyReport(ReportDefinition report);

        bool MoveReport(ReportDefinition report);



        List<KeyValuePair<string, string>> GetEmailTemplates(TemplateType templateType);

        ReportSavingResult UpdateReportDataModel(ReportKey reportKey, ReportDefinition report);

        /// <summary>
        /// parameterFilterFields is passed by ref, so the implementation can replace the caller's
        /// list with another instance as well as change its contents.
        /// </summary>
        bool CheckDifferentQuerySourceSchemas(ReportDefinition report, ref List<ReportFilterField> parameterFilterFields);

        PagedResult<List<Framework.Models.DBStructure.UserPermission>> LoadAccesses(AccessPagedRequest accessPagedRequest);

        /// <summary>
        /// Load report schedules
        /// </summary>
        /// <param name="subscriptionPagedRequest"></param>
        /// <returns></returns>
        PagedResult<List<Subscription>> LoadReportSchedules(SubscriptionPagedRequest subscriptionPagedRequest);

        /// <summary>
        /// reportId is optional and defaults to null.
        /// </summary>
        ReportPartDefinition GetReportPartDefinition(Guid reportPartId, Guid? reportId = null);

        List<object> GetReportsByTenant(Guid? tenantId);

        /// <summary>
        /// Validate an Embedded Report
        /// </summary>
        /// <param name="reportId">The report identifier.</param>
        /// <param name="reportName">Name of the report.</param>
        /// <param name="reportPartName">Name of the report part.</param>
        /// <param name="tenantId">The tenant identifier.</param>
        /// <returns>
        /// Summary information of the report to embed
        /// - Tenant Id
        /// - Report Id
        /// - Report name
        /// - Report part name
        /// - Report 
        /// </returns>
        object ValidateEmbeddedReport(string reportId, string reportName, string reportPartName, Guid? tenantId);

        bool ValidateExistingField(ReportValidation reportValidation);

        bool ValidateExistingReport(ReportValidation reportValidation);

        Guid? GetReportIdByReportNameAndCategoryName(ReportValidation reportValidation);

        bool UpdateReportRenderingTime(ReportDefinition report);

        /// <summary>
        /// This batch form takes a list of Guids; the two IsReportValid overloads check a single
        /// report, either by id or by definition.
        /// </summary>
        List<OperationResult> AreReportsValid(List<Guid> reportIds);

        /// <summary>
        /// loadDraft defaults to true and isRequestFromReportDesigner defaults to false.
        /// </summary>
        OperationResult IsReportValid(Guid? reportId, bool loadDraft = true, bool isRequestFromReportDesigner = false);

        OperationResult IsReportValid(ReportDefinition reportDefinition);

        ReportSavingResult InsertReportWithNewFormat(ReportDefinition report);

        // Generate Hashcode to cached or get report definition
        string GetHashCodeReport(List<Category> categories);

        /// <summary>
        /// The signature takes no argument, so the call is not scoped to one report or tenant.
        /// </summary>
        bool DeleteAllArchivedVersionsOfReport();

        /// <summary>
        /// Returns the Guid that GetReportAsDraft, GetReportAsDraftForPrinting and
        /// GetReportDraftForPrinting take as draftId.
        /// </summary>
        Guid InsertReportAsDraft(ReportDefinition report);

        ReportDefinition GetReportAsDraftForPrinting(Guid draftId);

        ReportDefinition GetReportAsDraft(Guid draftId);

        int GetReportingAccessPriority(Guid reportingId);

        /// <summary>
        /// These paged counterparts of the filter field data methods both take a
        /// ReportFilterFieldPagedRequest.
        /// </summary>
        PagedResult<List<string>> LoadReportFilterFieldData(ReportFilterFieldPagedRequest filterFieldPagedRequest);

        PagedResult<List<Framework.Models.Common.ValueTreeNode>> LoadReportFilterFieldDataAsTree(ReportFilterFieldPagedRequest filterFieldPagedRequest);

        ReportDefinition GetReportDefinitionByName(ReportDefinition report);

        List<Guid> GetCrossFilteringReportPartIds(Guid reportPartId);

        void UpdateReportPartContent(ReportDefinition report);

        void EnsureReportRelationshipAlias(ReportDefinition report);

        /// <summary>
        /// Validate report existing in cache if not exist , we request add report
        /// to cache and return false
        /// if report exist return true
        /// </summary>
        /// <param name="report"></param>
        /// <returns></returns>
        bool ValidateHashCode(ReportDefinition report);

        /// <summary>
        /// Add report to cache
        /// if exist, return current report 
        /// </summary>
        /// <param name="report"></param>
        void AddHashCodeReportToCache(ReportDefinition report);

        /// <summary>
        /// Reset report definition id
        /// </summary>
        /// <param name="report"></param>
        /// <param name="resetBaseInfo"></param>
        /// <returns></returns>
        ReportDefinition ResetReportDefinitionId(ReportDefinition report, bool resetBaseInfo = true);

        List<RelationshipQuerySource> GetJoinQuerySourceByRelationship(ReportParameter reportParameter);

        /// <summary>
        /// masterReportId is nullable and inheritMasterReportFilter defaults to false, the same
        /// pairing that GetReportVersion and CustomizeReportDefinition use.
        /// </summary>
        bool ValidateReportFilterContainedAggregatedAndNonAggregatedFilterFields(Guid reportId, Guid? masterReportId, bool inheritMasterReportFilter = false);

        /// <summary>
        /// Both source lookups take an array of Guids rather than a list.
        /// </summary>
        List<ReportDefinition> GetReportDefinitionsBySourceId(Guid[] sourceIds);

        List<ReportPartDefinition> GetReportPartDefinitionsBySourceId(Guid[] sourceIds);

        /// <summary>
        /// All four optional arguments default to false or null, and the two overriding
        /// dictionaries have the same shape as in CustomizeReportDefinition.
        /// </summary>
        void UpdateParamFilterForStoreProcedure(ReportDefinition report, bool isGlobalReport = false,
            Dictionary<string, string> overridingFilterValue = null, Dictionary<string, Guid> overridingFilterOperator = null,
            bool isSavingAction = false);
        ReportDefinition GetReportDraftForPrinting(Guid draftId);

        bool DeleteReportWithAuthorizeHandler(ReportKey reportKey);

        /// <summary>
        /// Both category updates take a ReportDefinition and return nothing.
        /// </summary>
        void InsertReportCategory(ReportDefinition report);
        void UpdateSharingCategoriesPermission(ReportDefinition report);

        bool AddReportCategory(Category category);
        /// <summary>
        /// Both allowed saving category lookups take only a nullable tenant id.
        /// </summary>
        List<Category> GetAllowedSavingCategories(Guid? tenantId);
        List<Category> GetAllowedSavingSubCategories(Guid? tenantId);
        /// <summary>
        /// Takes the same nullable report id and int version as GetReportVersion.
        /// </summary>
        ReportSavingResult ToggleReportVersion(Guid? reportId, int version);
    }
}
