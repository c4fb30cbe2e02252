/*
 * Serves the report designer over HTTP as Nancy routes, all registered in the constructor. A
 * handler binds its input from the request body with Bind, or reads route and query values, then
 * runs a call on the injected report designer logic inside ExecuteInMornitoringContext. Route ids
 * are parsed in one of two ways: Guid.Parse throws on a malformed value, while the ParseGuid
 * helper returns null. Plain saving and draft saving both go through ProcessSaveReport and differ
 * only in its saveAsDraft flag. The only state the handlers share is the two injected services and
 * two handler delegates that are reused by more than one route.
 */
using System;
using System.Collections.Generic;
using MelsaLor.Logic;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.Common;
using MelsaLor.API.Helper;
using Nancy.ModelBinding;
using MelsaLor.Logic.Contracts;
using System.Dynamic;
using MelsaLor.Logic.Job;
using Quartz.Util;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models.Dashboard;
using Nancy;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models.SearchCriterias;
using MelsaLor.Logic.Tenant;
using MelsaLor.Core.Factories;
using MelsaLor.API.Models;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.DBStructure;

namespace MelsaLor.API.ReportDesigner
{
    public partial class ReportModule : TelteraModule
    {
        /// <summary>
        /// Receives every data, category, filter, history and subscription call made by the route
        /// handlers; it is set once in the constructor and never reassigned.
        /// </summary>
        private readonly IReportDesignerLogic reportDesignerLogic;
        private readonly IJobManager jobManager;

