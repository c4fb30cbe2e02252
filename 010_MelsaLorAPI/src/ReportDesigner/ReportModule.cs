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

namespace MelsaLor.API.ReportDesigner
{
    public partial class ReportModule : TelteraModule
    {
        private readonly IReportDesignerLogic reportDesignerLogic;
        private readonly IJobManager jobManager;

        public ReportModule(IReportDesignerLogic reportLogic, IJobManager jobManager, IAuthorizationLogic authenticationLogic,
            IUserLogic userLogic, ITenantLogic tenantLogic, IFusionLogic fusionLogic, IExtensibilityFactory extensibility)
			: base(extensibility, authenticationLogic, userLogic, tenantLogic, "report")
        {
            reportDesignerLogic = reportLogic;
            this.jobManager = jobManager;
            #region Data source
            Get["/datasourcecategory/{tenantId?}"] = parameters =>
            {
                Guid? tenantId = string.IsNullOrEmpty(parameters.tenantId) ? null : Guid.Parse(parameters.tenantId);
                return this.ExecuteInMornitoringContext(false, tenantId, () =>
                    Helper.UserPermissionModel.GetUserPermission(fusionLogic, Context, tenantId, false).TenantID);
            };

            Post["/loadDataSourceCategory/"] = parameters =>
            {
                var request = this.Bind<ReportDataSourceParameter>();
                return this.ExecuteInMornitoringContext(true, request, () => reportDesignerLogic.LoadDataSourceCategoryPermission(request));
            };
            Post["/loadDynamicDataSourceCategory/"] = parameters =>
            {
                var request = this.Bind<ReportDataSourceParameter>();
                return this.ExecuteInMornitoringContext(true, request, () => reportDesignerLogic.TryLoadDynamicDataSourceCategoryPermission(request));
            };
            Post["/loadPartialDataSourceCategory/"] = parameters =>
            {
                var request = this.Bind<ReportDataSourceParameter>();
                return this.ExecuteInMornitoringContext(true, request, () => reportDesignerLogic.LoadPartialDataSourceCategoryPermission(request));
            };
            Post["/loadDataSourceFields/"] = parameters =>
            {
                var request = this.Bind<ReportDataSourceParameter>();
                return this.ExecuteInMornitoringContext(true, request, () => reportDesignerLogic.LoadDataSourceFieldsPermission(request));
            };
            Post["/loadRelatedQuerySources"] = parameters =>
            {
                var report = this.Bind<ReportSelectedPagedRequest>();
                return this.ExecuteInMornitoringContext(true, report, () => reportDesignerLogic.LoadRelatedQuerySources(report));
            };
            #endregion

            #region Category
            Get["/category/{type}/{tenantId?}"] = parameters => this.ExecuteInMornitoringContext(false, (object)parameters, () =>
                this.reportDesignerLogic.LoadReportCategoriesByAccessPriority(Helper.UserPermissionModel.GetUserPermission(fusionLogic, Context, parameters.tenantId)));

            // get information about which categories is allowed to save
            Post["/allowedSavingCategories"] = parameters =>
            {
                var criteria = this.Bind<ReportDashboardSearchCriteria>();
                return this.ExecuteInMornitoringContext(false, criteria, () => this.reportDesignerLogic.GetAllowedSavingCategories(criteria.TenantId));
            };
            // get information about which sub-categories is allowed to save
            Post["/allowedSavingSubCategories"] = parameters =>
            {
                var criteria = this.Bind<ReportDashboardSearchCriteria>();
                return this.ExecuteInMornitoringContext(false, criteria, () => this.reportDesignerLogic.GetAllowedSavingSubCategories(criteria.TenantId));
            };
            //get list subcategory by parent
            Get["/subcategory/{parentId}"] = parameters => this.ExecuteInMornitoringContext(false, (object)parameters, () => this.reportDesignerLogic.LoadSubCategories(parameters.parentId));
            #endregion

            #region Save report
            Post["/"] = parameters =>
            {
                var reportParameter = this.Bind<ReportSavingParameter>();
                return JsonUtcResult.CreateResponse(ProcessSaveReport(reportParameter, false));  /* save report */
            };

            Post["/detectReportChange"] = parameters =>
            {
                var reportParameter = this.Bind<ReportSavingParameter>();
                return this.ExecuteInMornitoringContext(true, reportParameter, () => reportDesignerLogic.DetectReportChange(reportParameter));
            };
            Post["/calculatedField"] = parameters =>
            {
                var param = this.Bind<ReportCalculatedFieldParameter>();
                return this.ExecuteInMornitoringContext(true, param, () => reportDesignerLogic.AddCalculatedField(param));
            };
            Get["/calculatedField/{calculatedFieldId}"] = parameters => this.ExecuteInMornitoringContext(true, (object)parameters, () => reportDesignerLogic.GetCalculatedField(parameters.calculatedFieldId));
            Get["/hasReportUseCalculatedField/{calculatedFieldId?}"] = parameters => this.ExecuteInMornitoringContext(true, (object)parameters, () => reportDesignerLogic.ReportUsesCalculatedField(parameters.calculatedFieldId));
            Get["/hasReportUseRelationship/{relationshipId?}"] = parameters => this.ExecuteInMornitoringContext(true, (object)parameters, () => reportDesignerLogic.ReportUsesRelationship(parameters.relationshipId));
            Post["/deleteReportCalculatedField"] = parameters => this.ExecuteInMornitoringContext(true, (object)parameters, () =>
            {
                var param = this.Bind<ReportCalculatedFieldParameter>();
                return JsonUtcResult.CreateResponse(reportDesignerLogic.DeleteReportCalculatedField(param.ReportKey, param.CalculatedField.Id));
            });
			//Save as draft
            Post["/draft"] = parameters => {
                var reportParameter = this.Bind<ReportSavingParameter>();
                return JsonUtcResult.CreateResponse(ProcessSaveReport(reportParameter, true));  /* save report */
            };

            Post["/cancel"] = parameters => {
                var reportParameter = this.Bind<ReportParameter>();
                return this.ExecuteInMornitoringContext(false, reportParameter, () => (object)null);
            };

            Post["/loadforedit"] = parameters =>{
                var reportParameter = this.Bind<ReportParameter>();
                return this.ExecuteInMornitoringContext(true, reportParameter, () => reportDesignerLogic.LoadReportForEdit(reportParameter));
            };

            #endregion

            #region Get report info

            Get["/{tenantId?}"] = parameters => this.ExecuteInMornitoringContext(false, (object)parameters, () => reportDesignerLogic.LoadReportsByAccessPriority(
                Helper.UserPermissionModel.GetUserPermission(fusionLogic, Context, parameters.tenantId)));

            Get["/info/{reportId}/{version?}"] = parameters =>
                this.ExecuteInMornitoringContext(false, new { parameters.reportId, parameters.version }, () => this.reportDesignerLogic.GetInformationReport(parameters.reportId, parameters.version));

            Get["/validateFilter/{reportId}"] = parameters => this.ExecuteInMornitoringContext(false, (object)parameters, () => reportDesignerLogic.ValidateAvailabilityRequireFilters(parameters.reportId));

            Post["/history"] = parameters => this.ExecuteInMornitoringContext(false, (object)this.Bind(), () => this.reportDesignerLogic.LoadDesignReportHistory(this.Bind<ReportHistoryParameter>()));
            Get["/history/{reportId}/{version?}"] = parameters =>
                this.ExecuteInMornitoringContext(false, new { parameters.reportId, parameters.version }, () =>
               {
                   int? version = null;
                   if (!string.IsNullOrWhiteSpace(parameters.version)) version = int.Parse(parameters.version);
                   return this.reportDesignerLogic.LoadReportHistory(parameters.reportId, version);
               });

            Post["/version/{reportId}/{version?}"] = parameters =>
                this.ExecuteInMornitoringContext(false, new { parameters.reportId, parameters.version }, () =>
                    this.reportDesignerLogic.ToggleReportVersion(parameters.reportId, parameters.version));

            Delete["/history/{reportId}/{version?}"] = parameters =>
                this.ExecuteInMornitoringContext(false, new { parameters.reportId, parameters.version }, () =>
                   this.reportDesignerLogic.DeleteReportHistory(parameters.reportId, parameters.version));

            #endregion

            Get["/tenants/{tenantId?}/categories/{categoryId?}/reports"] = parameters => this.ExecuteInMornitoringContext(false, (object)parameters, () => reportDesignerLogic.LoadReportsByCategory(parameters.tenantId, parameters.categoryId));
            Post["/rename"] = parameters =>
            {
                var param = this.Bind<ReportRenamingParameter>();
                return this.ExecuteInMornitoringContext(false, param, () => reportDesignerLogic.RenameReportName(reportDesignerLogic.PopulateReportType<ReportRenamingParameter>(param)));
            };
            Post["/delete"] = parameters =>
            {
                var report = this.Bind<ReportSelectedPagedRequest>();
                return this.ExecuteInMornitoringContext(false, report, () => reportDesignerLogic.DeleteReports(reportDesignerLogic.PopulateReportParameterFromReportFilter(report)));
            };

            #region Work with Fields
            #region Loading Fields
            Post["/loadQuerySources"] = parameters =>
            {
                var report = this.Bind<ReportCategoryParameter>();
                return this.ExecuteInMornitoringContext(true, report, () => reportDesignerLogic.LoadQuerySources(report));
            };
            #endregion

            Post["/validateReportName"] = parameters =>
            {
                var reportParameter = this.Bind<ReportParameter>();
                return this.ExecuteInMornitoringContext(false, reportParameter, () => reportDesignerLogic.ValidateVariableReportName(reportParameter));
            };

            Post["/validate"] = parameters =>
            {
                var reportParameter = this.Bind<ReportParameter>();
                return this.ExecuteInMornitoringContext(true, reportParameter, () => reportDesignerLogic.ValidateFormula(reportParameter));
            };

            Post["/validateCycleRelationships"] = parameters =>
            {
                var reportParameter = this.Bind<ReportParameter>();
                return this.ExecuteInMornitoringContext(true, reportParameter, () => reportDesignerLogic.ValidateCycleRelationshipsPermission(reportParameter));
            };

            Post["/validateFilterSyntax"] = parameters =>
            {
                var reportParameter = this.Bind<ReportParameter>();
                return this.ExecuteInMornitoringContext(true, reportParameter, () => reportDesignerLogic.ValidateFilterSyntax(reportParameter));
            };

            Post["/validateFilterFieldsType"] = parameters =>
            {
                var reportSubCategoryParameter = this.Bind<ReportSubCategoryParameter>();
                return this.ExecuteInMornitoringContext(true, reportSubCategoryParameter, () => reportDesignerLogic.ValidateFilterFields(reportDesignerLogic.ConvertToReportParameter(reportSubCategoryParameter)));
            };

            Post["/loadRelationships"] = parameters =>
            {
                var report = this.Bind<ReportCategorySelectedFieldsParameter>();
                return this.ExecuteInMornitoringContext(true, report, () => reportDesignerLogic.LoadRelationships(report));
            };

            Post["/detectRelationshipsChange"] = parameters =>
            {
                var reportParameter = this.Bind<ReportSavingParameter>();
                return this.ExecuteInMornitoringContext(true, reportParameter, () => reportDesignerLogic.DetectRelationshipChange(reportParameter));
            };

            Post["/availableQuerySourceFields"] = parameters =>
            {
                var param = this.Bind<ReportRelatedParameter>();
                return this.ExecuteInMornitoringContext(false, param, () => reportDesignerLogic.LoadRelatedQuerySourceFields(param));
            };

            Post["/loadJoinQuerySourceByRelationship"] = parameters =>
            {
                var param = this.Bind<ReportRelationshipParameter>();
                return this.ExecuteInMornitoringContext(false, param, () => reportDesignerLogic.LoadJoinQuerySourceByRelationship(param));
            };

            Get["/reportMode/{reportId?}"] = parameters => this.ExecuteInMornitoringContext(false, (object)parameters, () => reportDesignerLogic.GetReportMode(parameters.reportId));

            #endregion

            #region Filter

            Post["/loadFilter"] = parameters =>
            {
                var reportFilterParameter = this.Bind<ReportFilterParameter>();
                return this.ExecuteInMornitoringContext(true, reportFilterParameter, () => reportDesignerLogic.GetFilter(reportFilterParameter));
            };

            Post["/filter/loadFields"] = parameters =>
            {
                var param = this.Bind<ReportLoadFilterFieldsParameter>();
                return this.ExecuteInMornitoringContext(true, param, () => reportDesignerLogic.LoadFilterFields(param));
            };

            Post["/loadFilterDataSource"] = parameters =>
            {
                var report = this.Bind<ReportFilterParameter>();
                return this.ExecuteInMornitoringContext(true, report, () => reportDesignerLogic.LoadFilterDataSource(report));
            };
            Post["/loadFilterComparisonFields"] = parameters =>
            {
                var param = this.Bind<ReportLoadFilterFieldsParameter>();
                return this.ExecuteInMornitoringContext(true, param, () => reportDesignerLogic.LoadFilterComparisonFields(param));
            };

            Get["/fieldProperties/{id}"] = parameters => this.ExecuteInMornitoringContext(false, (object)parameters, () => reportDesignerLogic.LoadFieldProperty(parameters));

            Get["/filter/operators"] = parameters => this.ExecuteInMornitoringContext(false, (object)parameters, () => reportDesignerLogic.LoadFilterOperators());

            Get["filter/timePeriods"] = parameters => this.ExecuteInMornitoringContext(false, (object)parameters, () => reportDesignerLogic.LoadFilterTimePeriods());

            //return the data format of the field based on type
            Get["filter/dataFormat/{dataType}"] = parameters => this.ExecuteInMornitoringContext(false, (object)parameters, () => reportDesignerLogic.GetDataFormat(parameters));

            Get["field/dataFormat/{dataType}"] = parameters => this.ExecuteInMornitoringContext(false, (object)parameters, () =>
                JsonUtcResult.CreateResponse(reportDesignerLogic.GetDataFormat(parameters), HttpStatusCode.OK));

            Post["/validateRelationshipSyntax"] = parameters =>
            {
                var reportParameter = this.Bind<ReportSavingParameter>();
                return this.ExecuteInMornitoringContext(true, reportParameter, () => reportDesignerLogic.ValidateRelationshipSyntax(reportParameter));
            };

            #region Lazy Filter Viewer
            Post["/loadFilterFieldData"] = parameters =>
            {
                var report = this.Bind<ReportLazyFilterFieldDataParameter>();
                return this.ExecuteInMornitoringContext(true, report, () => reportDesignerLogic.GetFilterFieldDistinctData(report));
            };
            Post["/loadFilterFieldDataAsTree"] = parameters =>
            {
                var report = this.Bind<ReportLazyFilterFieldDataParameter>();
                return this.ExecuteInMornitoringContext(true, report, () => reportDesignerLogic.LoadFilterFieldDataAsTree(report));
            };
            Post["/loadPartialFilterFieldData"] = parameters =>
            {
                var report = this.Bind<ReportLazySubFilterFieldDataParameter>();
                return this.ExecuteInMornitoringContext(true, report, () => reportDesignerLogic.GetPartialFilterFieldDistinctData(report));
            };
            Post["/loadPartialFilterFieldDataAsTree"] = parameters =>
            {
                var report = this.Bind<ReportLazySubFilterFieldDataParameter>();
                return this.ExecuteInMornitoringContext(true, report, () => reportDesignerLogic.LoadPartialFilterFieldDataAsTree(report));
            };
            Post["/loadAllFilterFieldsData"] = parameters =>
            {
                var report = this.Bind<ReportLazySubFilterFieldDataParameter>();
                return this.ExecuteInMornitoringContext(true, report, () => reportDesignerLogic.LoadAllFilterFieldsData(report));
            };
            #endregion
            #endregion

            #region Function
            Post["/function/{functionMode}/{dataType}/{tenantId?}"] = parameters =>
            {
                dynamic tenantData = this.Bind();
                Guid? tenantId = tenantData.tenantId == null
                    || String.IsNullOrEmpty(tenantData.tenantId.ToString())
                    || !Guid.TryParse(tenantData.tenantId.ToString(), out Guid result) ? null : (Guid?)Guid.Parse(tenantData.tenantId.ToString());

                return this.ExecuteInMornitoringContext(false, tenantId, action: () => UserPermissionModel.GetUserPermission(fusionLogic, Context).TenantID);
            };
            #endregion
            #region Library/Files
            Get["/allReports/{tenantId?}"] = parameters => this.ExecuteInMornitoringContext(false, (object)parameters, () => reportDesignerLogic.LoadReportsByAccessPriority(
                Helper.UserPermissionModel.GetUserPermission(fusionLogic, Context, parameters.tenantId)));

            Get["/allCategories/{type}/{tenantId?}"] = parameters => this.ExecuteInMornitoringContext(false, (object)parameters, () =>
                this.reportDesignerLogic.LoadReportCategoriesByAccessPriority(Helper.UserPermissionModel.GetUserPermission(fusionLogic, Context, parameters.tenantId)));

            Post["allCategories"] = parameters =>
            {
                var searchingParameter = this.Bind<ReportCategoriesSearchingParameter>();
                return this.ExecuteInMornitoringContext(false, searchingParameter, () => this.reportDesignerLogic.LoadReportsByAccessPriority(
                    Helper.UserPermissionModel.GetUserPermission(fusionLogic, Context, searchingParameter.TenantId), searchingParameter.Type, searchingParameter.ModifiedDateFilter != null ? (DateTime)searchingParameter.ModifiedDateFilter : default(DateTime), searchingParameter.SelectedFields));
            };

            Post["/category"] = parameters =>
            {
                var category = this.Bind<ReportCategoryParameter>();
                return this.ExecuteInMornitoringContext(false, category, () => !string.IsNullOrEmpty(category.OriginalName) ? reportDesignerLogic.RenameReportCategory(category) : reportDesignerLogic.AddReportCategory(category));
            };

            Delete["/category/{reportCategoryId}"] = parameters =>
            {
                var category = this.Bind<ReportCategoryParameter>();
                return this.ExecuteInMornitoringContext(false, category, () => reportDesignerLogic.DeleteReportCategory(category));
            };

            Post["/list"] = parameters =>
            {
                var report = this.Bind<ReportSelectedPagedRequest>();
                return this.ExecuteInMornitoringContext(false, report, () => reportDesignerLogic.LoadReportsByAccessPriority(report));
            };

            Post["/list2"] = parameters =>
            {
                var report = this.Bind<ReportSelectedPagedRequest>();
                return this.ExecuteInMornitoringContext(false, report, () => reportDesignerLogic.LoadReportsByAccessPriority2(report));
            };

            Post["/search"] = parameters =>
            {
                var report = this.Bind<ReportSelectedPagedRequest>();
                return this.ExecuteInMornitoringContext(false, report, () => reportDesignerLogic.LoadReportsByAccessPriority(report));
            };

            Post["/search2"] = parameters =>
            {
                var report = this.Bind<ReportSelectedPagedRequest>();
                return this.ExecuteInMornitoringContext(false, report, () => reportDesignerLogic.LoadReportsByAccessPriority2(report));
            };

            Post["/copy"] = parameters => {
                var request = (ReportCopyParameter)this.Bind();
                return this.ExecuteInMornitoringContext(false, request, () => JsonUtcResult.CreateResponse(reportDesignerLogic.Copy(request)));
            };

            Post["/move"] = parameters =>
            {
                var request = this.Bind<ReportCopyParameter>();
                return this.ExecuteInMornitoringContext(false, request, () => reportDesignerLogic.Move(request));
            };

            Get["/emailTemplates/{templateType}"] = parameters => this.ExecuteInMornitoringContext(false, (object)parameters, () => reportDesignerLogic.GetEmailTemplates(parameters.templateType, dynamicTemplatesEnabled));

            Post["/validateCategoryName"] = parameters =>
            {
                var category = this.Bind<ReportedCategoryParameter>();
                return this.ExecuteInMornitoringContext(false, category, () => reportDesignerLogic.ValidateCategoryName(category));
            };

            Get["/reportByProperty/{reportId}/{property}"] = parameters => this.ExecuteInMornitoringContext(false, (object)parameters, () => reportDesignerLogic.GetReportProperty(parameters.reportId, parameters.property));

            #region Schedule
            Post["/loadSubscriptions"] = parameters =>
            {
                var report = this.Bind<ReportSelectedPagedRequest>();
                return this.ExecuteInMornitoringContext(false, report, () => reportDesignerLogic.LoadSubscriptions(report));
            };
            Post["/subscriptions"] = parameters =>
            {
                var request = this.Bind<CreateReportSubscriptionRequest>();
                return this.ExecuteInMornitoringContext(false, request, () => JsonUtcResult.CreateResponse(reportDesignerLogic.HandleSubscription(request.ReportSubscription, request.CurrentUser, request.ReportFormat)));
            };
            Post["/subscription/validate"] = parameters =>
            {
                var subscription = this.Bind<ReportSubscription>();
                return this.ExecuteInMornitoringContext(false, subscription, () => this.reportDesignerLogic.ValidateSubscription(subscription));
            };
            #endregion

            Post["/detectSchemaChange"] = parameters =>
            {
                var reportParameter = this.Bind<ReportSavingParameter>();
                return this.ExecuteInMornitoringContext(true, reportParameter, () => JsonUtcResult.CreateResponse(reportDesignerLogic.DetectSchemaChange(reportParameter)));
            };

            Post["/updateResults"] = parameters =>
            {
                var reportParameter = this.Bind<ReportSavingParameter>();
                return this.ExecuteInMornitoringContext(true, reportParameter, () => JsonUtcResult.CreateResponse(reportDesignerLogic.UpdateResults(reportParameter)));
            };

            Post["/advancedSearch"] = parameters =>
            {
                var parameter = this.Bind<ReportAdvancedSearchParameter>();
                return this.ExecuteInMornitoringContext(false, parameter, () => reportDesignerLogic.LoadSearchReport(parameter). SetPermission(Helper.UserPermissionModel.GetUserPermission(fusionLogic, Context)));
            };

            Post["/loadAccesses"] = parameters =>
            {
                var report = this.Bind<ReportSelectedPagedRequest>();
                return this.ExecuteInMornitoringContext(false, report, () => reportDesignerLogic.LoadAccesses(report));
            };

            Post["/loadSchedules"] = parameters =>
            {
                var report = this.Bind<ReportSelectedPagedRequest>();
                return this.ExecuteInMornitoringContext(false, report, () => reportDesignerLogic.LoadSchedules(report));
            };

            Post["/validateExistingField"] = parameters =>
            {
                var request = this.Bind<ReportExistingParameter>();
                return this.ExecuteInMornitoringContext(false, request, () => reportDesignerLogic.ValidateExistingReport(request));
            };

            Get["/reportId/{tenantId?}"] = parameters => this.ExecuteInMornitoringContext(false, (object)parameters, () => reportDesignerLogic.GetSampleReport(parameters.tenantId));

            Post["/validateExistingReport"] = parameters =>
            {
                var request = this.Bind<ReportIdListParameter>();
                return this.ExecuteInMornitoringContext(false, request, () => reportDesignerLogic.ValidateExistingReport(request));
            };

            Get["/reportPart/{id}/{reportId?}"] = parameters => this.ExecuteInMornitoringContext(false, (object)parameters, () => reportDesignerLogic.LoadReportPartById((Guid)parameters.id));

            Get["/reportsByTenant/{tenantId?}"] = parameters => this.ExecuteInMornitoringContext(false, (object)parameters, () => reportDesignerLogic.LoadReportsByTenant(parameters.tenantId != null ? (Guid?)Guid.Parse(parameters.tenantId) : null));

            Get["/validateEmbeddedReport/{tenantId?}"] = parameters =>
                this.ExecuteInMornitoringContext(false,
                    Guid.TryParse((string)parameters.tenantId, out Guid x) ? (object)x : null, () =>
                        reportDesignerLogic.GetBadEmbeddedReportFilter((Context.Items[Const.CONTEXT_USER_INFO_KEY] as UserInformation)?.Identifier.UserName, tenantId: x));

            Post["/updateRenderingTime"] = parameters =>
            {
                var renderingParameter = this.Bind<ReportRenderingTimeParameter>();
                return this.ExecuteInMornitoringContext(false, renderingParameter, () => reportDesignerLogic.UpdateRenderingTime(renderingParameter));
            };

            Get["/isReportValid/{reportId?}"] = parameters => this.ExecuteInMornitoringContext(false, (object)parameters, () => reportDesignerLogic.IsReportValid(parameters.reportId));

            Post["/areReportsValid"] = parameters =>
            {
                var request = this.Bind<List<Guid>>();
                return this.ExecuteInMornitoringContext(false, request, () => reportDesignerLogic.IsReportValid(request));
            };

            Post["/DeleteAllArchiveVersions"] = parameters =>
            {
                var request = this.Bind<Guid>();
                return this.ExecuteInMornitoringContext(false, request, () => reportDesignerLogic.DeleteAllArchiveVersions(request));
            };

            Post["/printDraft"] = p =>
                {
                    var reportPartDraftViewModel = this.Bind<ReportPartDraftViewModel>();
                    return this.ExecuteInMornitoringContext(true, reportPartDraftViewModel, () => reportDesignerLogic.GetPrintDraft(reportPartDraftViewModel));
                };

            Get["/printDraft/{id}"] = p => this.ExecuteInMornitoringContext(true, (object)p, () => reportDesignerLogic.GetPrintDraft(p));

            Get["/accessPriority/{id}"] = parameters => this.ExecuteInMornitoringContext(false, (object)parameters, () => reportDesignerLogic.GetReportAccessPriority(parameters.id));

			Post["/findByName"] = parameters =>
            {
                var request = this.Bind<FindReportOrReportPartByNameParameter>();
                return this.ExecuteInMornitoringContext(false, request, () => JsonUtcResult.CreateResponse(reportDesignerLogic.FindByName(request)));
            };
            
            Get["/reportPart/crossfiltering/{id}"] = parameters => this.ExecuteInMornitoringContext(false, (object)parameters, () => reportDesignerLogic.LoadReportPartById((Guid)parameters.id));

            Get["/validateFilterFieldsType/{reportId}"] = parameters => this.ExecuteInMornitoringContext(false, (object)parameters, () => reportDesignerLogic.ValidateFilterFields(parameters.reportId));

            Post["/findBySourceIds"] = parameters =>
            {
                var request = this.Bind<FindReportsBySourceIdsParameters>();
                return this.ExecuteInMornitoringContext(true, request, () => reportDesignerLogic.FindReportsBySourceIds(request));
            };

            Post["/findReportPartsBySourceIds"] = parameters =>
            {
                var request = this.Bind<FindReportsBySourceIdsParameters>();
                return this.ExecuteInMornitoringContext(true, request, () => reportDesignerLogic.FindReportPartsBySourceIds(request));
            };
            #endregion
        }

        OperationResult ProcessSaveReport(ReportSavingParameter reportParameter, bool saveAsDraft)
        {
            return ExecuteInMornitoringContext(true, reportParameter, () =>
            {
                #region dynamic SaveReport

                Guid? tenantId = null;

                Guid parsedTenantId;
                if (Guid.TryParse($"{reportParameter.TenantId}", out parsedTenantId)) tenantId = parsedTenantId;
                
                return this.ExecuteInMornitoringContext(true, tenantId, () => reportDesignerLogic.SaveReport(reportParameter, tenantId, saveAsDraft));

                #endregion
            });
        }
    }
}
