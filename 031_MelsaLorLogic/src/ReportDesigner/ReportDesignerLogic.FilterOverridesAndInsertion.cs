/*
 * Rewrites filter operators and adds context filters for report rendering, validates and stores
 * report categories, and inserts reports or saves them as drafts. ApplyExtraFilters turns client
 * filter items into extra ReportFilterField entries numbered after the report's highest filter
 * position, adds them to the filter logic, and flags them as context filters. ApplyFilterOperators
 * swaps in new operators for filters picked by "field<digits>" keys. The category methods handle
 * the main category before the subcategory, because the subcategory takes the saved category's Id
 * as its parent. InsertReportWithKey and SaveReportDraft both rebuild report fields before
 * validating, then hand the report to the repository.
 */
using MelsaLor.Core;
using MelsaLor.Core.CalculatedFields;
using MelsaLor.Core.QueryEngine.QueryTreeBuilderActivities;
using MelsaLor.Core.Utility;
using MelsaLor.Framework;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.Setting;
using MelsaLor.Framework.Utility;
using MelsaLor.Logic.Authorization;
using MelsaLor.Logic.Authorization.Validators;
using MelsaLor.Logic.Contracts;
using MelsaLor.Logic.ReportDesigner.SpecialValueModifier;
using RDBMS = MelsaLor.RDBMS;
using MelsaLor.SystemRepository;
using MelsaLor.Resource;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Text.RegularExpressions;

namespace MelsaLor.Logic.ReportDesigner
{
    /// <summary>
    /// Report designer logic.
    /// </summary>
    public partial class ReportDesignerLogic : BusinessLogicBase, IReportDesignerLogic
    {
        #region Public methods       

        private string ModifyAndJoinValues(string[] ids)
        {
            // A null or empty array gives an empty string, not an empty list joined by commas.
            if (ids == null || !ids.Any())
            {
                return String.Empty;
            }

            var formattedOperatorIds = new List<string>();
            var modifierManager = new ValueModifierManager<string>();

            // Both modifiers list the same two source operators (ON and DateIsNotEqual) but map
            // them to different destinations, EqualsDate and EqualsDateTime. Which one applies to
            // a given id is decided inside ValueModifierManager.Modify.
            var dateOnlyModifier = new ValueModifier<string>
            {
                Source = new List<string> { MelsaLor.Framework.Enums.FilterOperator.FilterOperator.ON.GetUid().ToString(), MelsaLor.Framework.Enums.FilterOperator.FilterOperator.DateIsNotEqual.GetUid().ToString() },
                Destination = MelsaLor.Framework.Enums.FilterOperator.FilterOperator.EqualsDate.GetUid().ToString(),
                IncludeNull = modifierManager.IncludeNull,
                Formatter = (id) => id
            };

            var dateTimeOnlyModifier = new ValueModifier<string>
            {
                Source = new List<string> { MelsaLor.Framework.Enums.FilterOperator.FilterOperator.ON.GetUid().ToString(), MelsaLor.Framework.Enums.FilterOperator.FilterOperator.DateIsNotEqual.GetUid().ToString() },
                Destination = MelsaLor.Framework.Enums.FilterOperator.FilterOperator.EqualsDateTime.GetUid().ToString(),
                IncludeNull = modifierManager.IncludeNull,
                Formatter = (id) => id
            };

            modifierManager.Modifiers.AddRange(new List<ValueModifier<string>> { dateOnlyModifier, dateTimeOnlyModifier });

            foreach (var id in ids)
            {
                formattedOperatorIds.Add(modifierManager.Modify(id));
            }
            // Results are joined with a bare comma, so three ids come out as "a,b,c" in input
            // order.
            return String.Join(",", formattedOperatorIds);
        }

