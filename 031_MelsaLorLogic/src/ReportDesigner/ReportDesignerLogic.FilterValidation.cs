/*
 * Validates a report definition before it is saved and serves data-source lookups for the report
 * designer. ValidateFilter walks the report's non-report-part filter fields and checks logic
 * syntax, data type, required values, duplicate aliases and operators. It collects failures into
 * four lists and throws a model exception built from them; otherwise it returns true.
 * ValidateAccess merges incoming role access entries with the stored ones before handing them to
 * the access-right logic, and AuthorizeForValidateReport runs three report authorization handlers
 * over a shared context. The remaining methods load a report's data-source categories and narrow
 * them to dynamic grouping sources, a searched and paged tree, or one source's non-relationship
 * fields.
 */
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Permissions;
using MelsaLor.Framework.Models.Permissions.Reports;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Utility;
using MelsaLor.Core.QueryEngine.QueryTreeBuilderActivities;
using MelsaLor.Logic.Authorization;
using MelsaLor.Logic.Authorization.AuthorizeHandler;
using MelsaLor.Logic.Authorization.AuthorizeHandler.ReportAccess;
using MelsaLor.Logic.Authorization.AuthorizeHandler.ReportAccess.Handler;
using MelsaLor.Logic.Contracts;
using MelsaLor.Resource;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using StringComparison = System.StringComparison;

namespace MelsaLor.Logic.ReportDesigner {
    public partial class ReportDesignerLogic : BusinessLogicBase, IReportDesignerLogic {
        /// <summary>
        /// Authorize for saving report
        /// </summary>
        /// <param name="report"></param>
        protected void AuthorizeForValidateReport (ReportDefinition report) {
            var reportExists = ReportExists(report.Id);
            // A four-slot array indexed by category level; only the level 1 and level 2 slots are
            // filled from the report, and the others stay null when default tenant IDs are
            // assigned.
            Category[] categories = new Category[] { null, null, null, null };
            categories[Constants.CategoryLevels.CategoryLevel1] = report.Category;
            categories[Constants.CategoryLevels.CategoryLevel2] = report.SubCategory;
            AssignDefaultTenantId(categories);

            // The three handlers share one context object, which carries the report, the required
            // permissions and the optional checks set below.
            var commands = new List<IAuthorizationValidatorHandler<ReportHandlerContextBase>> {
                new ReportAccessAuthorizeHandler(),
                new ReportCategoryAccessAuthorizeHandler(),
                new ReportPermissionAccessAuthorizeHandler()
            };

            var validationObject = new ReportHandlerContextBase(this.extensibility) { ReportDefinition = report };

            // The user's permissions must allow either overwriting an existing report or creating
            // a new one.
            validationObject.RequiredUserRolePermissions = new List<Expression<Func<Permission, bool>>> {
                x => x.Reports.Actions.OverwriteExistingReport || x.Reports.CanCreateNewReport.Value
            };

            // These optional checks let an administrator through when they own the report, and also
            // let through a user with full access to the report.
            validationObject.OptionalPermission = new List<Func<ReportDefinition, bool>> {
                x => CurrentUser.IsSystemAdmin() && x.OwnerId == CurrentUser.Id,
                CanManageReport
            };
            // The handler list and the filled context are passed together, so every context
            // property must be set before this call.
            AuthorizationService.Authorizes(commands, validationObject);
        }

