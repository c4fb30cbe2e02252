/*
 * Resolves the join query sources a report's relationships point to, picks basic or advanced
 * report mode, deletes and renames report categories, builds category trees for the current user,
 * and prepares a report definition before it runs. Category calls check permission and tenant
 * access through AuthorizationService before they reach the repository. Both tree builders get
 * categories from GetUserCategories and mark the editable ones, then either move the global
 * category to the end or flatten and page the tree. CustomizeReportDefinition works in a fixed
 * order: set the expanded level, clone, apply master-report filters, apply extra filters, apply
 * operator overrides, apply value overrides, then set the parts back from the clone. AppCache
 * holds the tenant's data source categories and per-user report lists, shared with other calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.SearchCriterias;
using MelsaLor.SystemRepository;
using MelsaLor.Framework.Enums;
using MelsaLor.Framework.Enums.FilterOperator;
using FilterOperator = MelsaLor.Framework.Enums.FilterOperator.FilterOperator;
using MelsaLor.Framework.Models.Permissions;
using MelsaLor.Logic.Contracts;
using MelsaLor.Resource;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Framework.Utility;
using System.Linq.Expressions;
using MelsaLor.Logic.Authorization;
using System.Text.RegularExpressions;
using MelsaLor.Core.QueryEngine.QueryTreeBuilderActivities;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Logging;
using MelsaLor.Framework.Models.Setting;
using MelsaLor.Logic.Authorization.Validators;
using MelsaLor.Core;
using MelsaLor.Utility;
using MelsaLor.Framework.Models.Setting.ReportVersion;

namespace MelsaLor.Logic.ReportDesigner
{
    public partial class ReportDesignerLogic : BusinessLogicBase, IReportDesignerLogic
    {
        /// <summary>
        /// For each requested relationship id, returns that relationship's join query source
        /// together with the data source category that holds the source.
        /// </summary>
        public List<RelationshipQuerySource> GetJoinQuerySourceByRelationship(ReportParameter reportParameter)
        {
            var joinQuerySources = new List<RelationshipQuerySource>();

            // A missing report key or an empty id list gives an empty list, not null.
            if (reportParameter.ReportKey == null || reportParameter.ReportKey.Key == null
                || reportParameter.RelationShipIds == null || !reportParameter.RelationShipIds.Any())
            {
                return joinQuerySources;
            }

            // Get Report By Id
            var report = GetReportAsDraft(reportParameter.ReportKey.Key.Value);
            // A draft copy is preferred; only when there is none is the stored report loaded with
            // its relationships, asking for connection-string validation.
            if (report == null)
            {
                report = Repository.GetReport(reportParameter.ReportKey.Key.Value,
                    ReportProperty.Relationship, GetTenantReportParams, 
                    extraProperty: ReportExtraProperty.ValidateConnectionString);
            }

            // A report without relationships has nothing to map, so the result stays empty.
            if (report == null || report.ReportRelationship == null || !report.ReportRelationship.Any())
            {
                return joinQuerySources;
            }

            var relationships = report.ReportRelationship;
            var joinQuerySourceIds = relationships.Select(x => x.JoinQuerySourceId).ToList();
            // A tenant in the request takes precedence over the report's own tenant when choosing
            // the cached categories.
            var tenantId = reportParameter.TenantId ?? report.TenantId;
            // The tenant's data source categories, each with its query sources, fill the category
            // list that is searched below.
            var querySources = AppCache.Instance.GetOrAddDataSourceCategories(tenantId, () =>
                Repository.GetReportDataSourceCategories(tenantId));

            // Output order follows the requested ids. Ids the report does not hold are skipped,
            // and a repeated id gives a repeated entry: ids [A, X, A] with X unknown produce two
            // entries, both for A.
            foreach (var relationShipId in reportParameter.RelationShipIds)
            {
                var selelectedRelationship = relationships.FirstOrDefault(x => x.Id == relationShipId);
                if (selelectedRelationship != null)
                {
                    // Takes the first category whose sources include the join source; with no such
                    // category, the id falls back to Guid.Empty and the name to an empty string.
                    var dataSourceCategory = querySources.FirstOrDefault(x => x.QuerySource.Any(y => y.Id == selelectedRelationship.JoinQuerySourceId));
                    RelationshipQuerySource relationshipQuerySource = new RelationshipQuerySource
                    {
                        RelationshipId = relationShipId,
                        QuerySourceId = selelectedRelationship.JoinQuerySourceId,
                        QuerySourceName = selelectedRelationship.JoinQuerySourceName,
                        DataSourceCategoryId = dataSourceCategory?.Id ?? Guid.Empty,
                        DataSourceCategoryName = dataSourceCategory?.Name ?? string.Empty,
                    };

                    joinQuerySources.Add(relationshipQuerySource);
                }
                
            }

            return joinQuerySources;
        }

        /// <summary>
        /// Get dimention and measure by field id
        /// </summary>
        /// <param name="fieldId"></param>
        /// <returns></returns>
        public ReportQuerySource GetReportQuerySourceFieldDetail(Guid fieldId)
        {
            return Repository.GetReportQuerySourceFieldDetail(fieldId);
        }

        /// <summary>
        /// Check report mode.
        /// </summary>
        public int GetReportMode(Guid? reportId)
        {
            // The default is basic, and the permission check can raise it to advanced. For an
            // existing report, the stored flag then decides either way: a user with advanced
            // permission opening a report whose AdvancedMode is false gets basic.
            var reportMode = (int)ReportMode.BasicReportAndDataView;

            if (AuthorizationService.HasPermission((Permission p) =>
                p.FullReportAndDashboardAccess || p.Reports.DataSources.AdvancedDataSources))
            {
                reportMode = (int)ReportMode.AdvancedReportAndDataView;
            }

            if (reportId.HasValue)
            {
                if (reportId != null)
                {
                    // An id that matches no report leaves the permission-based mode in place.
                    var report = Repository.Select<Framework.Models.DBStructure.Report>(reportId.Value);
                    if (report != null)
                    {
                        reportMode = report.AdvancedMode
                            ? (int)ReportMode.AdvancedReportAndDataView
                            : (int)ReportMode.BasicReportAndDataView;
                    }
                }
            }
            return reportMode;
        }

        /// <summary>
        /// Delete category
        /// </summary>
        /// <param name="reportCategoryId"></param>
        /// <returns></returns>
        public bool DeleteReportCategory(Guid reportCategoryId)
        {
            // Deleting a category is gated by the create-category permission.
            AuthorizationService.RequirePermission<Permission>(x => x.Reports.ReportCategoriesSubcategories.CanCreateNewCategory.Value);
            // An unknown id yields an empty Category, so the tenant check still runs, using that
            // object's tenant id.
            var reportCategory = Repository.Select<Category>(reportCategoryId) ?? new Category();
            AuthorizationService.Authorize<TenantAccessHandlerContext, TenantAccessAuthorizeHandler>(new TenantAccessHandlerContext { Repository = Repository, TenantId = reportCategory.TenantId });
            //No record
            var recordNum = Repository.CountReportsOfSpecificCategory(reportCategoryId);
            if (recordNum > 0)
            {
                ModelErrors modelErrors = new ModelErrors();
                modelErrors.AddError(string.Empty, Messages.InvalidDeletingReportCategory, ErrorType.InvalidModel);
                throw new TelteraModelException(modelErrors);
            }
            // Each child of the category is checked the same way. The first child holding reports
            // aborts the whole delete, so the parent and its children go together or not at all.
            var cateIdList = Repository.GetReportDashboardCategoryByParent(reportCategoryId);

            //No record
            if (cateIdList != null && cateIdList.Count > 0)
            {
                foreach (var cate in cateIdList)
                {
                    recordNum = Repository.CountReportsOfSpecificCategory(cate.Id);
                    if (recordNum > 0)
                    {
                        ModelErrors modelErrors = new ModelErrors();
                        modelErrors.AddError(string.Empty, Messages.InvalidDeletingReportCategory, ErrorType.InvalidModel);
                        throw new TelteraModelException(modelErrors);
                    }
                }
            }

            //Delete category
            var delCategories = new List<Category>() { new Category { Id = reportCategoryId } };
            // The delete list is the parent followed by its children, and the repository removes
            // them in one call.
            delCategories.AddRange(cateIdList);

            var deleteStatus = Repository.DeleteReportCategory(delCategories);

            // Success means at least one row was deleted.
            return deleteStatus > 0;
        }

        /// <summary>
        /// Update category
        /// </summary>
        /// <param name="reportCategory"></param>
        /// <returns></returns>
        public bool RenameCategory(Category reportCategory)
        {
            var isValid = ValidateReportCategoryName(reportCategory);
            // The current user's cached report list for this tenant and category type is dropped
            // before the update, so the next read reloads names from the repository.
            AppCache.Instance.RemoveUserReportList(reportCategory.TenantId, UserContext.Current?.CurrentUser?.Id, reportCategory.Type);
            var status = Repository.UpdateReportCategory(reportCategory);

            return status > 0;
        }

        /// <summary>
        /// Get category tree structure
        /// </summary>
        /// <returns></returns>
        public List<Category> GetReportCategoryTreeStructure(Guid? tenantId, CategoryType type, bool allowCache = true, bool includeGlobal = false)
        {
            //====30188:[Security] Invalid validation on its and user
            AuthorizationService.Authorize<TenantAccessHandlerContext, TenantAccessAuthorizeHandler>(new TenantAccessHandlerContext
            {
                Repository = Repository,
                TenantId = tenantId
            });

            // Stays empty when no branch below fills it.
            List<Category> categories = new List<Category>();

            //Check admin role
            if (AuthorizationService.IsSystemAdmin(UserContext.Current.CurrentUser))
            {
                // A system administrator gets categories only when the type is -1; any other type
                // returns an empty tree for them.
                if ((int)type == -1)
                {
                    categories = GetUserCategories(tenantId, type, allowCache, includeGlobal);
                }
            }
            else
            {
                categories = GetUserCategories(tenantId, type, allowCache, includeGlobal);
            }

            // The editable flags are set before the global category is moved or renamed.
            UpdateEditableCategoriesFlags(categories, false);

            // Without global categories, the global entry is given a fixed display name and moved
            // to the end: [Global, A, B] becomes [A, B, Global].
            if (!includeGlobal)
            {
                var category = categories.Where(c => c.Id == Constants.Category.GlobalCategoryId).FirstOrDefault();
                if (category != null)
                {
                    category.Name = Constants.Category.GlobalCategoryName;
                    var removeCount = categories.RemoveAll(c => c.Id == Constants.Category.GlobalCategoryId);
                    categories.Add(category);
                }
            }
            else
            {
                // With global categories, the second top-level entry is searched for the global
                // report category and the third for the global dashboard category. This needs at
                // least three top-level entries. Each found entry is renamed and moved to the end
                // of its own sibling list.
                var catShare = categories.ElementAt(1).SubCategories.Where(c => c.Id == Constants.Category.GlobalReportCategoryId).FirstOrDefault();
                var catBuiltIn = categories.ElementAt(2).SubCategories.Where(c => c.Id == Constants.Category.GlobalDashboardCategoryId).FirstOrDefault();
                if (catShare != null)
                {
                    catShare.Name = Constants.Category.GlobalCategoryName;
                    categories.ElementAt(1).SubCategories.RemoveAll(c => c.Id == Constants.Category.GlobalReportCategoryId);
                    categories.ElementAt(1).SubCategories.Add(catShare);
                }
                if (catBuiltIn != null)
                {
                    catBuiltIn.Name = Constants.Category.GlobalCategoryName;
                    categories.ElementAt(2).SubCategories.RemoveAll(c => c.Id == Constants.Category.GlobalDashboardCategoryId);
                    categories.ElementAt(2).SubCategories.Add(catBuiltIn);
                }
            }

            return categories;
        }

        /// <summary>
        /// Get report/dashboard categories
        /// </summary>
        /// <param name="criteria"></param>
        /// <param name="treePagingInfo"></param>
        /// <returns></returns>
        public List<Category> GetReportCategoryTreeStructure2(ReportDashboardSearchCriteria criteria, Dictionary<string, object> treePagingInfo)
        {
            // Tenant, global flag and type all come from the search criteria.
            var tenantId = criteria.TenantId;
            var includeGlobal = criteria.IncludeGlobalCategory;
            var type = criteria.Type;

            //====30188:[Security] Invalid validation on its and user
            AuthorizationService.Authorize<TenantAccessHandlerContext, TenantAccessAuthorizeHandler>(new TenantAccessHandlerContext
            {
                Repository = Repository,
                TenantId = tenantId
            });

            // Unlike GetReportCategoryTreeStructure, this path always allows the cache and does
            // not special-case system administrators.
            var categories = GetUserCategories(tenantId, type, true, includeGlobal);
            UpdateEditableCategoriesFlags(categories, false);
            // The tree is flattened before paging, and the global flag is passed so global entries
            // are handled during flattening.
            FlattenCategories(categories, includeGlobal);

            // ReportCommon pages the flattened categories using treePagingInfo, with
            // LoadReportSettings passed as a callback.
            return ReportCommon.PagingTreeCategoryHandler(criteria, categories, treePagingInfo, true, LoadReportSettings, false);
        }

        #region Customize report definition

        /// <summary>
        /// Customize Report Definition
        /// </summary>
        /// <param name="reportDefinition"></param>
        /// <param name="expandedLevel"></param>
        /// <param name="filters"></param>
        /// <param name="masterReportId"></param>
        /// <param name="inheritMasterReportFilter"></param>
        /// <param name="overridingFilterValue"></param>
        /// <returns></returns>
        public ReportDefinition CustomizeReportDefinition(ReportDefinition reportDefinition, int reportPartIndex, int expandedLevel, List<FilterItem> filters, Guid? masterReportId = null, bool inheritMasterReportFilter = false, Dictionary<string, string> overridingFilterValue = null, Dictionary<string, Guid> overridingFilterOperator = null)
        {
            // A negative part index or a definition with no parts only gets its filter logic
            // ensured and is returned unchanged otherwise.
            if (reportPartIndex < 0 || !reportDefinition.ReportPart.Any())
            {
                EnsureReportFilterLogic(reportDefinition);
                return reportDefinition;
            }

            // A non-negative level, or the AllDataPartGroupLevel marker, is written into the
            // chosen part. Any other negative level keeps the stored one.
            if (expandedLevel >= 0 || expandedLevel == ReportPart.AllDataPartGroupLevel)
            {
                var reportPart = reportDefinition.ReportPart[reportPartIndex];
                reportPart.ReportPartContent.ExpandedLevel = expandedLevel;
                reportPart.ReportPartContent = reportPart.ReportPartContent;
            }

            // The clone is taken after the expanded level is set, so the level is kept when the
            // parts are set back from the clone at the end.
            var reportDef = ObjectCloner.Clone(reportDefinition);

            QueryTreeBuilderContext context = null;
            if (inheritMasterReportFilter)
            {
                // Master-report filters are applied only on request. Otherwise there is no
                // context yet, and extra filters build it from the report.
                context = GetRelatedDataByReportId(reportDefinition, reportPartIndex, masterReportId, overridingFilterValue, overridingFilterOperator);
            }

            // Filter logic is ensured after master-report filters are applied and before extra
            // filters are added.
            EnsureReportFilterLogic(reportDefinition);

            // Extra filters receive the context from the master-report step, which may be null,
            // and their result replaces it.
            if (filters.Any())
            {
                ReportCommon.EnsureFilterLogic(reportDefinition);
                context = ApplyExtraFilters(reportDefinition, reportPartIndex, filters, GlobalSetting, context);
            }

            // Operators are applied before values, so the single-value and two-value checks in
            // ApplyFilterValueOverrides see the operator ids that ApplyFilterOperators leaves
            // behind.
            ApplyFilterOperators(reportDefinition, overridingFilterOperator);

            ApplyFilterValueOverrides(reportDefinition, overridingFilterOperator, overridingFilterValue);

            // The parts are replaced by those of the clone, so any changes the filter steps make
            // to the part objects are not returned; filter changes elsewhere on the definition
            // stay.
            reportDefinition.ReportPart = reportDef.ReportPart;
            return reportDefinition;
        }

        /// <summary>
        /// Override filter values that use user defined context variables.
        /// </summary>
        /// <param name="reportDefinition"></param>
        /// <param name="mapToContextVariable"></param>
        // A context-variable filter value that no data holds, so the filter matches nothing.
        private const string PerspectiveParameterFilterMustNotMatch = "[MUST_NOT_MATCH]";

        /// <summary>
        /// Replaces the values of filters bound to user-defined context variables with the values
        /// FilterGenerator derives for them.
        /// </summary>
        public void OverrideContextVariableFilter(ReportDefinition reportDefinition, bool mapToContextVariable)
        {
            // Only filter fields with a query source field id are handled; a null definition,
            // filter or field list gives an empty sequence.
            var querySourceFieldIds = reportDefinition
                ?.ReportFilter
                ?.FilterFields
                ?.Where(e => e.QuerySourceFieldId != null)
                ?? new List<ReportFilterField>();

            foreach (var reportFilterCriteria in querySourceFieldIds)
            {
                // The extended property is looked up per field, and only the user-defined type is
                // rewritten.
                var extendedProperty = Repository.GetExtendedProperty(reportFilterCriteria.QuerySourceFieldId);
                if (extendedProperty != null)
                {
                    if (extendedProperty.Type == (int)PropertyFilteredValue.UserDefined)
                    {
                        // Empty user-defined values are removed first, so a property with only
                        // empty entries leaves the filter value unchanged.
                        extendedProperty.UserDefinedValues.RemoveAll(e => !e.IsNotNullOrEmpty());

                        // The type is already known to be user-defined here, so this reduces to
                        // whether any user-defined value remains.
                        if (extendedProperty.Type != (int)PropertyFilteredValue.UserDefined || extendedProperty.UserDefinedValues.Any())
                        {
                            var splitChars = new[] { "::" };
                            // The value holds parts separated by "::"; empty parts are dropped by
                            // the split.
                            var values = reportFilterCriteria.Value.Split(splitChars, System.StringSplitOptions.RemoveEmptyEntries);
                            if (values.Any(e => string.IsNullOrEmpty(e)))
                            {
                                reportFilterCriteria.Value = PerspectiveParameterFilterMustNotMatch;
                                continue;
                            }

                            // Only the context variables that the property accepts for this value
                            // are passed on, and mapToContextVariable decides the form of the
                            // value written back.
                            var validUserDefinedValues = extendedProperty.GetValidUserDefinedContextVariables(reportFilterCriteria.Value);
                            reportFilterCriteria.Value = FilterGenerator.GetSpecificSystemVariableValue(reportFilterCriteria, validUserDefinedValues, mapToContextVariable);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Get extended property
        /// </summary>
        /// <param name="reportFilterFieldId"></param>
        /// <returns></returns>
        public FilteredValueExtendedProperty GetExtendedProperty(Guid reportFilterFieldId)
        {
            return Repository.GetExtendedProperty(reportFilterFieldId);
        }

        /// <summary>
        /// Override the values of the report filters by the given values
        /// </summary>
        /// <param name="reportDefinition"></param>
        /// <param name="operatorDictionary"></param>
        /// <param name="valueDictionary"></param>
        private void ApplyFilterValueOverrides(ReportDefinition reportDefinition, Dictionary<string, Guid> operatorDictionary, Dictionary<string, string> valueDictionary, string regexPattern = "p")
        {
            // If the dictionary has no items, do not do anything
            if (valueDictionary == null || valueDictionary.Count == 0) return;

            // A null operator dictionary is treated as empty, so the ContainsKey check below is
            // safe.
            operatorDictionary = operatorDictionary ?? new Dictionary<string, Guid>();

            // Operators that take a single value
            var singleValueOperator = new List<Guid>
            {
                FilterOperator.Like.GetUid(),
                FilterOperator.NotLike.GetUid(),
                FilterOperator.EndWith.GetUid(),
                FilterOperator.NotEndWith.GetUid(),
                FilterOperator.NotEqual.GetUid(),
                FilterOperator.BeginsWith.GetUid(),
                FilterOperator.NotBeginsWith.GetUid(),
                FilterOperator.Equal.GetUid(),
            };

            // Operators that take two values
            var twoValuesOperator = new List<Guid>
            {
                FilterOperator.Between.GetUid(),
                FilterOperator.NotBetween.GetUid(),
                FilterOperator.XDaysFromToday.GetUid(),
                FilterOperator.NotXDaysFromToday.GetUid(),
                FilterOperator.XDaysAgo.GetUid(),
                FilterOperator.NotXDaysAgo.GetUid()
            };

            // With the default pattern "p", the regex becomes ^[p]+[_], which matches keys such as
            // "p_3" or "pp_3". FindFilterFieldByPattern uses it to find the filter and returns
            // that filter's index.
            var regex = new Regex(string.Format("^[{0}]+[_]", regexPattern), RegexOptions.CultureInvariant);
            foreach (var key in valueDictionary.Keys)
            {
                // Keys that match no filter are skipped without error.
                var reportFilter = FindFilterFieldByPattern(reportDefinition, regex, key, out int index);
                if (reportFilter == null)
                {
                    continue;
                }

                var overrideValues = valueDictionary[key];
                var splitChars = new[] { "::" };
                // A null value becomes an empty array. "10::20::30" splits into three values,
                // which marks the filter as receiving more than two values.
                var values = overrideValues?.Split(splitChars, System.StringSplitOptions.RemoveEmptyEntries) ?? new string[0];
                var isAllFilterValue = values.Count() > 2;

                // More than two values are rejected only when the filter's operator is not a
                // single-value one, and an operator override (keyed "field" plus the index, as
                // ApplyFilterOperators reads them) exists for this filter's index or the
                // filter uses a two-value operator. In every other case the values are joined and
                // applied.
                if (isAllFilterValue && !singleValueOperator.Contains(reportFilter.OperatorId ?? Guid.Empty)
                    && (operatorDictionary.ContainsKey("field" + index) || IsFilterOperatorIncluded(reportFilter, twoValuesOperator)))
                {
                    // For example, "1::2::3" on a Between filter throws, while the same value on
                    // an Equal filter is joined and applied.
                    throw new TelteraException(Messages.NumberOfFilterValueIsNotValid);
                }

                // ModifyAndJoinValues builds the stored value from all split parts, including when
                // there are none.
                reportFilter.Value = ModifyAndJoinValues(values);
            }
        }

        #endregion
    }

}