        /// <summary>
        /// Builds the whole route table when the module is constructed, so the handlers exist only
        /// as lambdas closing over the constructor arguments, including fusionLogic, which is used
        /// for tenant resolution. The literal "report" is passed to the base constructor alongside
        /// the extensibility, authorization, user and tenant services.
        /// </summary>
        public ReportModule(IReportDesignerLogic reportLogic, IJobManager jobManager, IAuthorizationLogic authenticationLogic,
            IUserLogic userLogic, ITenantLogic tenantLogic, IFusionLogic fusionLogic, IExtensibilityFactory extensibility)
			: base(extensibility, authenticationLogic, userLogic, tenantLogic, "report")
        {
            // Assigned before any route is registered because the handler lambdas read this field
            // when they run.
            reportDesignerLogic = reportLogic;
            this.jobManager = jobManager;
            #region Data source
            // Returns no categories: the result is only the TenantID that
            // UserPermissionModel.GetUserPermission resolves for the current user and the optional
            // route tenant.
            Get["/datasourcecategory/{tenantId?}"] = parameters =>
            {
                // A missing or empty tenant segment becomes null. Anything else goes through
                // Guid.Parse, so a malformed value throws here instead of falling back to null the
                // way ParseGuid would.
                Guid? tenantId = string.IsNullOrEmpty(parameters.tenantId) ? null : Guid.Parse(parameters.tenantId);
                return this.ExecuteInMornitoringContext(false, tenantId, () =>
                    Helper.UserPermissionModel.GetUserPermission(fusionLogic, Context, tenantId, false).TenantID);
            };

            // Takes both the tenant and the report key from the bound body, not from the route.
            Post["/loadDataSourceCategory/"] = parameters =>
            {
                var request = this.Bind<ReportDataSourceParameter>();
                return this.ExecuteInMornitoringContext(true, request, () => reportDesignerLogic.GetReportDataSourceCategories(request.TenantId, request.ReportKey));
            };
            // Same request shape as /loadDataSourceCategory, but it asks the logic for the dynamic
            // data source categories.
            Post["/loadDynamicDataSourceCategory/"] = parameters =>
            {
                var request = this.Bind<ReportDataSourceParameter>();
                return this.ExecuteInMornitoringContext(true, request, () => reportDesignerLogic.GetDynamicDataSourceCategories(request.TenantId, request.ReportKey));
            };
            // Passes the whole bound request plus a new, empty dictionary on every call, so
            // nothing is carried over between requests.
            Post["/loadPartialDataSourceCategory/"] = parameters =>
            {
                var request = this.Bind<ReportDataSourceParameter>();
                return this.ExecuteInMornitoringContext(true, request, () => reportDesignerLogic.GetPartialReportDataSourceCategories(request, new Dictionary<string, object>()));
            };
            // Returns the fields of the query source described by the bound
            // ReportDataSourceParameter.
            Post["/loadDataSourceFields/"] = parameters =>
            {
                var request = this.Bind<ReportDataSourceParameter>();
                return this.ExecuteInMornitoringContext(true, request, () => reportDesignerLogic.GetReportQuerySourceFields(request));
            };
            // Binds a paged request, so the logic receives the paging information together with
            // the selected report data.
            Post["/loadRelatedQuerySources"] = parameters =>
            {
                var report = this.Bind<ReportSelectedPagedRequest>();
                return this.ExecuteInMornitoringContext(true, report, () => reportDesignerLogic.LoadReportSelectedQuerySource(report));
            };
            #endregion

            #region Category
            // Kept in a variable because two routes use it: /category/{type}/{tenantId?} here and
            // /allCategories/{type}/{tenantId?} in the library section. The type segment is parsed
            // case-insensitively into CategoryType, so "report" and "Report" both match. The
            // optional tenant segment is passed as an object, which is null when absent, and the
            // permission lookup resolves it to the effective tenant.
            Func<dynamic, dynamic> getCategories = parameters => this.ExecuteInMornitoringContext(false, (object)parameters, () =>
                this.reportDesignerLogic.GetReportCategoryTreeStructure(Helper.UserPermissionModel.GetUserPermission(fusionLogic, Context, (object)parameters.tenantId).TenantID, ParseEnum<CategoryType>((string)parameters.type)));
            // Registered before the category-saving routes below, but it shares the getCategories
            // delegate with the later /allCategories route.
            Get["/category/{type}/{tenantId?}"] = getCategories;

            // get information about which categories is allowed to save
            Post["/allowedSavingCategories"] = parameters =>
            {
                // Only TenantId is read from the bound search criteria; its other fields play no
                // part in this call.
                var criteria = this.Bind<ReportDashboardSearchCriteria>();
                return this.ExecuteInMornitoringContext(false, criteria, () => this.reportDesignerLogic.GetAllowedSavingCategories(criteria.TenantId));
            };
            // get information about which sub-categories is allowed to save
            Post["/allowedSavingSubCategories"] = parameters =>
            {
                var criteria = this.Bind<ReportDashboardSearchCriteria>();
                // Same shape as /allowedSavingCategories, but it returns the sub-categories
                // instead.
                return this.ExecuteInMornitoringContext(false, criteria, () => this.reportDesignerLogic.GetAllowedSavingSubCategories(criteria.TenantId));
            };
            //get list subcategory by parent
            Get["/subcategory/{parentId}"] = parameters => this.ExecuteInMornitoringContext(false, (object)parameters, () => this.reportDesignerLogic.GetSubReportCategories(ParseGuid((string)parameters.parentId)));
            #endregion

            #region Save report
            // Full save. The only difference from /draft is the false saveAsDraft argument given
            // to ProcessSaveReport. Its result is wrapped by JsonUtcResult.CreateResponse
            // directly, with no ExecuteInMornitoringContext call at this level.
            Post["/"] = parameters =>
            {
                var reportParameter = this.Bind<ReportSavingParameter>();
                return JsonUtcResult.CreateResponse(ProcessSaveReport(reportParameter, false));  /* save report */
            };

            Post["/detectReportChange"] = parameters =>
            {
                var reportParameter = this.Bind<ReportSavingParameter>();
                // Passes IsSavingReport along with the key, report and section, so the same
                // endpoint serves both the check before a save and the check on other changes.
                return this.ExecuteInMornitoringContext(true, reportParameter, () => reportDesignerLogic.DetectReportChange(reportParameter.ReportKey, reportParameter.Report, reportParameter.Section, reportParameter.IsSavingReport));
            };
            Post["/calculatedField"] = parameters =>
            {
                var param = this.Bind<ReportCalculatedFieldParameter>();
                // Saves a single calculated field under the report identified by the bound
                // ReportKey.
                return this.ExecuteInMornitoringContext(true, param, () => reportDesignerLogic.SaveCalculatedField(param.ReportKey, param.CalculatedField));
            };
            // Uses Guid.Parse, so a malformed id throws. Compare the two routes below, whose
            // optional id goes through ParseGuid and becomes null.
            Get["/calculatedField/{calculatedFieldId}"] = parameters => this.ExecuteInMornitoringContext(true, (object)parameters, () => reportDesignerLogic.GetCalculatedField(Guid.Parse((string)parameters.calculatedFieldId)));
            // The id segment is optional, so a request without it reaches the logic with a null
            // id.
            Get["/hasReportUseCalculatedField/{calculatedFieldId?}"] = parameters => this.ExecuteInMornitoringContext(true, (object)parameters, () => reportDesignerLogic.IsFieldUsingInReport(ParseGuid((string)parameters.calculatedFieldId)));
            Get["/hasReportUseRelationship/{relationshipId?}"] = parameters => this.ExecuteInMornitoringContext(true, (object)parameters, () => reportDesignerLogic.IsRelationshipUsingInReport(ParseGuid((string)parameters.relationshipId)));
            // Binding happens inside the action here, so the second argument to
            // ExecuteInMornitoringContext is the raw route parameters rather than the bound body.
            // The delete result is wrapped by JsonUtcResult.CreateResponse inside the action.
            Post["/deleteReportCalculatedField"] = parameters => this.ExecuteInMornitoringContext(true, (object)parameters, () =>
            {
                var param = this.Bind<ReportCalculatedFieldParameter>();
                return JsonUtcResult.CreateResponse(reportDesignerLogic.DeleteReportCalculatedField(param.ReportKey, param.CalculatedField.Id));
            });
			//Save as draft
            Post["/draft"] = parameters => {
                // Draft save; it calls ProcessSaveReport with saveAsDraft set to true.
                var reportParameter = this.Bind<ReportSavingParameter>();
                return JsonUtcResult.CreateResponse(ProcessSaveReport(reportParameter, true));  /* save report */
            };

            // The action returns null, so the call runs with the bound report parameter but
            // produces no result data.
            Post["/cancel"] = parameters => {
                var reportParameter = this.Bind<ReportParameter>();
                return this.ExecuteInMornitoringContext(false, reportParameter, () => (object)null);
            };

            Post["/loadforedit"] = parameters =>{
                // Loads the stored definition by report key in the form the designer edits.
                var reportParameter = this.Bind<ReportParameter>();
                return this.ExecuteInMornitoringContext(true, reportParameter, () => reportDesignerLogic.GetReportDefinitionForDesigner(reportParameter.ReportKey));
            };

            #endregion

            #region Get report info

            // Kept in a variable because two routes use it: /{tenantId?} and
            // /allReports/{tenantId?}. It always asks for reports, never templates, by fixing Type
            // to CategoryType.Report in the search criteria. The tenant comes from the permission
            // lookup.
            Func<dynamic, dynamic> getReports = parameters => this.ExecuteInMornitoringContext(false, (object)parameters, () => reportDesignerLogic.GetReportsOrTemplates(new ReportDashboardSearchCriteria
                { TenantId = Helper.UserPermissionModel.GetUserPermission(fusionLogic, Context, (object)parameters.tenantId).TenantID, Type = CategoryType.Report }));
            // Because this pattern matches any single segment, it serves the list of reports
            // whenever no more specific route claims the path.
            Get["/{tenantId?}"] = getReports;

            // An anonymous object holding the raw id and version strings is passed as the second
            // argument. Either value may be null: /info/abc gives a null id, and /info/{id} with
            // no version gives a null version through ParseInt.
            Get["/info/{reportId}/{version?}"] = parameters =>
                this.ExecuteInMornitoringContext(false, new { parameters.reportId, parameters.version }, () => this.reportDesignerLogic.GetReportInformation(ParseGuid((string)parameters.reportId), ParseInt((string)parameters.version)));

            // reportId is required and parsed with Guid.Parse, so a malformed value throws.
            Get["/validateFilter/{reportId}"] = parameters => this.ExecuteInMornitoringContext(false, (object)parameters, () => reportDesignerLogic.ValidateFilter(Guid.Parse((string)parameters.reportId)));

            // Binds the body twice. The untyped binding is passed to ExecuteInMornitoringContext,
            // and the typed ReportHistoryParameter binding inside the action is what the logic
            // receives.
            Post["/history"] = parameters => this.ExecuteInMornitoringContext(false, (object)this.Bind(), () => this.reportDesignerLogic.LoadReportHistory(this.Bind<ReportHistoryParameter>()));
            // One route, two results. For /history/{id}/3 it returns the single version 3 of the
            // report; for /history/{id} with no version it returns the history list, through a
            // paged request with only ReportId set.
            Get["/history/{reportId}/{version?}"] = parameters =>
                this.ExecuteInMornitoringContext(false, new { parameters.reportId, parameters.version }, () =>
               {
                   int? version = null;
                   // A version that is not an integer, such as "v2", throws from int.Parse; only
                   // an absent or whitespace value falls through to the history list.
                   if (!string.IsNullOrWhiteSpace(parameters.version)) version = int.Parse(parameters.version);
                   Guid? reportId = ParseGuid((string)parameters.reportId);
                   // The cast to object gives both branches of the conditional a common type,
                   // because a single version and the history list are different types.
                   return version.HasValue ? (object)this.reportDesignerLogic.GetReportVersion(reportId, version.Value)
                       : this.reportDesignerLogic.LoadReportHistory(new ReportHistoryPagedRequest { ReportId = reportId });
               });

            // Toggles the given version. Although the route marks it optional, version must be
            // present and an integer here, because it goes through int.Parse and not ParseInt.
            Post["/version/{reportId}/{version?}"] = parameters =>
                this.ExecuteInMornitoringContext(false, new { parameters.reportId, parameters.version }, () =>
                    this.reportDesignerLogic.ToggleReportVersion(ParseGuid((string)parameters.reportId), int.Parse((string)parameters.version)));

            // Deletes one stored version. The same precondition applies: the version segment has
            // to parse as an integer.
            Delete["/history/{reportId}/{version?}"] = parameters =>
                this.ExecuteInMornitoringContext(false, new { parameters.reportId, parameters.version }, () =>
                   this.reportDesignerLogic.DeleteReportVersion(ParseGuid((string)parameters.reportId), int.Parse((string)parameters.version)));

            #endregion

            // Both the tenant and category segments are optional and go through ParseGuid, so
            // either may reach GetReportByCategory as null.
            Get["/tenants/{tenantId?}/categories/{categoryId?}/reports"] = parameters => this.ExecuteInMornitoringContext(false, (object)parameters, () => reportDesignerLogic.GetReportByCategory(ParseGuid((string)parameters.tenantId), ParseGuid((string)parameters.categoryId)));
            Post["/rename"] = parameters =>
            {
                var param = this.Bind<ReportRenamingParameter>();
                // Renames the report identified by the bound key to the bound Name.
                return this.ExecuteInMornitoringContext(false, param, () => reportDesignerLogic.RenameReport(param.ReportKey, param.Name));
            };
            Post["/delete"] = parameters =>
            {
                var report = this.Bind<ReportParameter>();
                // Deletes through DeleteReportWithAuthorizeHandler, using only the bound
                // ReportKey.
                return this.ExecuteInMornitoringContext(false, report, () => reportDesignerLogic.DeleteReportWithAuthorizeHandler(report.ReportKey));
            };

            #region Work with Fields
            #region Loading Fields
            Post["/loadQuerySources"] = parameters =>
            {
                var report = this.Bind<ReportDataSourceParameter>();
                // Makes the same logic call as /loadDataSourceCategory, with the same tenant and
                // key read from the bound body.
                return this.ExecuteInMornitoringContext(true, report, () => reportDesignerLogic.GetReportDataSourceCategories(report.TenantId, report.ReportKey));
            };
            #endregion

            Post["/validateReportName"] = parameters =>
            {
                var reportParameter = this.Bind<ReportDefinition>();
                // Binds a full ReportDefinition and hands it to ValidateReportName.
                return this.ExecuteInMornitoringContext(false, reportParameter, () => reportDesignerLogic.ValidateReportName(reportParameter));
            };

            Post["/validate"] = parameters =>
            {
                var reportParameter = this.Bind<ReportSavingParameter>();
                // Validates the whole saving parameter, including key, report and section, rather
                // than the report alone.
                return this.ExecuteInMornitoringContext(true, reportParameter, () => reportDesignerLogic.ValidateReport(reportParameter));
            };

            Post["/validateCycleRelationships"] = parameters =>
            {
                var reportParameter = this.Bind<List<Relationship>>();
                // The body is bound directly as a list of relationships and checked for cycles as
                // one set.
                return this.ExecuteInMornitoringContext(true, reportParameter, () => reportDesignerLogic.ValidateCycleRelationships(reportParameter));
            };

            Post["/validateFilterSyntax"] = parameters =>
            {
                var reportParameter = this.Bind<FilterSyntax>();
                // Binds a FilterSyntax object and passes it to ValidateFilterSyntax.
                return this.ExecuteInMornitoringContext(true, reportParameter, () => reportDesignerLogic.ValidateFilterSyntax(reportParameter));
            };

            Post["/validateFilterFieldsType"] = parameters =>
            {
                var reportSubCategoryParameter = this.Bind<ReportSubCategoryParameter>();
                // Only Report.ReportFilter from the bound parameter is checked, for a filter that
                // mixes aggregated and non-aggregated fields. The body must therefore carry a
                // Report.
                return this.ExecuteInMornitoringContext(true, reportSubCategoryParameter, () => reportDesignerLogic.ValidateFilterContainedAggregatedAndNonAggregatedFilterFields(reportSubCategoryParameter.Report.ReportFilter));
            };

            Post["/loadRelationships"] = parameters =>
            {
                var report = this.Bind<ReportCategorySelectedFieldsParameter>();
                // Loads relationships for the categories and selected fields carried by the bound
                // parameter.
                return this.ExecuteInMornitoringContext(true, report, () => reportDesignerLogic.LoadRelationships(report));
            };

            Post["/detectRelationshipsChange"] = parameters =>
            {
                var reportParameter = this.Bind<RelationshipPagedRequest>();
                // Binds a paged relationship request and passes it to
                // DectectRelationshipChangeByDataSource.
                return this.ExecuteInMornitoringContext(true, reportParameter, () => reportDesignerLogic.DectectRelationshipChangeByDataSource(reportParameter));
            };

            Post["/availableQuerySourceFields"] = parameters =>
            {
                var param = this.Bind<ReportRelatedParameter>();
                // Returns the data source categories for the related parameter. Unlike most field
                // routes, it passes false as the first argument.
                return this.ExecuteInMornitoringContext(false, param, () => reportDesignerLogic.GetSelectedReportDataSourceCategories(param));
            };

            Post["/loadJoinQuerySourceByRelationship"] = parameters =>
            {
                var param = this.Bind<ReportRelationshipParameter>();
                // Resolves the query source that is joined through the relationship in the bound
                // parameter.
                return this.ExecuteInMornitoringContext(false, param, () => reportDesignerLogic.GetJoinQuerySourceByRelationship(param));
            };

            // A missing or malformed reportId reaches GetReportMode as null.
            Get["/reportMode/{reportId?}"] = parameters => this.ExecuteInMornitoringContext(false, (object)parameters, () => reportDesignerLogic.GetReportMode(ParseGuid((string)parameters.reportId)));

            #endregion

            #region Filter

            Post["/loadFilter"] = parameters =>
            {
                var reportFilterParameter = this.Bind<ReportFilterParameter>();
                // Loads the report filter described by the bound ReportFilterParameter.
                return this.ExecuteInMornitoringContext(true, reportFilterParameter, () => reportDesignerLogic.GetReportFilter(reportFilterParameter));
            };

            Post["/filter/loadFields"] = parameters =>
            {
                var param = this.Bind<ReportLoadFilterFieldsParameter>();
                // Returns the fields that can be used in a filter.
                return this.ExecuteInMornitoringContext(true, param, () => reportDesignerLogic.GetFilterField(param));
            };

            Post["/loadFilterDataSource"] = parameters =>
            {
                var report = this.Bind<ReportSavingParameter>();
                // Binds a full saving parameter, because the filter field data sources are worked
                // out from the report being edited.
                return this.ExecuteInMornitoringContext(true, report, () => reportDesignerLogic.GetReportFilterFieldDataSources(report));
            };
            Post["/loadFilterComparisonFields"] = parameters =>
            {
                var param = this.Bind<ReportLoadFilterFieldsParameter>();
                // Shares its parameter type with /filter/loadFields but returns the fields
                // available for comparison.
                return this.ExecuteInMornitoringContext(true, param, () => reportDesignerLogic.GetReportFilterComparisonFields(param));
            };

            // The id is required; a malformed one throws from Guid.Parse.
            Get["/fieldProperties/{id}"] = parameters => this.ExecuteInMornitoringContext(false, (object)parameters, () => reportDesignerLogic.GetReportQuerySourceFieldDetail(Guid.Parse((string)parameters.id)));

            // Takes no input from the request; it returns the filter operator groups from the
            // logic.
            Get["/filter/operators"] = parameters => this.ExecuteInMornitoringContext(false, (object)parameters, () => reportDesignerLogic.GetReportFilterOperatorGroups());

            // Takes no input from the request; it returns the time periods offered for filters.
            Get["filter/timePeriods"] = parameters => this.ExecuteInMornitoringContext(false, (object)parameters, () => reportDesignerLogic.GetTimePeriods());

            //return the data format of the field based on type
            Get["filter/dataFormat/{dataType}"] = parameters => this.ExecuteInMornitoringContext(false, (object)parameters, () => reportDesignerLogic.GetFilterDataFormats((string)parameters.dataType));

            // Unlike the filter variant above, this one wraps the result in
            // JsonUtcResult.CreateResponse with an explicit HttpStatusCode.OK inside the action.
            Get["field/dataFormat/{dataType}"] = parameters => this.ExecuteInMornitoringContext(false, (object)parameters, () =>
                JsonUtcResult.CreateResponse(reportDesignerLogic.GetFieldDataFormats((string)parameters.dataType), HttpStatusCode.OK));

            Post["/validateRelationshipSyntax"] = parameters =>
            {
                var reportParameter = this.Bind<ReportSavingParameter>();
                // Checks relationship syntax on the bound Report only, always passing true as the
                // second argument.
                return this.ExecuteInMornitoringContext(true, reportParameter, () => reportDesignerLogic.ValidateRelationshipSyntax(reportParameter.Report, true));
            };

            #region Lazy Filter Viewer
            Post["/loadFilterFieldData"] = parameters =>
            {
                var report = this.Bind<ReportLazyFilterFieldDataParameter>();
                // Loads the data of one filter field for lazy loading in the filter viewer.
                return this.ExecuteInMornitoringContext(true, report, () => reportDesignerLogic.LoadReportFilterFieldData(report));
            };
            Post["/loadFilterFieldDataAsTree"] = parameters =>
            {
                var report = this.Bind<ReportLazyFilterFieldDataParameter>();
                // Same input as /loadFilterFieldData but asks for the data as a tree.
                return this.ExecuteInMornitoringContext(true, report, () => reportDesignerLogic.LoadReportFilterFieldDataAsTree(report));
            };
            Post["/loadPartialFilterFieldData"] = parameters =>
            {
                var report = this.Bind<ReportLazySubFilterFieldDataParameter>();
                // The sub-filter parameter type selects a different LoadReportFilterFieldData
                // overload from the one used by /loadFilterFieldData.
                return this.ExecuteInMornitoringContext(true, report, () => reportDesignerLogic.LoadReportFilterFieldData(report));
            };
            Post["/loadPartialFilterFieldDataAsTree"] = parameters =>
            {
                var report = this.Bind<ReportLazySubFilterFieldDataParameter>();
                // The tree variant for the sub-filter parameter type.
                return this.ExecuteInMornitoringContext(true, report, () => reportDesignerLogic.LoadReportFilterFieldDataAsTree(report));
            };
            Post["/loadAllFilterFieldsData"] = parameters =>
            {
                var report = this.Bind<ReportLazySubFilterFieldDataParameter>();
                // Navigates ReportParameter.Report.ReportFilter, so the body must supply every
                // level of that chain; a missing level throws a NullReferenceException.
                return this.ExecuteInMornitoringContext(true, report, () => reportDesignerLogic.GetAllFilterFieldsData(report.ReportParameter.Report.ReportFilter));
            };
            #endregion
            #endregion

            #region Function
            Post["/function/{functionMode}/{dataType}/{tenantId?}"] = parameters =>
            {
                // The tenant is read from the untyped bound data, not from the {tenantId?} route
                // segment.
                dynamic tenantData = this.Bind();
                // Any missing, empty or non-Guid value gives null. For example, "abc" fails
                // TryParse and becomes null, while a valid Guid string passes TryParse and is then
                // parsed again with Guid.Parse.
                Guid? tenantId = tenantData.tenantId == null
                    || String.IsNullOrEmpty(tenantData.tenantId.ToString())
                    || !Guid.TryParse(tenantData.tenantId.ToString(), out Guid result) ? null : (Guid?)Guid.Parse(tenantData.tenantId.ToString());

                // functionMode is parsed case-insensitively into ReportFunctionMode, and dataType
                // is passed through as a string. The tenant is resolved again through the
                // permission lookup before GetFunctionByDataType is called.
                return this.ExecuteInMornitoringContext(false, tenantId, action: () => reportDesignerLogic.GetFunctionByDataType(ParseEnum<ReportFunctionMode>((string)parameters.functionMode),
                    (string)parameters.dataType, UserPermissionModel.GetUserPermission(fusionLogic, Context, tenantId).TenantID));
            };
            #endregion
            #region Library/Files
            // Reuses the getReports delegate, so this route and /{tenantId?} return the same
            // result.
            Get["/allReports/{tenantId?}"] = getReports;

            // Reuses the getCategories delegate defined in the category section.
            Get["/allCategories/{type}/{tenantId?}"] = getCategories;

            Post["allCategories"] = parameters =>
            {
                var searchingParameter = this.Bind<ReportCategoriesSearchingParameter>();
                return this.ExecuteInMornitoringContext(false, searchingParameter, () => {
                    // The tenant is overwritten inside the action with the one the permission
                    // lookup resolves, so the search runs under that tenant and not necessarily
                    // the one the client sent.
                    searchingParameter.TenantId = Helper.UserPermissionModel.GetUserPermission(fusionLogic, Context, searchingParameter.TenantId).TenantID;
                    return this.reportDesignerLogic.GetReportsOrTemplates(searchingParameter);
                });
            };

            Post["/category"] = parameters =>
            {
                var category = this.Bind<ReportCategoryParameter>();
                // A non-empty OriginalName means rename; otherwise the category is added. For
                // example, a body with OriginalName "Sales" renames that category to the new name.
                return this.ExecuteInMornitoringContext(false, category, () => !string.IsNullOrEmpty(category.OriginalName) ? reportDesignerLogic.RenameReportCategory(category) : reportDesignerLogic.AddReportCategory(category));
            };

            Delete["/category/{reportCategoryId}"] = parameters =>
            {
                var category = this.Bind<ReportCategoryParameter>();
                // The category to delete comes from the route id. The bound body is only passed as
                // the second argument to ExecuteInMornitoringContext.
                return this.ExecuteInMornitoringContext(false, category, () => reportDesignerLogic.DeleteReportCategory(Guid.Parse((string)parameters.reportCategoryId)));
            };

            Post["/list"] = parameters =>
            {
                var report = this.Bind<ReportDashboardSearchCriteria>();
                // Returns reports or templates for the bound search criteria in a single call.
                return this.ExecuteInMornitoringContext(false, report, () => reportDesignerLogic.GetReportsOrTemplates(report));
            };

            Post["/list2"] = parameters =>
            {
                var report = this.Bind<ReportDashboardSearchCriteria>();
                return this.ExecuteInMornitoringContext(false, report, () =>
                {
                    // hashCode is passed by reference and paging by object reference. The response
                    // therefore carries whatever hash code GetReportsOrTemplates2 leaves behind
                    // and whatever entries it adds to the paging dictionary.
                    string hashCode = null;
                    var paging = new Dictionary<string, object>();
                    return new { Categories = reportDesignerLogic.GetReportsOrTemplates2(report, ref hashCode, paging), HashCode = hashCode, Paging = paging };
                });
            };

            Post["/search"] = parameters =>
            {
                var report = this.Bind<ReportDashboardSearchCriteria>();
                // Searches reports or templates with the same criteria type used by /list.
                return this.ExecuteInMornitoringContext(false, report, () => reportDesignerLogic.SearchReportsOrTemplates(report));
            };

            Post["/search2"] = parameters =>
            {
                var report = this.Bind<ReportDashboardSearchCriteria>();
                return this.ExecuteInMornitoringContext(false, report, () =>
                {
                    // The dictionary is returned as Paging after the call, so entries added by
                    // SearchReportsOrTemplates2 show up in the response.
                    var paging = new Dictionary<string, object>();
                    return new { Categories = reportDesignerLogic.SearchReportsOrTemplates2(report, paging), Paging = paging };
                });
            };

            Post["/copy"] = parameters => {
                var request = this.Bind<ReportCopyParameter>();
                // The copy result is wrapped by JsonUtcResult.CreateResponse inside the action.
                return this.ExecuteInMornitoringContext(false, request, () => JsonUtcResult.CreateResponse(reportDesignerLogic.CopyReport(request)));
            };

            Post["/move"] = parameters =>
            {
                var request = this.Bind<ReportCopyParameter>();
                // Move binds the same ReportCopyParameter as /copy.
                return this.ExecuteInMornitoringContext(false, request, () => reportDesignerLogic.MoveReport(request));
            };

            // templateType is parsed case-insensitively into TemplateType; a name that matches no
            // member throws from Enum.Parse.
            Get["/emailTemplates/{templateType}"] = parameters => this.ExecuteInMornitoringContext(false, (object)parameters, () => reportDesignerLogic.GetEmailTemplates(ParseEnum<TemplateType>((string)parameters.templateType)));

            Post["/validateCategoryName"] = parameters =>
            {
                var category = this.Bind<ReportedCategoryParameter>();
                // Binds a ReportedCategoryParameter, a different type from the
                // ReportCategoryParameter used when saving a category.
                return this.ExecuteInMornitoringContext(false, category, () => reportDesignerLogic.ValidateReportCategoryName(category));
            };

            // Returns the definition restricted to the ReportProperty named in the route, for
            // example one whose name matches the property segment regardless of case.
            Get["/reportByProperty/{reportId}/{property}"] = parameters => this.ExecuteInMornitoringContext(false, (object)parameters, () => reportDesignerLogic.GetReportDefinition(Guid.Parse((string)parameters.reportId), ParseEnum<ReportProperty>((string)parameters.property)));

            #region Schedule
            Post["/loadSubscriptions"] = parameters =>
            {
                var report = this.Bind<SubscriptionPagedRequest>();
                // Loads subscriptions as a paged request.
                return this.ExecuteInMornitoringContext(false, report, () => reportDesignerLogic.LoadReportSubscriptions(report));
            };
            Post["/subscriptions"] = parameters =>
            {
                var request = this.Bind<CreateReportSubscriptionRequest>();
                // Wraps the single bound subscription in a one-item list, because
                // UpdateReportSubscriptions takes a list.
                return this.ExecuteInMornitoringContext(false, request, () => JsonUtcResult.CreateResponse(reportDesignerLogic.UpdateReportSubscriptions(new List<Subscription> { request.ReportSubscription })));
            };
            Post["/subscription/validate"] = parameters =>
            {
                var subscription = this.Bind<ReportSubscription>();
                // Validates the bound subscription before it is saved.
                return this.ExecuteInMornitoringContext(false, subscription, () => this.reportDesignerLogic.ValidateReportSubscription(subscription));
            };
            #endregion

            Post["/detectSchemaChange"] = parameters =>
            {
                var reportParameter = this.Bind<ReportSavingParameter>();
                return this.ExecuteInMornitoringContext(true, reportParameter, () =>
                {
                    var invalidFields = new List<ReportFilterField>();
                    // invalidFields is filled through the ref argument. The response pairs the
                    // boolean status with that list, which stays empty unless the check adds
                    // entries to it.
                    bool status = reportDesignerLogic.CheckDifferentQuerySourceSchemas(reportParameter.Report, ref invalidFields);
                    return JsonUtcResult.CreateResponse(new { Success = status, InvalidFields = invalidFields });
                });
            };

            Post["/updateResults"] = parameters =>
            {
                var reportParameter = this.Bind<ReportSavingParameter>();
                // Updates the data model of the report identified by the key and wraps the result
                // with JsonUtcResult.CreateResponse.
                return this.ExecuteInMornitoringContext(true, reportParameter, () => JsonUtcResult.CreateResponse(reportDesignerLogic.UpdateReportDataModel(reportParameter.ReportKey, reportParameter.Report)));
            };

            Post["/advancedSearch"] = parameters =>
            {
                var parameter = this.Bind<ReportAdvancedSearchParameter>();
                // Calls the SearchReportsOrTemplates overload that takes the advanced search
                // parameter type.
                return this.ExecuteInMornitoringContext(false, parameter, () => reportDesignerLogic.SearchReportsOrTemplates(parameter));
            };

            Post["/loadAccesses"] = parameters =>
            {
                var report = this.Bind<AccessPagedRequest>();
                // Loads report access entries as a paged request.
                return this.ExecuteInMornitoringContext(false, report, () => reportDesignerLogic.LoadAccesses(report));
            };

            Post["/loadSchedules"] = parameters =>
            {
                var report = this.Bind<SubscriptionPagedRequest>();
                // Shares its paged request type with /loadSubscriptions but loads schedules.
                return this.ExecuteInMornitoringContext(false, report, () => reportDesignerLogic.LoadReportSchedules(report));
            };

            Post["/validateExistingField"] = parameters =>
            {
                var request = this.Bind<ReportExistingParameter>();
                // Checks whether the field described by the bound parameter already exists.
                return this.ExecuteInMornitoringContext(false, request, () => reportDesignerLogic.ValidateExistingField(request));
            };

            // Only the tenant comes from the route. The report, category and sub-category names
            // are read from the query string, and a missing name reaches the logic as null.
            Get["/reportId/{tenantId?}"] = parameters => this.ExecuteInMornitoringContext(false, (object)parameters, () => reportDesignerLogic.GetReportIdByReportNameAndCategoryName(new ReportValidation
                {
                    TenantId = ParseGuid((string)parameters.tenantId),
                    ReportName = (string)Request.Query.reportName,
                    CategoryName = (string)Request.Query.categoryName,
                    SubCategoryName = (string)Request.Query.subCategoryName
                }));

            Post["/validateExistingReport"] = parameters =>
            {
                var request = this.Bind<ReportIdListParameter>();
                // Checks a list of report ids in a single call.
                return this.ExecuteInMornitoringContext(false, request, () => reportDesignerLogic.ValidateExistingReport(request));
            };

            // The part id is required and parsed with Guid.Parse; the report id is optional and
            // may be null.
            Get["/reportPart/{id}/{reportId?}"] = parameters => this.ExecuteInMornitoringContext(false, (object)parameters, () => reportDesignerLogic.GetReportPartDefinition(Guid.Parse((string)parameters.id), ParseGuid((string)parameters.reportId)));

            // Lists the reports of the tenant, which may be null when the segment is missing or
            // malformed.
            Get["/reportsByTenant/{tenantId?}"] = parameters => this.ExecuteInMornitoringContext(false, (object)parameters, () => reportDesignerLogic.GetReportsByTenant(ParseGuid((string)parameters.tenantId)));

            // The tenant is parsed twice: once with TryParse for the second argument, where an
            // invalid value gives null, and once with ParseGuid for the logic call. The report id,
            // report name and part name come from the query string as raw strings.
            Get["/validateEmbeddedReport/{tenantId?}"] = parameters =>
                this.ExecuteInMornitoringContext(false,
                    Guid.TryParse((string)parameters.tenantId, out Guid x) ? x : null, () =>
                        reportDesignerLogic.ValidateEmbeddedReport((string)Request.Query.reportId, (string)Request.Query.reportName, (string)Request.Query.reportPartName, ParseGuid((string)parameters.tenantId)));

            Post["/updateRenderingTime"] = parameters =>
            {
                var renderingParameter = this.Bind<ReportRenderingTimeParameter>();
                // Stores the rendering time carried by the bound parameter.
                return this.ExecuteInMornitoringContext(false, renderingParameter, () => reportDesignerLogic.UpdateReportRenderingTime(renderingParameter));
            };

            // A missing or malformed reportId is passed on as null.
            Get["/isReportValid/{reportId?}"] = parameters => this.ExecuteInMornitoringContext(false, (object)parameters, () => reportDesignerLogic.IsReportValid(ParseGuid((string)parameters.reportId)));

            Post["/areReportsValid"] = parameters =>
            {
                var request = this.Bind<List<Guid>>();
                // The body is a plain list of report ids, all validated in one call.
                return this.ExecuteInMornitoringContext(false, request, () => reportDesignerLogic.AreReportsValid(request));
            };

            Post["/DeleteAllArchiveVersions"] = parameters =>
            {
                var request = this.Bind<Guid>();
                return this.ExecuteInMornitoringContext(false, request, () => reportDesignerLogic.DeleteAllArchivedVersionsOfReport());
            };

            Post["/printDraft"] = p =>
                {
                    var reportPartDraftViewModel = this.Bind<ReportPartDraftViewModel>();
                    // The bound draft view model is turned into a ReportDefinition by ToDraft
                    // before it is inserted as a draft.
                    return this.ExecuteInMornitoringContext(true, reportPartDraftViewModel, () => reportDesignerLogic.InsertReportAsDraft(ToDraft(reportPartDraftViewModel)));
                };

            // Returns a stored draft for printing; the id must be a well-formed Guid.
            Get["/printDraft/{id}"] = p => this.ExecuteInMornitoringContext(true, (object)p, () => reportDesignerLogic.GetReportDraftForPrinting(Guid.Parse((string)p.id)));

            // Returns the access priority for the given id; a malformed id throws.
            Get["/accessPriority/{id}"] = parameters => this.ExecuteInMornitoringContext(false, (object)parameters, () => reportDesignerLogic.GetReportingAccessPriority(Guid.Parse((string)parameters.id)));

			Post["/findByName"] = parameters =>
            {
                var request = this.Bind<FindReportOrReportPartByNameParameter>();
                // The lookup result is wrapped by JsonUtcResult.CreateResponse inside the action.
                return this.ExecuteInMornitoringContext(false, request, () => JsonUtcResult.CreateResponse(reportDesignerLogic.GetReportDefinitionByName(request)));
            };
            
            // Calls the one-argument GetReportPartDefinition, unlike /reportPart/{id}/{reportId?},
            // which also passes a report id.
            Get["/reportPart/crossfiltering/{id}"] = parameters => this.ExecuteInMornitoringContext(false, (object)parameters, () => reportDesignerLogic.GetReportPartDefinition(Guid.Parse((string)parameters.id)));

            // The report id comes from the route and null is always passed as the second argument.
            Get["/validateFilterFieldsType/{reportId}"] = parameters => this.ExecuteInMornitoringContext(false, (object)parameters, () => reportDesignerLogic.ValidateReportFilterContainedAggregatedAndNonAggregatedFilterFields(Guid.Parse((string)parameters.reportId), null));

            Post["/findBySourceIds"] = parameters =>
            {
                var request = this.Bind<FindReportsBySourceIdsParameters>();
                // Returns report definitions that reference any of the source ids in the bound
                // list.
                return this.ExecuteInMornitoringContext(true, request, () => reportDesignerLogic.GetReportDefinitionsBySourceId(request.SourceIds));
            };

            Post["/findReportPartsBySourceIds"] = parameters =>
            {
                var request = this.Bind<FindReportsBySourceIdsParameters>();
                // Same input as /findBySourceIds but returns report parts instead of reports.
                return this.ExecuteInMornitoringContext(true, request, () => reportDesignerLogic.GetReportPartDefinitionsBySourceId(request.SourceIds));
            };
            #endregion
        }