        private bool IsFilterOperatorIncluded(ReportFilterField filter, List<Guid> binaryOperations)
        {
            // A filter with no operator is checked as Guid.Empty by GetValueOrDefault, so it only
            // passes this test if the list holds that value.
            if (!binaryOperations.Contains(filter.OperatorId.GetValueOrDefault()))
            {
                return false;
            }

            // Besides being one of the given operators, the filter must have an operator setting
            // matching ComparisonKeys.Date.
            return filter.OperatorSetting.IsNotNullAndEquals(ComparisonKeys.Date);
        }
        private void ApplyFilterOperators(ReportDefinition report, Dictionary<string, Guid> reportFieldIdAndNewOperatorDictionary)
        {
            // A null map makes this a no-op, and report filters keep their current operators.
            if (reportFieldIdAndNewOperatorDictionary == null)
            {
                return;
            }

            // The pattern is unanchored, so it finds the first "field" followed by digits anywhere
            // in the key. For example, "field12" and "xfield12y" both select filter position 12.
            var regex = new Regex(@"field(?<fieldId>\d+)", RegexOptions.Compiled);

            foreach (var fieldKey in reportFieldIdAndNewOperatorDictionary.Keys)
            {
                // The out field id is not used here. Keys that do not match, or that point to a
                // position with no filter, are skipped silently.
                var matchedFilter = this.FindFilterFieldByPattern(report, regex, fieldKey, out int fieldId);
                if (matchedFilter != null)
                {
                    matchedFilter.OperatorId = reportFieldIdAndNewOperatorDictionary[fieldKey];
                }
            }
        }

        /// <summary>
        /// Get the matched filter field from the current filter list based on the field ID.
        /// </summary>
        /// <param name="report">The report</param>
        /// <param name="regex">The regular expression element</param>
        /// <param name="key">The matched key to look up in the filter list</param>
        /// <param name="fieldId">The field ID</param>
        /// <returns>The matched filter field</returns>
        private ReportFilterField FindFilterFieldByPattern(ReportDefinition report, Regex regex, string key, out int fieldId)
        {
            // The out value stays 0 whenever no match is found, so callers can tell that case
            // apart.
            fieldId = 0;
            var fieldAsString = regex.Match(key);
            if (fieldAsString == null || fieldAsString.Success == false)
            {
                return null;
            }

            // The digits are read as a filter Position, not as a query source field id. A digit
            // run beyond int range makes Convert.ToInt32 throw OverflowException.
            var position = Convert.ToInt32(fieldAsString.Groups["fieldId"].Value);
            fieldId = position;
            // If several filters share the position, the first one in list order is returned.
            return report.ReportFilter.FilterFields.FirstOrDefault(filter => filter.Position == position);
        }

        /// <summary>
        /// Handle context filters
        /// </summary>
        /// <param name="report"></param>
        private QueryTreeBuilderContext ApplyExtraFilters(ReportDefinition report, int version, List<FilterItem> contextFilters, GlobalSetting globalSetting, QueryTreeBuilderContext queryTreeBuilderContext)
        {
            // With no context filters the incoming context is returned as is, even if it is null,
            // so nothing is built.
            if (!contextFilters.Any()) return queryTreeBuilderContext;

            if (queryTreeBuilderContext == null)
            {
                // The query tree context is only built when a caller did not supply one and there
                // are filters to resolve against it.
                queryTreeBuilderContext = ReportUtility.GetReportRelatedData(report, version, extensibility, globalSetting);
            }

            var allFields = ReportUtility.GetAllReportFields(report, version);
            // New filters are numbered after the current highest position. For example, with a
            // maximum of 4, two matched items get positions 5 and 6.
            var maxFilterPosition = report.GetMaxFilterPosition();

            var extraFilterFields = this.BuildReportFilterFields(contextFilters, maxFilterPosition, allFields, report, version, ref queryTreeBuilderContext);
            // The new filters are merged into the report's filter logic first. The IsContextFilter
            // flag is set afterwards on the same objects, so the flag is visible on whatever the
            // logic now holds.
            ReportCommon.UpdateFilterLogic(report, extraFilterFields, null);
            extraFilterFields.ForEach((f) => f.IsContextFilter = true);

            return queryTreeBuilderContext;
        }

