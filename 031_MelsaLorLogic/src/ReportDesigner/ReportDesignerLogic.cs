/*
 * Validates report definitions for the report designer and resolves the categories they are filed
 * under. ValidateReport(ReportSavingParameter) assigns the report id, authorizes the caller and
 * rebuilds the fields. It then runs the core ValidateReport chain: copies are skipped, duplicate
 * names are checked, a matching hash returns early, and otherwise relationship, data source, part,
 * filter, header/footer, access and margin checks run before the hash is cached.
 * ValidateExistingReportName authorizes through report handlers and then calls ValidateReportName,
 * which reports problems as TelteraModelException entries on the Name field. Two category helpers
 * look a category up by id or by name and create it when none is found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Core.Factories;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Framework.Models.Permissions;
using MelsaLor.Framework.Models.Permissions.Reports;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.CustomConfiguration;
using MelsaLor.Core.QueryEngine;
using MelsaLor.Logic.Contracts;
using MelsaLor.Core.Utility;
using MelsaLor.Resource;
using MelsaLor.Logic.Authorization;
using MelsaLor.Logic.Authorization.AuthorizeHandler;
using MelsaLor.Logic.Authorization.AuthorizeHandler.ReportAccess;
using MelsaLor.Logic.Authorization.AuthorizeHandler.ReportAccess.Handler;

namespace MelsaLor.Logic.ReportDesigner
{
    public partial class ReportDesignerLogic : BusinessLogicBase, IReportDesignerLogic
    {
        /// <summary>
        /// The query tree executor and builder are not set here; they come only through their
        /// property setters. A null adhocConfig falls back to the shared AdHocConfig.Instance.
        /// </summary>
        public ReportDesignerLogic(IExtensibilityFactory extensibility, IAdvancedSettingLogic advancedSettingLogic, ISubscriptionLogic subscriptionLogic, IAccessRightLogic accessRightLogic, IAdHocConfig adhocConfig = null) :
            base(extensibility)
        {
            this.advancedSettingLogic = advancedSettingLogic;
            this.subscriptionLogic = subscriptionLogic;
            this.accessRightLogic = accessRightLogic;
            adHocConfig = adhocConfig ?? AdHocConfig.Instance;
        }

        /// <summary>
        /// Backed by a plain field, so it stays null until a caller assigns it.
        /// </summary>
        public IQueryTreeExecutor QueryTreeExecutor
        {
            get { return queryTreeExecutor; }
            set { queryTreeExecutor = value; }
        }

        public IQueryTreeBuilder QueryTreeBuilder
        {
            get { return queryTreeBuilder; }
            set { queryTreeBuilder = value; }
        }

        private const string AdvancedModeSettingName = "ReportAdvancedMode";
        private const string SelectedDataSourceLabel = "Selected Data Source";
        private const string CalculatedFieldsLabel = "Calculated Fields";
        private const string AllReportsLabel = "All Reports";
        private const string AllTemplatesLabel = "All Templates";
        private const string CalculatedFieldsTitle = "Calculated Fields";
        private const string AggregatedFieldLabel = "Aggregated Field";
        private const string PhysicalSourceType = "physical";
        private const string LogicalSourceType = "logical";
        private const int NoneValue = 0;
        private const int FirstLevel = 1;
        private const int SecondLevel = 2;
        private const int ThirdLevel = 3;
        private const int FourthLevel = 4;
        private const string WhiteColor = "#fff";
        private const string DefaultFontFamily = "Roboto";
        private const string BlackColor = "#000";
        private const int DefaultFontSize = 14;
        private const int DefaultVersion = 1;
        private readonly IAdvancedSettingLogic advancedSettingLogic;
        private readonly ISubscriptionLogic subscriptionLogic;
        private readonly IAccessRightLogic accessRightLogic;
        private IQueryTreeExecutor queryTreeExecutor;
        private IAdHocConfig adHocConfig;
        private IQueryTreeBuilder queryTreeBuilder;

        /// <summary>
        /// Resolves a category in two stages. A category marked Exist is first loaded by id; when
        /// that finds nothing, or the status is not Exist, a name lookup follows. That lookup
        /// searches under ParentId for a sub category, or by tenant, type and global flag
        /// otherwise. Creating a category needs the create-category permission, otherwise
        /// TelteraException(Unauthorized) is thrown.
        /// </summary>
        private Category EnsureReportCategory(Category category)
        {
            var reportingCategory = category.Status == CategoryStatus.Exist ? Repository.Select<Category>(category.Id) : null;
            if (reportingCategory == null)
            {
                reportingCategory = category.ParentId != null // sub category
                    ? GetSubReportCategory(category.ParentId, category.Name)
                    : GetReportCategory(category.TenantId, category.Name, category.Type, category.IsGlobal);
            }

            // create one in case we don't have it
            if (reportingCategory == null)
            {
                // check permission
                if (!AuthorizationService.HasPermission(u => u.Reports.ReportCategoriesSubcategories.CanCreateNewCategory.Value))
                {
                    throw new TelteraException(Messages.Unauthorized);
                }

                reportingCategory = new Category
                {
                    Id = Guid.NewGuid(),
                    Name = category.Name,
                    Type = category.Type,
                    TenantId = category.TenantId,
                    ParentId = category.ParentId,
                    IsGlobal = category.IsGlobal
                };

                // The new category, with its fresh Guid, is returned whatever AddReportingCategory
                // reports.
                var addResult = AddReportingCategory(reportingCategory);
            }

            return reportingCategory;
        }

        /// <summary>
        /// Differs from EnsureReportCategory in two ways. A category marked Exist whose id is not
        /// found goes straight to creation without a name lookup. Creation also checks no
        /// permission and goes to Repository.AddCategory directly.
        /// </summary>
        private Category FindOrCreateCategory(Category category)
        {
            var reportingCategory = category.Status == CategoryStatus.Exist
                ? Repository.Select<Category>(category.Id)
                : category.ParentId != null // sub category
                    ? GetSubReportCategory(category.ParentId, category.Name)
                    : GetReportCategory(category.TenantId, category.Name, category.Type, category.IsGlobal);

            if (reportingCategory == null)
            {
                reportingCategory = new Category
                {
                    Id = Guid.NewGuid(),
                    Name = category.Name,
                    Type = category.Type,
                    TenantId = category.TenantId,
                    ParentId = category.ParentId,
                    IsGlobal = category.IsGlobal
                };

                // The returned category carries the newly generated Id, not the incoming
                // category's Id.
                var addResult = Repository.AddCategory(reportingCategory, null);

                return reportingCategory;
            }

            return reportingCategory;
        }

        /// <summary>
        /// Runs three checks in order: blank name, name pattern, then duplicate. Each failure
        /// throws TelteraModelException tied to report.Name, so the method returns true or throws
        /// and never returns false. The message wording depends on whether the type is Report or a
        /// template.
        /// </summary>
        public bool ValidateReportName(ReportDefinition report)
        {

            if (string.IsNullOrWhiteSpace(report.Name))
            {
                
                var message = report.Type == CategoryType.Report ? Messages.InvalidReportName : Messages.InvalidReportTemplateName;
                var errors = new ModelErrors();
                errors.AddError(() => report.Name, message, "");
                throw new TelteraModelException(errors);
            }

            // A name that is not blank can still fail here, using the pattern-specific messages
            // rather than the invalid-name ones.
            if(!IsMatchingPattern(report.Name))
            {
                var message = report.Type == CategoryType.Report ? Messages.InvalidReportNamePattern : Messages.InvalidReportTemplateNamePattern;
                var errors = new ModelErrors();
                errors.AddError(() => report.Name, message, "");
                throw new TelteraModelException(errors);
            }

            // don't check duplicate name if we are moving or copying
            if ((report.Category != null && report.Category.Status == CategoryStatus.Copy) || (report.SubCategory != null && report.SubCategory.Status == CategoryStatus.Copy))
            {
                // A Copy status on either the category or the sub category is enough to skip the
                // duplicate lookup entirely.
                return true;
            }

            if (Repository.ReportExists(report)){
                var reportLabel = report.Type == CategoryType.Report ? LabelConstant.Report : LabelConstant.ReportTemplate;
                string reportExistedMessage;

                // With no category id and no sub category id set, the report sits at top level, so
                // the message names the main category.
                if ((report.Category == null || report.Category.Id == Guid.Empty) && (report.SubCategory == null || report.SubCategory.Id == Guid.Empty))
                {
                    reportExistedMessage = string.Format(Messages.ExistingReportWhenMoveOrCopy, reportLabel, LabelConstant.MainCategory, LabelConstant.Category);
                }
                else
                {
                    // The name comes from the supplied object, or is loaded by id when empty. If
                    // neither yields a name, string.Format renders the null as empty text.
                    var categoryName = !string.IsNullOrEmpty(report.Category?.Name) ? report.Category?.Name
                                    : Repository.SelectByField<Category>(u => u.Id, report.Category?.Id).FirstOrDefault()?.Name;

                    // A sub category that is not stored (status other than Exist) is ignored for the message,
                    // and the parent category name is reported instead.
                    var subCategoryName = report.SubCategory == null || report.SubCategory.Status != CategoryStatus.Exist
                        ? string.Empty
                        : !string.IsNullOrEmpty(report.SubCategory.Name) ? report.SubCategory.Name
                                            : Repository.SelectByField<Category>(u => u.Id, report.SubCategory.Id).FirstOrDefault()?.Name;

                    // For example, a sub category with status Exist named "Q1" produces a message
                    // with "Q1" and the sub category label. Any other sub category state falls
                    // back to the parent category name with the category label.
                    reportExistedMessage = report.SubCategory == null || report.SubCategory.Status != CategoryStatus.Exist
                        ? string.Format(Messages.ExistingReportWhenMoveOrCopy, reportLabel, categoryName, LabelConstant.Category)
                        : string.Format(Messages.ExistingReportWhenMoveOrCopy, reportLabel, subCategoryName, LabelConstant.SubCategory);
                }

                var errors = new ModelErrors();
                errors.AddError(() => report.Name, reportExistedMessage, string.Empty);
                throw new TelteraModelException(errors);
            }
            return true;
        }

        public bool ValidateExistingReportName(ReportDefinition report)
        {
            // Computed before the ids are filled in below; it decides whether the sub category
            // access rule applies.
            var isNew = !ReportExists(report.Id);

            // Copies ids from the nested category objects when the flat ids are null, so the
            // handlers and the optional rule below can read CategoryId and SubCategoryId.
            report.CategoryId = report.CategoryId ?? report.Category?.Id;
            report.SubCategoryId = report.SubCategoryId ?? report.SubCategory?.Id;
            
            // Both handlers receive the same context when Authorizes runs.
            var authorizationHandlers = new List<IAuthorizationValidatorHandler<ReportHandlerContextBase>>();
            authorizationHandlers.Add(new ReportAccessAuthorizeHandler());
            authorizationHandlers.Add(new ReportPermissionAccessAuthorizeHandler());

            // The required permission is overwrite-existing or create-new. The optional rule
            // applies only to reports that already exist: it passes when there is no sub category,
            // or when the user's category accessibility lists that sub category's id. New reports
            // get an empty rule list.
            var reportContext = new ReportHandlerContextBase(extensibility)
            {
                ReportDefinition = report,
                RequiredUserRolePermissions = new List<System.Linq.Expressions.Expression<Func<Framework.Models.Permissions.Permission, bool>>>
                {
                   u => u.Reports.Actions.OverwriteExistingReport
                        || u.Reports.CanCreateNewReport.Value
                },
                OptionalPermission = isNew ? new List<Func<ReportDefinition, bool>>() :
                                             new List<Func<ReportDefinition, bool>>()
                    {
                        rp => rp.SubCategoryId == null ||
                            AuthorizationService.HasPermission(u => u.Reports
                                        .ReportCategoriesSubcategories
                                        .CategoryAccessibility
                                        .Categories.Any(p => p.Id == rp.SubCategoryId.Value))
                    }
            };

            // kick off validator
            AuthorizationService.Authorizes(authorizationHandlers, reportContext);

            // Name validation runs only after authorization has been invoked, so its result or
            // exception follows the access checks.
            return ValidateReportName(report);
        }

        /// <summary>
        /// Gets the embeded report.
        /// </summary>
        /// <param name="tenantId">The tenant guid.</param>
        /// <param name="reportId">The report guid.</param>
        /// <param name="reportName">Name of the report.</param>
        /// <param name="reportPartName">The report part name.</param>
        /// <returns></returns>
        public EmbeddedReportContent GetEmbededReport(Guid? tenantId, Guid? reportId, string reportName, string reportPartName)
        {
            // A missing report id or part name returns empty content without touching the
            // repository; tenantId and reportName may still be null when the repository is called.
            if (!reportId.HasValue || string.IsNullOrEmpty(reportPartName))
            {
                return new EmbeddedReportContent();
            }

            return Repository.GetEmbededReport(tenantId, reportId, reportName, reportPartName);
        }

        /// <summary>
        /// Validates the specified report.
        /// </summary>
        /// <param name="report">The report.</param>
        /// <param name="ignoreCheckName">Is ignore check name report or not</param>
        /// <returns></returns>
        public bool ValidateReport(ReportDefinition report, bool ignoreCheckName = false, bool ignoreCheckRelationship = false)
        {
            // don't check duplicate name if we are moving or copying
            if ((report.Category != null && report.Category.Status == CategoryStatus.Copy) || (report.SubCategory != null && report.SubCategory.Status == CategoryStatus.Copy))
            {
                return true;
            }

            // Callers that have already checked the name can pass ignoreCheckName to avoid a
            // second duplicate lookup.
            if (!ignoreCheckName)
            {
                ThrowIfReportExists(report);
            }


            //Validate check sum
            if (ValidateHashCode(report))
            {
                // When ValidateHashCode returns true, every later step is skipped, including the
                // part, filter, access and margin checks and the cache add.
                return true;
            }

            // check validate relationship in datasource
            if (!ignoreCheckRelationship)
            {
               var relationshipValidations = ValidateRelationships(report);
            }

            var checkDataSource = ValidateSelectedDataSourceHasRelationship(report);

            ValidateDistinctReportParts(report);

            // check report part
            var fields = ReportUtility.GetAllReportPartFields(report);
            // The fields gathered from all report parts are what the filter check validates
            // against.
            ValidateFilter(report, fields);
            var isValid = ValidateReportPart(report);

            // Runs after part validation and before the access check.
            ProcessHeaderAndFooter(report);

            var isValidAccess = ValidateAccess(report);

            // Margin checks are the last step before the hash is cached, so the cache add is
            // reached only once every earlier call has returned.
            ValidateMarginSettings(report);

            // Add new report to the cache
            AddHashCodeReportToCache(report);

            // Every path through this method ends in true.
            return true;
        }

        /// <summary>
        /// Validates the specified report saving parameter.
        /// </summary>
        /// <param name="reportSavingParameter">The report saving parameter.</param>
        /// <returns></returns>
        public bool ValidateReport(ReportSavingParameter reportSavingParameter)
        {
            var reportKey = reportSavingParameter.ReportKey;
            var report = reportSavingParameter.Report;
            // Saving maps to skipping relationships. For example, IsSavingReport true passes
            // ignoreCheckRelationship true, so ValidateRelationships is not called.
            var ignoreCheckRelationship = reportSavingParameter.IsSavingReport;

            // Runs first, so authorization, field rebuilding and validation all see the report
            // carrying the id taken from the key.
            AssignReportId(report, reportKey);

            AuthorizeForValidateReport(report);

            // Fields are rebuilt before validation, so the checks run on the rebuilt fields rather
            // than the ones the caller sent.
            RebuildReportFields(report, true);

            var isValid = ValidateReport(report, reportSavingParameter.IgnoreCheckName, ignoreCheckRelationship);


            // Returns true whatever the inner ValidateReport call produced.
            return true;
        }
    }
}