        /// <summary>
        /// Shared by the "/" and "/draft" routes, which differ only in saveAsDraft. There are two
        /// nested ExecuteInMornitoringContext calls: the outer one receives the whole saving
        /// parameter and the inner one receives the parsed tenant. All save options, such as
        /// SaveAs, IgnoreCheckChange, InsertWithAssignedId and OverrideCalculatedFields, are passed
        /// through to SaveReport unchanged.
        /// </summary>
        OperationResult ProcessSaveReport(ReportSavingParameter reportParameter, bool saveAsDraft)
        {
            return ExecuteInMornitoringContext(true, reportParameter, () =>
            {
                #region dynamic SaveReport

                Guid? tenantId = null;

                Guid parsedTenantId;
                // Formatting TenantId into a string lets TryParse handle it whatever its declared
                // type. A null value formats as an empty string, fails to parse and leaves
                // tenantId null.
                if (Guid.TryParse($"{reportParameter.TenantId}", out parsedTenantId)) tenantId = parsedTenantId;
                
                return this.ExecuteInMornitoringContext(true, tenantId, () => reportDesignerLogic.SaveReport(reportParameter.ReportKey, reportParameter.Report, reportParameter.Section, tenantId, saveAsDraft,
                    reportParameter.SaveAs, reportParameter.IgnoreCheckChange, reportParameter.InsertWithAssignedId, overrideCalculatedFields: reportParameter.OverrideCalculatedFields));

                #endregion
            });
        }