        /// <summary>
        /// To build additional report filter field that is used to filter report on renderer
        /// </summary>
        /// <param name="filterItems">Filter items that client has passed</param>
        /// <param name="position">Position for the additional filter</param>
        /// <param name="availableReportFields">All available report field</param>
        /// <returns>Report filter field that will be added to filter component of the report</returns>
        private List<ReportFilterField> BuildReportFilterFields(List<FilterItem> filterItems, int position, List<ReportField> availableReportFields, ReportDefinition report, int version, ref QueryTreeBuilderContext queryTreeBuilderContext)
        {
            var reportFilterField = new List<ReportFilterField>();
            ReportField matchedReportField = null;

            foreach (var filterItem in filterItems)
            {
                // Position moves forward before the field lookup, so an unmatched item still uses
                // up a number. Starting from 4 with items [a, unknown, c], the filters get
                // positions 5 and 7.
                position++;
                // Keys that resolve to no report field produce no filter and raise no error.
                matchedReportField = ReportUtility.GetExtraFilterField(filterItem.Key, report, version, extensibility, this.GlobalSetting);

                if (matchedReportField != null)
                {
                    var dateTimeFormatFunction = ReportUtility.GetDateTimeFormatFunction(filterItem);
                    // A date-time format function sends the item down the string-compare path.
                    // Otherwise the value is only pre-processed. Either helper may set the
                    // evaluation that later becomes the compare-value tree.
                    var hasDateTimeFormatFunction = string.IsNullOrEmpty(dateTimeFormatFunction) == false;
                    MelsaLor.Framework.Components.ExpressionEvaluations.Token newTree = null;
                    CalculatedFieldExpressionEvaluation evaluation = null;

                    if (hasDateTimeFormatFunction == true)
                    {
                        // Processing the case when showing all fields as string using special format.
                        // Value format must matched the special format.
                        // In this case, the value selector returns string.
                        newTree = ReportUtility.ProcessDateTimeFilterField(report, queryTreeBuilderContext, matchedReportField, filterItem, dateTimeFormatFunction, ref evaluation);
                    }
                    else
                    {
                        ReportUtility.PreProcessFilterValue(report, queryTreeBuilderContext, matchedReportField, filterItem, ref evaluation);
                    }

                    // The stored value is OriginalValue when it is present and no format function
                    // applies. Otherwise it is the processed Value. The calculated tree is the
                    // rebuilt one from the format path, falling back to the field's own tree.
                    reportFilterField.Add(new ReportFilterField
                    {
                        Position = position,
                        QuerySourceFieldId = matchedReportField.FieldId,
                        QuerySourceId = matchedReportField.QuerySourceId,
                        RelationshipId = matchedReportField.RelationshipId,
                        Value = !string.IsNullOrEmpty(filterItem.OriginalValue) && !hasDateTimeFormatFunction ? filterItem.OriginalValue : filterItem.Value,
                        DataType = matchedReportField.DataFieldType,
                        OperatorId = ReportUtility.GetExtraFilterOperator(matchedReportField, filterItem),
                        ReportFieldAlias = matchedReportField.FieldNameAlias,
                        CalculatedTree = newTree ?? matchedReportField.CalculatedTree,
                        HasModifiedCalculatedTree = hasDateTimeFormatFunction,
                        CompareValueCalculatedTree = evaluation != null ? evaluation.BuildTree() : null,
                    });
                }
            }

            // Only matched items appear in the list, so it can be shorter than the input.
            return reportFilterField;
        }

        /// <summary>
        /// Build the predicate to find the matching report filter field
        /// </summary>
        /// <param name="queryTreeBuilderContext">The query tree builder context</param>
        /// <param name="report">The report definition</param>
        /// <returns>The predicate</returns>
        private Func<ReportFilterField, bool> CreateFilterFieldPredicate(QueryTreeBuilderContext queryTreeBuilderContext, ReportDefinition report)
        {
            // The returned closure holds onto the context and report, so it reflects their state
            // when it runs, not when it was created.
            return (filter) =>
            {
                var isFound = false;
                // A null filter never matches.
                if (filter != null)
                {
                    // The filter's field is looked up among the query source fields of the
                    // context; it matches when it is there under the filter's query source.
                    var sourceField = queryTreeBuilderContext.AllQuerySourceFields.Values.FirstOrDefault(f => f.Id == filter.QuerySourceFieldId);
                    // A match also needs the filter's aggregate flag to equal the report's, so the
                    // same field used in aggregate and in detail mode is kept apart.
                    var equals = sourceField != null && sourceField.QuerySourceId == filter.QuerySourceId
                        && report.IsDataAggregate == filter.IsDataAggregate;

                    if (equals == true)
                    {
                        isFound = true;
                    }
                }

                return isFound;
            };
        }