        /// <summary>
        /// Validate the filter setting before saving report definitions.
        /// And get filter value for lookup filter field if found.
        /// </summary>
        /// <param name="reportDefinition"></param>
        /// <param name="allReportPartFields"></param>
        /// <returns></returns>
        public bool ValidateFilter(ReportDefinition reportDefinition, List<ReportField> allReportPartFields) {
            // Errors are collected here and turned into an exception only after all filters are
            // checked, so one call reports every problem at once.
            var errors = new ModelErrors();
            var filterSetting = reportDefinition.ReportFilter;
            // A report with no filter setting passes immediately.
            if (filterSetting == null) {
                return true;
            }

            // Validate filter condition contained aggregated and non-aggregated filter fields.
            if (ValidateFilterContainedAggregatedAndNonAggregatedFilterFields(filterSetting)) {
                // When the check returns true, the custom logic expression is dropped and the
                // syntax check below runs on an empty logic string.
                filterSetting.Logic = string.Empty;
            }

            // Validate filter syntax
            var filterFields = filterSetting.FilterFields.Where(x => !x.IsReportPartFilter).ToList();
            var filterSyntax = new FilterSyntax {
                Syntax = filterSetting.Logic,
                AvailableFilter = Enumerable.Range(0, filterFields.Count).ToList(),
                FilterFields = filterFields
            };

            ValidateFilterSyntax(filterSyntax);

            // Validation
            var missingValues = new List<ReportFilterField>();
            var dupFilterFields = new List<ReportFilterField>();
            var invalidFilterDatatypeFields = new List<ReportFilterField>();
            var invalidOperatorsFields = new List<ReportFilterField>();
            var rules = Repository.GetFilterOperatorRules();
            foreach (var filter in filterFields) {
                // The field is looked up by query source field ID first; failing that, it is taken
                // from the report's calculated fields whose ID text matches the filter's unique
                // ID, ignoring case.
                var qsf = Repository.GetQuerySourceFieldById(filter.QuerySourceFieldId) ??
                           reportDefinition.CalculatedFields?.FirstOrDefault(c => c.Id.ToString().Equals(filter.UniqueId, StringComparison.OrdinalIgnoreCase));
                // value keeps the original filter value so it can be put back after a lookup key
                // has temporarily replaced it.
                var isFilteredValue = false;
                var value = filter.Value;
                if (qsf != null && !String.IsNullOrEmpty(filter.DataType)) {
                    // A datetime filter on a non-calculated report-part field with the same field
                    // ID and a YEAR or QUARTER function is switched to the integer data type; this
                    // change is not undone and stays on the filter.
                    if (filter.DataType.Equals("datetime", StringComparison.OrdinalIgnoreCase) &&
                        allReportPartFields != null && allReportPartFields.Any()) {
                        var matchReportPartField = allReportPartFields.FirstOrDefault(x => x.FieldId == filter.QuerySourceFieldId && !x.IsCalculated);

                        if (matchReportPartField != null) {
                            if (!String.IsNullOrEmpty(matchReportPartField.Function)) {
                                if (matchReportPartField.Function.Equals("YEAR", StringComparison.OrdinalIgnoreCase) ||
                                    matchReportPartField.Function.Equals("QUARTER", StringComparison.OrdinalIgnoreCase)) {
                                    filter.DataType = "integer";
                                }
                            }
                        }
                    }
                }

                // For a field with filtered-value settings, the displayed value is swapped for its
                // stored key, so the data type and missing-value checks below run against the key.
                if (qsf != null && !string.IsNullOrWhiteSpace(qsf.FilteredValue)) {
                    var filteredValue = GetFilterLookupKeyFromLookupValue(filter, qsf);

                    filter.Value = filteredValue;
                    isFilteredValue = true;
                }

                // A null data type also enters the checks; only guid and guid-array filters skip
                // them, though their lookup value is still restored below.
                if (filter.DataType == null || !filter.DataType.Equals(GenericType.Guid, System.StringComparison.OrdinalIgnoreCase) && !filter.DataType.Equals(GenericType.ArrayGuid, System.StringComparison.OrdinalIgnoreCase)) {
                    //validate filter value match filter field datatype. If DataType is guid or array guid we ignore the validation
                    if (!FilterFieldOperator.ValidateFilterDataType(filter.OperatorId, filter.DataType, filter.Value)) {
                        invalidFilterDatatypeFields.Add(filter);
                    }

                    // Missing values
                    if (filter.Required) {
                        // Only required filters that are not visible are checked for missing
                        // values.
                        if (!filter.Visible) {
                            var rule = rules.FirstOrDefault(x => x.Id == filter.OperatorId);
                            // An empty value counts as missing unless the filter's operator has a
                            // rule that allows null; an operator with no rule never allows it.
                            if (String.IsNullOrEmpty(filter.Value)) {
                                if(rule == null || !rule.AllowNull) {
                                    missingValues.Add(filter);
                                }
                            }

                            if (rule != null) {
                                // Paired-value operators need exactly two non-empty parts: two
                                // entries joined by the separator pass, while a single entry or an
                                // empty value gives fewer parts and is reported missing.
                                if (rule.IsPairedValues) {
                                    var pairedValue =
                                        String.IsNullOrEmpty(filter.Value) ? String.Empty : filter.Value;
                                    if (pairedValue.Split(new[] { Constant.SPLIT_VALUE_SEPARATOR }, StringSplitOptions.RemoveEmptyEntries).Length != 2) {
                                        missingValues.Add(filter);
                                    }
                                }
                            }
                        }
                    }

                    // Validate duplicated filter alias
                    var dupFilterField = filterFields.FirstOrDefault(x => !ReferenceEquals(x, filter) && x.UniqueId == filter.UniqueId);
                    if (dupFilterField != null) {
                        dupFilterFields.Add(filter);
                    }

                    // Validate operators are valid
                    if (!filter.OperatorId.HasValue || FilterFieldOperator.TreeDotsOperators.Contains(filter.OperatorId.Value)) {
                        invalidOperatorsFields.Add(filter);
                    }
                }

                // Restores the value the user entered, so the lookup key does not remain on the
                // filter after validation.
                if (isFilteredValue) {
                    filter.Value = value;
                }
            }

            // Check for missing values
            if (missingValues.Count == 0 && dupFilterFields.Count == 0 && invalidOperatorsFields.Count == 0 && invalidFilterDatatypeFields.Count == 0) {
                return true;
            }

            if (missingValues.Count > 0) {
                for (int i = 0; i < missingValues.Count; i++) {
                    // Each error is keyed Params_ followed by the filter's unique ID, so a filter
                    // failing several checks gets several errors under the same key.
                    errors.AddError(string.Format("Params_{0}", missingValues[i].UniqueId), MelsaLor.Resource.Messages.MissingFilterValue, ErrorType.MissingFilterValue);
                }
            }

            if (dupFilterFields.Count > 0) {
                for (int i = 0; i < dupFilterFields.Count; i++) {
                    errors.AddError(string.Format("Params_{0}", dupFilterFields[i].UniqueId), MelsaLor.Resource.Messages.DuplicatedFilterAlias, ErrorType.MissingFilterValue);
                }
            }

            if (invalidFilterDatatypeFields.Count > 0) {
                for (int i = 0; i < invalidFilterDatatypeFields.Count; i++) {
                    errors.AddError(string.Format("Params_{0}", invalidFilterDatatypeFields[i].UniqueId), MelsaLor.Resource.Messages.FilterInvalidDataTypeValue, ErrorType.MissingFilterValue);
                }
            }

            if (invalidOperatorsFields.Count > 0) {
                for (int i = 0; i < invalidOperatorsFields.Count; i++) {
                    errors.AddError(string.Format("Params_{0}", invalidOperatorsFields[i].UniqueId), MelsaLor.Resource.Messages.InvalidOperatorInFilter, ErrorType.MissingFilterValue);
                }
            }

            if (errors.HasError()) {
                // ValidateFilter never returns false: it either returns true or throws here with
                // every collected error.
                throw new TelteraModelException(errors);
            }

            return true;
        }
        /// <summary>
        /// Validate the access before saving report definitions.
        /// </summary>
        /// <param name="report"></param>
        /// <returns></returns>