        // The draft to print: the report of the request under the request's report key.
        private static ReportDefinition ToDraft(ReportSavingParameter reportParameter)
        {
            var reportDefinition = reportParameter.Report;
            // When the key has no value, the draft gets Guid.Empty as its id, and the tenant is
            // copied from the same key.
            reportDefinition.Id = reportParameter.ReportKey.Key ?? Guid.Empty;
            reportDefinition.TenantId = reportParameter.ReportKey.TenantId;
            return reportDefinition;
        }

        /// <summary>
        /// Returns null for null, empty or malformed input instead of throwing; for example,
        /// "not-a-guid" gives null. Route handlers use it for ids that are optional.
        /// </summary>
        internal static Guid? ParseGuid(string value)
        {
            return Guid.TryParse(value, out Guid id) ? id : null;
        }

        /// <summary>
        /// Returns null when the text is not an integer or is out of range: "12" gives 12, while ""
        /// and "99999999999" both give null.
        /// </summary>
        private static int? ParseInt(string value)
        {
            return int.TryParse(value, out int number) ? number : null;
        }

        /// <summary>
        /// Case-insensitive, so "report" and "REPORT" both match a member named Report. A name that
        /// matches no member throws ArgumentException, and a null value throws
        /// ArgumentNullException.
        /// </summary>
        private static T ParseEnum<T>(string value) where T : struct
        {
            return (T)Enum.Parse(typeof(T), value, true);
        }
    }
}