        /// <summary>
        /// Validate report category name.
        /// </summary>
        /// <param name="reportCategory">The report category.</param>
        /// <returns>Whether the category name is valid.</returns>
        public bool ValidateReportCategoryName(Category reportCategory)
        {
            var error = new ModelErrors();

            // A blank name gets exactly one error, worded for a top-level category or a
            // subcategory depending on whether ParentId is set.
            if (string.IsNullOrWhiteSpace(reportCategory.Name))
            {
                if (!reportCategory.ParentId.HasValue)
                {
                    error.AddError(() => reportCategory.Name, Messages.InvalidReportCategoryName);
                }

                if (reportCategory.ParentId.HasValue)
                {
                    error.AddError(() => reportCategory.Name, Messages.InvalidReportSubCategoryName);
                }
            }

            // Blank names are rejected here, before any repository lookup, so the duplicate check
            // only ever sees real names.
            if (error.HasError())
            {
                throw new TelteraModelException(error);
            }

            // A category found with the same name and parent is only a conflict when its Id
            // differs. Finding itself, as when renaming without changing the name, passes.
            if (Repository.GetReportCategoryByNameAndParent(reportCategory) is Category existingCategory)
            {
                if (existingCategory.Id != reportCategory.Id)
                {
                    if (!reportCategory.ParentId.HasValue)
                    {
                        error.AddError(() => reportCategory.Name, Messages.ExistingReportCategoryName);
                    }

                    if (reportCategory.ParentId.HasValue)
                    {
                        // The parent's name goes into the message. If the parent cannot be found,
                        // null is formatted in its place.
                        var parentReport = Repository.SelectByField<Category>(x => x.Id, reportCategory.ParentId.Value).FirstOrDefault();
                        error.AddError(() => reportCategory.Name, string.Format(Messages.ExistingReportSubCategoryName, parentReport?.Name));
                    }
                }
            }

            if (error.HasError())
            {
                throw new TelteraModelException(error);
            }

            // The method either returns true or throws TelteraModelException. It never returns
            // false.
            return true;
        }

        private void PrepareReportCategories(ReportDefinition report)
        {
            // A missing or default category stops all processing, so the subcategory is left as it
            // is too.
            if (report.Category == null) return;
            if (report.Category.Status == CategoryStatus.Default) return;

            report.Category.IsGlobal = report.IsGlobal;
            // An explicit tenant on the category is kept. The report's tenant is used only when
            // the category has none.
            report.Category.TenantId = report.Category.TenantId ?? report.TenantId;

            // The category is replaced by the result of EnsureReportCategory, and its Id is what
            // ties the report and the subcategory to it.
            report.Category = EnsureReportCategory(report.Category);
            report.CategoryId = report.Category.Id;

            if (report.SubCategory == null) return;
            if (report.SubCategory.Status == CategoryStatus.Default) return;

            // The parent link must be set after the category has been ensured, so the subcategory
            // points at the saved category's Id.
            report.SubCategory.ParentId = report.Category.Id;
            report.SubCategory.IsGlobal = report.IsGlobal;
            report.SubCategory.TenantId = report.SubCategory.TenantId ?? report.TenantId;

            report.SubCategory = EnsureReportCategory(report.SubCategory);
            report.SubCategoryId = report.SubCategory.Id;
        }

        /// <summary>
        /// Follows the same steps as PrepareReportCategories, but resolves each category through
        /// FindOrCreateCategory instead of EnsureReportCategory.
        /// </summary>
        public void InsertReportCategory(ReportDefinition report)
        {
            if (report.Category == null) return;
            if (report.Category.Status == CategoryStatus.Default) return;

            report.Category.IsGlobal = report.IsGlobal;
            report.Category.TenantId = report.Category.TenantId ?? report.TenantId;

            // The category returned by FindOrCreateCategory replaces the report's own, so the
            // report takes that category's Id.
            report.Category = FindOrCreateCategory(report.Category);
            report.CategoryId = report.Category.Id;

            if (report.SubCategory == null) return;
            if (report.SubCategory.Status == CategoryStatus.Default) return;

            // Set only after the parent is resolved, so the subcategory is looked up or created
            // under the stored parent.
            report.SubCategory.ParentId = report.Category.Id;
            report.SubCategory.IsGlobal = report.IsGlobal;
            report.SubCategory.TenantId = report.SubCategory.TenantId ?? report.TenantId;

            report.SubCategory = FindOrCreateCategory(report.SubCategory);
            report.SubCategoryId = report.SubCategory.Id;
        }