        public bool ValidateAccess(ReportDefinition report) {
           // A request with no access entries is accepted without loading the stored rights.
           if (report.Accesses == null || report.Accesses.Count == 0) return true;
            //Current report access rights
            var reportAccesses = Repository.LoadReportAccess(report.Id);
            //To avoid invalidation when we changed access rights of the report, remove accessrights which need changing
            var userAccess = report.Accesses.Where(x => x.AssignedType != AssignedType.Role).Select(x => x.PrincipalId).ToList();
            var accesses = report.Accesses.Where(x => x.AssignedType == AssignedType.Role).ToList();
            // The merge keeps stored role entries whose principal is not among the incoming
            // non-role entries, then appends the incoming role entries; incoming non-role entries
            // only remove stored ones and are never added. For example, stored {role R1, user U1}
            // with incoming {role R2, user U2} gives {R1, R2}.
            reportAccesses.RemoveAll(x => x.AssignedType != AssignedType.Role || userAccess.Contains(x.PrincipalId));
            reportAccesses.AddRange(accesses);
            //Validate access rights
            return accessRightLogic.ValidateAccessRights(reportAccesses, report.OwnerId);
        }

         /// <summary>
        /// Get report categories of specific report
        /// </summary>
        /// <param name="tenantId"></param>
        /// <param name="categoryName"></param>
        /// <param name="type"></param>
        /// <param name="isGlobal"></param>
        /// <returns></returns>
        public Category GetReportCategory(Guid? tenantId, string categoryName, CategoryType type, bool isGlobal = false) {
            // Passes the arguments unchanged to the repository lookup.
            return Repository.GetCategory(tenantId, categoryName, type, isGlobal);
        }