        private void ValidateSavableCategories(ReportDefinition reportDefinition)
        {
            var categories = new List<Category>();

            // Without a real category, a placeholder carrying only the report's IsGlobal flag is
            // checked, so global and non-global reports still go through the savable-category
            // rule.
            if (reportDefinition.Category == null
                || reportDefinition.Category.Status == CategoryStatus.Default)
            {
                var categoryId = new Category
                {
                    Id = Guid.Empty,
                    IsGlobal = reportDefinition.IsGlobal
                };

                categories.Add(categoryId);
            }
            else
            {
                categories.Add(reportDefinition.Category);

                // A subcategory is only checked when the main category is real and the subcategory
                // itself is not default.
                if (reportDefinition.SubCategory != null)
                {
                    if (reportDefinition.SubCategory.Status != CategoryStatus.Default)
                    {
                        categories.Add(reportDefinition.SubCategory);
                    }
                }
            }

            foreach (var category in categories)
            {
                CategoryValidator.CheckReportSavableCategory(category);
            }
        }

        /// <summary>
        /// Insert new report.
        /// </summary>
        /// <param name="report">The report.</param>
        /// <param name="setUBReportAdmin">Whether to add access rights for BI report admin.</param>
        /// <param name="asReportDuplications">Whether the report duplicate or not.</param>
        /// <returns>The new report.</returns>
        private ReportDefinition InsertReportWithKey(ReportKey key, ReportDefinition report, bool setUBReportAdmin, bool asReportDuplications = false)
        {
            // By operator precedence this means: reject if the user cannot create reports, or if a
            // user who is not a system admin tries to create a global report.
            if (!AuthorizationService.HasPermission(p => p.Reports.CanCreateNewReport.Value) || !AuthorizationService.IsSystemAdmin() && report.IsGlobal)
            {
                throw new TelteraException(Messages.Unauthorized);
            }

            SetAuditUsers(report);

            // The id comes from the supplied key. Usage counters and timestamps are reset so an
            // inserted or duplicated report starts fresh.
            report.Id = key.Key.Value;
            report.State = EntityState.Insert;
            report.Modified = DateTime.UtcNow;
            report.Created = DateTime.UtcNow;
            report.LastViewed = null;
            report.NumberOfView = 0;
            report.RenderingTime = 0.0;

            // Fields are rebuilt before validation, so ValidateReport sees the final field set.
            RebuildReportFields(report, setUBReportAdmin);

            // If validation returns false, nothing is stored, but the caller still gets back the
            // report with its Id, state and audit data already changed.
            if (ValidateReport(report, ignoreCheckName: false, ignoreCheckRelationship: false))
            {
                ValidateCycleRelationships(report.ReportRelationship);

                ApplyReportDefinitionPermissions(report);

                EnsureReportEntityIds(report);

                if (asReportDuplications)
                {
                    // A duplicate starts again at version 0 instead of carrying the source
                    // report's version.
                    report.Version = 0;
                }

                if (report.Schedules != null)
                {
                    if (report.Schedules.Count > 0)
                    {
                        subscriptionLogic.RemoveAlertSubscriptionWhenNotHavingAlertModule(report.Schedules);
                        subscriptionLogic.AdjustReportSubscriptionInformation(report.Schedules, report);

                        // Schedules are adjusted first and then cleared for global reports, so a
                        // global report is inserted with no schedules.
                        if (report.IsGlobal)
                        {
                            report.Schedules.Clear();
                        }
                    }
                }
                
                if (report.Accesses != null)
                {
                    if (report.Accesses.Count > 0)
                    {
                        if (report.IsGlobal)
                        {
                            // Global reports drop every access entry tied to a specific tenant.
                            // Non-global reports with no tenant have tenant roles removed instead.
                            report.Accesses.RemoveAll(acc => acc.EffectTenantId.HasValue);
                        }
                        else if (!report.TenantId.HasValue)
                        {
                            RemoveTenantRolesFromAccessRights(report.Accesses);
                        }
                    }
                }

                // Field usage is computed just before the insert, after every change above.
                report.UsingFieldIds = report.GetUsingFieldIds();
                // The repository result replaces the local report, and the sharing update below
                // reads its category, type and tenant values.
                report = Repository.InsertReport(report);

                UpdateSharingCategoriesPermission(report.Accesses, report.CategoryId, report.SubCategoryId, report.Type, report.TenantId, report.IsGlobal);
            }
            return report;
        }

        /// <summary>
        /// Set the created, modified and owner information of the report.
        /// </summary>
        /// <param name="report">Report</param>
        private void SetAuditUsers(ReportDefinition report)
        {
            // With no user context, every audit and owner field ends up null.
            var currentUser = UserContext.Current?.CurrentUser;
            report.CreatedBy = currentUser?.FullName;
            report.CreatedById = currentUser?.Id;
            report.ModifiedBy = currentUser?.FullName;
            report.ModifiedById = currentUser?.Id;

            var owner = report.OwnerId;
            // An owner already set is kept. The current user becomes owner only when none was
            // given.
            if (!owner.HasValue)
            {
                report.Owner = currentUser?.FullName;
                report.OwnerId = currentUser?.Id;
            }
        }

        private void SaveReportDraft(ReportKey key, ReportDefinition report, ReportSection savedSection, bool setUBReportAdmin, bool asReportDuplication = false, bool isWidgetValidation = false)
        {
            var user = UserContext.Current?.CurrentUser;
            // Without a user or tenant context, both ids become Guid.Empty before the draft is
            // stored.
            var userId = user?.Id ?? Guid.Empty;
            var tenantId = UserContext.Current?.CurrentTenant?.Id ?? Guid.Empty;

            // Reports from the basic wizard lose any relationships before fields are rebuilt, so
            // no joins reach validation or storage.
            if (!report.AdvancedMode)
            {
                // Enforce no relationships if created with basic wizard.
                report.ReportRelationship = new List<Relationship>();
            }

            RebuildReportFields(report, setUBReportAdmin);

            // Each section's checks run only when that section is saved, or on Unknown, which runs
            // every section. Duplications skip these checks.
            if (savedSection == ReportSection.Unknown || savedSection == ReportSection.DataSelection)
            {
                if (!asReportDuplication)
                {
                    var isValidationSuccessed = ValidateRelationships(report);
                    var isRelationSelectedDataSourceValidationSuccessed = ValidateSelectedDataSourceHasRelationship(report);
                }
            }

            if (savedSection == ReportSection.Unknown || savedSection == ReportSection.Filter)
            {
                if (!asReportDuplication)
                {
                    ValidateDistinctReportParts(report);
                    var isFilterValidationSuccessed = ValidateFilter(report, ReportUtility.GetAllReportPartFields(report));
                }
            }

            if (savedSection == ReportSection.Unknown || savedSection == ReportSection.Assignment)
            {
                if (!asReportDuplication)
                {
                    ValidateAccess(report);
                }
            }

            if (savedSection == ReportSection.Unknown || savedSection == ReportSection.Schedules)
            {
                // Schedule adjustment is not skipped for duplications, unlike the validation
                // sections above.
                if (report.Schedules != null && report.Schedules.Count > 0)
                {
                    subscriptionLogic.RemoveAlertSubscriptionWhenNotHavingAlertModule(report.Schedules);
                    subscriptionLogic.AdjustReportSubscriptionInformation(report.Schedules, report);
                }
            }

            // Margin checks and entity id assignment run for every draft save, whatever the
            // section.
            ValidateMarginSettings(report);

            EnsureReportEntityIds(report);

            // Widget validation saves through InsertOrUpdateReportAsDraft with a false flag. All
            // other saves use InsertReportAsDraft.
            if (isWidgetValidation)
            {
                Repository.InsertOrUpdateReportAsDraft(key, report, tenantId, userId, false);
            }
            else
            {
                Repository.InsertReportAsDraft(key, report, tenantId, userId);
            }
        }
        #endregion
    }
}