        /// <summary>
        /// Get data source categories have dynamic data source fields
        /// </summary>
        /// <param name="tenantId"></param>
        /// <param name="reportKey"></param>
        /// <returns></returns>
        public List<ReportDataSourceCategory> GetDynamicDataSourceCategories(Guid? tenantId, ReportKey reportKey) {
            // A missing report key or key value gives an empty list rather than an error.
            if (reportKey == null || reportKey.Key == null) {
                return new List<ReportDataSourceCategory>();
            }

            // get all DynamicQuerySourceFields
            var report = GetReportAsDraft(reportKey.Key.Value);
            if(report == null) {
                report = Repository.GetReport(reportKey.Key.Value, GetTenantReportParams);
            }

            // Collects the distinct parent IDs of dynamic fields whose display mode is Grouping;
            // fields with no display mode are ignored.
            var dynamicQuerySources =
                report.DynamicQuerySourceFields.Where(x => x.DataSourceDisplayMode.HasValue &&
                                                           x.DataSourceDisplayMode.Value ==
                                                           MelsaLor.Framework.Enums.DataSourceDisplayMode.Grouping)
                    .Select(x => x.ParentId)
                    .Distinct()
                    .ToList();

            // Without any grouping parent, the categories are not loaded at all.
            if (!dynamicQuerySources.Any()) {
                return new List<ReportDataSourceCategory>();
            }

            var categories = GetReportDataSourceCategories(tenantId, reportKey);
            foreach (var category in categories) {
                // Each category keeps only query sources that are a grouping parent and whose ID
                // is not Guid.Empty; categories left empty are then removed, so every returned
                // category has at least one such source.
                category.QuerySource.RemoveAll(x => x.Id == Guid.Empty || !dynamicQuerySources.Contains(x.Id));
            }

            categories.RemoveAll(x => x.QuerySource.Count == 0);

            return categories;
        }

        /// <summary>
        /// Get partial report data source categories
        /// </summary>
        /// <param name="request"></param>
        /// <param name="dictionary"></param>
        /// <returns></returns>
        public List<ReportDataSourceCategory> GetPartialReportDataSourceCategories(ReportDataSourceParameter request, Dictionary<string, object> dictionary) {
            // Loads every data source category for the report, applies the request's search to
            // that list, then pages it as a hierarchy tree.
            var reportDataSourceCategories =  GetReportDataSourceCategories(request.TenantId, request.ReportKey);
            ReportCommon.DataSourceCategoriesSearchHandler(request, reportDataSourceCategories);
            // Items are cast to the hierarchy interface for the paging handler and cast back
            // afterwards, so any returned item that is not a ReportDataSourceCategory makes the
            // cast throw.
            return ReportCommon.PagingTreeBaseHandler(request, reportDataSourceCategories.Cast<MelsaLor.Framework.Models.HierachyComparer.IHierarchyComparable>().ToList(), dictionary, true)
                .Cast<ReportDataSourceCategory>().ToList();
        }

        /// <summary>
        /// The key stored for a lookup filter's displayed value: the user-defined values the
        /// field's filtered-value settings map it to, or the value itself when none match.
        /// </summary>
        private static string GetFilterLookupKeyFromLookupValue(ReportFilterField filter, QuerySourceField qsf) {
            // The filtered-value settings are parsed from the field's JSON on every call; a null
            // or empty key falls back to the filter's own value.
            var key = FilteredValueExtendedProperty.FromJson(qsf.FilteredValue).GetUserDefinedFilterValue(filter);
            return string.IsNullOrEmpty(key) ? filter.Value : key;
        }

        /// <summary>
        /// Get report query source fields
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public List<QuerySourceField> GetReportQuerySourceFields(ReportDataSourceParameter request) {
            var dataSourceCategories = GetReportDataSourceCategories(request.TenantId, request.ReportKey);

            // The first query source with the requested ID across all categories is used; if none
            // is found, dataSource stays null.
            var dataSource =
                dataSourceCategories.SelectMany(c => c.QuerySource.Where(x => x.Id == request.QuerySourceId))
                    .FirstOrDefault();

            // Only fields that are not relationship keys are returned. An unknown ParentId, or a data source
            // with no fields, gives an empty list.
            return dataSource?.Fields?.Where(x => !x.IsRelationshipField).ToList() ?? new List<QuerySourceField>();
        }
    }
}
