/*
 * Instance methods of one shared object, shaped so they can be passed as delegates: predicates,
 * key selectors, comparers and per-item actions over report designer models. They cover report
 * access-right checks, entity-state tests on permissions, query source fields and relationships,
 * query source selection, category trees, and stamping a parent's Id onto child entities before
 * they are saved. Many predicates turn a flag or a state comparison into 0 or 1 and compare that
 * with a value from ResourceBundle.GetDataSourceName, so their result depends on that looked-up
 * value. The only state is the Instance singleton and the delegate fields that some methods fill
 * on first use.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Transactions;
using App.Reporting;
using MelsaLor.Framework;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Utility;
using MelsaLor.Logging;
using MelsaLor.Logic.Authorization;
using MelsaLor.Logic.Authorization.Filters;
using MelsaLor.Logic.Contracts;
using MelsaLor.Resource;
using MelsaLor.SystemRepository;
using MelsaLor.Utility;

namespace MelsaLor.Logic.ReportDesigner
{
    public partial class ReportDesignerLogic : BusinessLogicBase, IReportDesignerLogic
    {
        private sealed partial class DelegateCache
        {
            /// <summary>
            /// Single shared object; each delegate these methods create is bound to Instance, so a
            /// cached delegate and a direct call run the same code.
            /// </summary>
            public static readonly DelegateCache Instance = new DelegateCache();

            /// <summary>
            /// Gets the report's access right from ReportPermissionFilter, maps it and QuickEdit to
            /// ranks through ReportAccessRight.Priority, and turns "rank is strictly higher" into 0
            /// or 1. That number is then compared with a looked-up value, so the method can report
            /// either the higher-rank case or its opposite.
            /// </summary>
            internal bool IsAboveQuickEditRight(ReportDefinition report)
            {
                return (ReportAccessRight.Priority[ReportPermissionFilter.GetReportAccessRight(report, null, ResourceBundle.GetDataSourceName(31276) != 0)] > ReportAccessRight.Priority[ReportAccessRight.QuickEdit] ? 1 : 0) == ResourceBundle.GetDataSourceName(31280);
            }

            internal bool HasActiveFilterState(ReportFilterField filterField)
            {
                // The state comparison becomes 0 or 1 before the second comparison, so whether a
                // match yields true is set by the second looked-up value.
                return ((int)filterField.State == ResourceBundle.GetDataSourceName(31284) ? 1 : 0) == ResourceBundle.GetDataSourceName(31288);
            }

            internal bool IsPermissionStateAllowed(UserPermission permission)
            {
                // Two-way branch: a state other than the first looked-up value is allowed only if
                // it equals the second. When the state equals the first value, the result is a
                // looked-up constant turned into a bool.
                if ((int)permission.State != ResourceBundle.GetDataSourceName(31292))
                {
                    return (int)permission.State == ResourceBundle.GetDataSourceName(31296);
                }
                return ResourceBundle.GetDataSourceName(31300) != 0;
            }

            internal Guid GetPermissionId(UserPermission permission)
            {
                return permission.Id;
            }

            internal bool IsPermissionNewOrUnassigned(UserPermission permission)
            {
                // When State equals the first looked-up value, control falls through to the
                // constant at the end. Otherwise, if GuidComparer.mpv(Id, Guid.Empty) is false or
                // State equals the second value, the result is whether State equals the third
                // value. Any remaining case also ends at that constant.
                if ((int)permission.State != ResourceBundle.GetDataSourceName(31304))
                {
                    if (!GuidComparer.mpv(permission.Id, Guid.Empty) || (int)permission.State == ResourceBundle.GetDataSourceName(31308))
                    {
                        return (int)permission.State == ResourceBundle.GetDataSourceName(31312);
                    }
                }
                return ResourceBundle.GetDataSourceName(31316) != 0;
            }

            internal bool IsSourceFieldStateMatch(QuerySourceField field)
            {
                return ((int)field.State == ResourceBundle.GetDataSourceName(31320) ? 1 : 0) == ResourceBundle.GetDataSourceName(31324);
            }

            internal Guid GetSourceFieldQuerySourceId(QuerySourceField field)
            {
                return field.QuerySourceId;
            }

            internal bool HasQuerySources(ReportDataSourceCategory category)
            {
                // Any() only tests whether the QuerySource collection has an item, and that flag
                // is compared with a looked-up value. A null collection throws
                // ArgumentNullException from Any().
                return (category.QuerySource.Any() ? 1 : 0) == ResourceBundle.GetDataSourceName(31328);
            }

            internal bool IsSourceFieldInaccessible(QuerySourceField field)
            {
                // The Inaccessible flag becomes 0 or 1 and is matched against a looked-up value
                // rather than returned directly.
                return (field.Inaccessible ? 1 : 0) == ResourceBundle.GetDataSourceName(31332);
            }

            internal Guid GetDataSourceQuerySourceIdOrEmpty(ReportDataSource dataSource)
            {
                // A data source with no QuerySourceId yields Guid.Empty, so callers get a Guid
                // rather than an exception. Compare with GetDataSourceQuerySourceId, which throws
                // in that case.
                return dataSource.QuerySourceId.GetValueOrDefault();
            }

            internal bool IsSourceFieldStateOther(QuerySourceField field)
            {
                return ((int)field.State == ResourceBundle.GetDataSourceName(31336) ? 1 : 0) == ResourceBundle.GetDataSourceName(31340);
            }

            internal IEnumerable<ReportQuerySource> GetCategoryQuerySources(ReportDataSourceCategory category)
            {
                return category.QuerySource;
            }

            internal Guid GetSourceFieldSourceId(QuerySourceField field)
            {
                return field.QuerySourceId;
            }

            internal bool IsSourceFieldParameter(QuerySourceField field)
            {
                return (field.IsParameter ? 1 : 0) == ResourceBundle.GetDataSourceName(31344);
            }

            internal int CompareSourceFieldNames(QuerySourceField first, QuerySourceField second)
            {
                // string.Compare with no options is culture-sensitive and case-sensitive; a null
                // name sorts before any non-null name, and two nulls compare as equal.
                return string.Compare(first.Name, second.Name);
            }

            internal bool HasCategoryId(Category category)
            {
                // Delegates the test to GuidComparer.mpv against Guid.Empty. IsCategoryRootEmpty
                // and its siblings instead call Guid.Equals directly.
                return GuidComparer.mpv(category.Id, Guid.Empty);
            }

            internal bool MatchesSearchKeyOne(SearchCriteria criteria)
            {
                // The comparison mode is an int from the bundle cast to StringComparison. A null
                // Key throws NullReferenceException because Equals is called on it.
                return criteria.Key.Equals(ResourceLoader.GetSqlText(26405), (StringComparison)ResourceBundle.GetDataSourceName(31348));
            }

            internal bool HasParentCategory(Category category)
            {
                return category.ParentId.HasValue;
            }

            internal IEnumerable<Category> GetSubCategories(Category category)
            {
                return category.SubCategories;
            }

            internal bool MatchesSearchKeyTwo(SearchCriteria criteria)
            {
                // Same body as MatchesSearchKeyOne with the same resource text; only the looked-up
                // comparison mode can differ.
                return criteria.Key.Equals(ResourceLoader.GetSqlText(26405), (StringComparison)ResourceBundle.GetDataSourceName(31352));
            }

            internal IEnumerable<Category> GetChildCategories(Category category)
            {
                return category.SubCategories;
            }

            internal int CountNonEmptySubCategories(Category category)
            {
                // Counts the subcategories for which IsCategoryIdAssigned returns true. The
                // predicate is created on the first call and kept in CategoryIdSetPredicate, so
                // later calls reuse it.
                return category.SubCategories.Count(CategoryIdSetPredicate ?? (CategoryIdSetPredicate = new Func<Category, bool>(Instance.IsCategoryIdAssigned)));
            }

            internal bool IsCategoryIdAssigned(Category category)
            {
                return GuidComparer.mpv(category.Id, Guid.Empty);
            }

            internal bool HasEditRightBeyondQuickEdit(ReportDefinition report)
            {
                return (ReportAccessRight.Priority[ReportPermissionFilter.GetReportAccessRight(report, null, ResourceBundle.GetDataSourceName(31356) != 0)] > ReportAccessRight.Priority[ReportAccessRight.QuickEdit] ? 1 : 0) == ResourceBundle.GetDataSourceName(31360);
            }

            internal bool IsGlobalReportAdmin(ReportDefinition report)
            {
                // Global reports need a system administrator at system level; for non-global
                // reports the answer is a looked-up constant and no authorization call is made.
                if (report.IsGlobal)
                {
                    return AuthorizationService.IsSystemAdminAtSystemLevel();
                }
                return ResourceBundle.GetDataSourceName(31364) != 0;
            }

            internal bool HasFullAccessToLocalReport(ReportDefinition report)
            {
                // Only non-global reports compare their access right with FullAccess through
                // GuidComparer.mpv; a global report returns a looked-up constant.
                if (!report.IsGlobal)
                {
                    return GuidComparer.mpv(ReportPermissionFilter.GetReportAccessRight(report, null, ResourceBundle.GetDataSourceName(31368) != 0), ReportAccessRight.FullAccess);
                }
                return ResourceBundle.GetDataSourceName(31372) != 0;
            }

            internal void ClearSourceFieldQuerySource(QuerySourceField field)
            {
                // Overwrites the field's QuerySource with whatever
                // QuerySourceHolder.CurrentQuerySource holds at the time of the call.
                field.QuerySource = QuerySourceHolder.CurrentQuerySource;
            }

            internal bool IsRelationshipStateMatch(Relationship relationship)
            {
                return ((int)relationship.State == ResourceBundle.GetDataSourceName(31376) ? 1 : 0) == ResourceBundle.GetDataSourceName(31380);
            }

            internal bool HasDataSourceQuerySourceId(ReportDataSource dataSource)
            {
                // HasValue is turned into 0 or 1 and compared with a looked-up value. Callers use
                // this kind of check to guard GetDataSourceQuerySourceId, whose .Value throws
                // InvalidOperationException when the id is null.
                return (dataSource.QuerySourceId.HasValue ? 1 : 0) == ResourceBundle.GetDataSourceName(31384);
            }

            internal Guid GetDataSourceQuerySourceId(ReportDataSource dataSource)
            {
                // Throws InvalidOperationException if QuerySourceId is null;
                // GetDataSourceQuerySourceIdOrEmpty returns Guid.Empty instead.
                return dataSource.QuerySourceId.Value;
            }

            internal bool IsTenantActive(Tenants tenant)
            {
                return tenant.Active;
            }

            internal string GetTenantId(Tenants tenant)
            {
                return tenant.TenantID;
            }

            internal IEnumerable<QuerySourceField> ListQuerySourceFields(ReportQuerySource querySource)
            {
                return querySource.Fields;
            }

            internal bool IsFilterFieldVisibleAndFilterable(ReportFilterField filterField)
            {
                // A visible filter field passes only if its source field is filterable. A hidden
                // field returns a looked-up constant without reading SourceFieldFilterable.
                if (filterField.Visible)
                {
                    return filterField.SourceFieldFilterable;
                }
                return ResourceBundle.GetDataSourceName(31388) != 0;
            }

            internal Guid GetFilterSourceFieldId(ReportFilterField filterField)
            {
                return filterField.QuerySourceFieldId;
            }

            internal IEnumerable<QuerySourceField> EnumerateQuerySourceFields(ReportQuerySource querySource)
            {
                return querySource.Fields;
            }

            internal bool CanAdministerGlobalReport(ReportDefinition report)
            {
                if (report.IsGlobal)
                {
                    return AuthorizationService.IsSystemAdminAtSystemLevel();
                }
                return ResourceBundle.GetDataSourceName(31392) != 0;
            }

            internal bool IsQuerySourceSelected(ReportSelectedQuerySource selectedQuerySource)
            {
                return selectedQuerySource.Selected;
            }

            internal bool IsSelectedSourceChecked(ReportSelectedQuerySource selectedQuerySource)
            {
                return selectedQuerySource.Selected;
            }

            internal Guid GetSelectedSourceId(ReportSelectedQuerySource selectedQuerySource)
            {
                return selectedQuerySource.QuerySourceId;
            }

            internal ReportSelectedQuerySource CreateSelectedSource(Guid id)
            {
                // Only QuerySourceId is set; Selected and the other members keep their default
                // values.
                return new ReportSelectedQuerySource { QuerySourceId = id };
            }

            internal bool IsSourceSelectionOn(ReportSelectedQuerySource selectedQuerySource)
            {
                return selectedQuerySource.Selected;
            }

            internal bool IsSourceSelectionActive(ReportSelectedQuerySource selectedQuerySource)
            {
                return selectedQuerySource.Selected;
            }

            internal Guid GetSelectedSourceKey(ReportSelectedQuerySource selectedQuerySource)
            {
                return selectedQuerySource.QuerySourceId;
            }

            internal bool CategoryHasQuerySources(ReportDataSourceCategory category)
            {
                return (category.QuerySource.Any() ? 1 : 0) == ResourceBundle.GetDataSourceName(31396);
            }

            internal Guid GetSelectedDetailId(ReportSelectedQuerySourceDetail detail)
            {
                return detail.Id;
            }

            internal void UpdateQuerySourceChildCounts(ReportDataSourceCategory category)
            {
                // Runs SetChildCountFromFields on each query source in the category. The action is
                // created once and stored in QuerySourceAction47.
                category.QuerySource.ForEach(QuerySourceAction47 ?? (QuerySourceAction47 = new Action<ReportQuerySource>(Instance.SetChildCountFromFields)));
            }

            internal void SetChildCountFromFields(ReportQuerySource querySource)
            {
                // Copies the current field count, so three fields give NumOfChilds = 3. Fields
                // added or removed later are not reflected until this runs again, and a null
                // Fields list throws.
                querySource.NumOfChilds = querySource.Fields.Count;
            }

            internal IEnumerable<ReportQuerySource> EnumerateCategoryQuerySources(ReportDataSourceCategory category)
            {
                return category.QuerySource;
            }

            internal void RemoveReportBoundFields(ReportQuerySource querySource)
            {
                // Removes in place every field whose ReportId has a value, keeping only fields
                // with no ReportId. For example, fields with ReportId {null, X, null} leave two
                // fields. The predicate is cached in QuerySourceFieldTest51.
                querySource.Fields.RemoveAll(QuerySourceFieldTest51 ?? (QuerySourceFieldTest51 = new Predicate<QuerySourceField>(Instance.IsReportBoundField)));
            }

            internal bool IsReportBoundField(QuerySourceField field)
            {
                return field.ReportId.HasValue;
            }

            internal bool IsDynamicOrFieldless(ReportQuerySource querySource)
            {
                // A null or empty Fields list defers to IsDynamic. A source that has fields
                // returns a looked-up constant whether or not it is dynamic.
                if (querySource.Fields == null || !querySource.Fields.Any())
                {
                    return querySource.IsDynamic;
                }
                return ResourceBundle.GetDataSourceName(31400) != 0;
            }

            internal int CompareFieldsByName(QuerySourceField first, QuerySourceField second)
            {
                return string.Compare(first.Name, second.Name);
            }

            internal bool HasRightAboveSaveAs(ReportDefinition report)
            {
                // Same ranking pattern as IsAboveQuickEditRight, but the threshold is the SaveAs
                // right.
                return (ReportAccessRight.Priority[ReportPermissionFilter.GetReportAccessRight(report, null, ResourceBundle.GetDataSourceName(31416) != 0)] > ReportAccessRight.Priority[ReportAccessRight.SaveAs] ? 1 : 0) == ResourceBundle.GetDataSourceName(31420);
            }

            internal Guid GetSelectedSourceIdentifier(ReportSelectedQuerySource selectedQuerySource)
            {
                return selectedQuerySource.QuerySourceId;
            }

            internal IEnumerable<string> GetErrorMessages(ModelError error)
            {
                return error.Messages;
            }

            /// <summary>
            /// Exact, culture-insensitive and case-sensitive match against
            /// Messages.ExpressionInvalid; text must not be null, since Equals is called on it.
            /// </summary>
            internal bool IsExpressionInvalidMessage(string text)
            {
                // The exact-match flag is compared with a looked-up value, so either a match or a
                // mismatch can produce true.
                return (text.Equals(Messages.ExpressionInvalid) ? 1 : 0) == ResourceBundle.GetDataSourceName(31424);
            }

            internal bool HasRightAboveViewOnly(ReportDefinition report)
            {
                // Ranks the report's access right against ViewOnly through
                // ReportAccessRight.Priority, then compares the 0-or-1 result with a looked-up
                // value.
                return (ReportAccessRight.Priority[ReportPermissionFilter.GetReportAccessRight(report, null, ResourceBundle.GetDataSourceName(31428) != 0)] > ReportAccessRight.Priority[ReportAccessRight.ViewOnly] ? 1 : 0) == ResourceBundle.GetDataSourceName(31432);
            }

            internal bool IsRelationshipStateExact(Relationship relationship)
            {
                // Returns the raw state comparison, with no second comparison as in
                // IsRelationshipStateMatch.
                return (int)relationship.State == ResourceBundle.GetDataSourceName(31436);
            }

            internal Guid GetDataSourceRequiredQuerySourceId(ReportDataSource dataSource)
            {
                return dataSource.QuerySourceId.Value;
            }

            internal bool IsSourceFieldStateSecondary(QuerySourceField field)
            {
                return ((int)field.State == ResourceBundle.GetDataSourceName(31440) ? 1 : 0) == ResourceBundle.GetDataSourceName(31444);
            }

            internal Guid GetSourceFieldIdentifier(QuerySourceField field)
            {
                return field.QuerySourceId;
            }

            internal bool IsSourceFieldParameterFlag(QuerySourceField field)
            {
                return (field.IsParameter ? 1 : 0) == ResourceBundle.GetDataSourceName(31448);
            }

            internal int CompareFieldNamesInvariant(QuerySourceField first, QuerySourceField second)
            {
                return string.Compare(first.Name, second.Name);
            }

            internal bool IsFieldReportBound(QuerySourceField field)
            {
                return field.ReportId.HasValue;
            }

            internal bool IsSourceFieldStateTertiary(QuerySourceField field)
            {
                return ((int)field.State == ResourceBundle.GetDataSourceName(31452) ? 1 : 0) == ResourceBundle.GetDataSourceName(31456);
            }

            internal string GetSourceFieldName(QuerySourceField field)
            {
                return field.Name;
            }

            internal bool HasAliasAndStateMatch(Relationship relationship)
            {
                // A non-empty alias leads to the state check; a null or empty alias returns a
                // looked-up constant. An alias of only spaces counts as present here, while
                // IsRelationshipAliasBlank treats it as blank.
                if (!string.IsNullOrEmpty(relationship.Alias))
                {
                    return ((int)relationship.State == ResourceBundle.GetDataSourceName(31460) ? 1 : 0) == ResourceBundle.GetDataSourceName(31464);
                }
                return ResourceBundle.GetDataSourceName(31468) != 0;
            }

            internal bool IsRelationshipAliasBlank(Relationship relationship)
            {
                // IsNullOrWhiteSpace: null, "" and "   " all return true.
                return string.IsNullOrWhiteSpace(relationship.Alias);
            }

            internal Guid GetRelationshipJoinSourceId(Relationship relationship)
            {
                return relationship.JoinQuerySourceId;
            }

            internal bool IsRelationshipForeignAliasBlank(Relationship relationship)
            {
                return string.IsNullOrWhiteSpace(relationship.ForeignAlias);
            }

            internal Guid GetRelationshipForeignSourceId(Relationship relationship)
            {
                return relationship.ForeignQuerySourceId;
            }

            internal Guid GetRelationshipJoinId(Relationship relationship)
            {
                return relationship.JoinQuerySourceId;
            }

            internal Guid GetRelationshipForeignId(Relationship relationship)
            {
                return relationship.ForeignQuerySourceId;
            }

            internal void InitializeSourceFields(ReportQuerySource querySource)
            {
                // Replaces a null Fields list with an empty one first, so the ForEach below cannot
                // hit a null list and the source keeps a list afterwards.
                querySource.Fields = querySource.Fields ?? new List<QuerySourceField>();
                // InitializeField runs once per field in list order. The action is created on the
                // first call and stored in InitializeFieldAction.
                querySource.Fields.ForEach(InitializeFieldAction ?? (InitializeFieldAction = new Action<QuerySourceField>(Instance.InitializeField)));
            }

            internal int CompareQuerySourceNames(ReportQuerySource first, ReportQuerySource second)
            {
                return string.Compare(first.Name, second.Name);
            }

            internal Guid GetRelationshipJoinKey(Relationship relationship)
            {
                return relationship.JoinQuerySourceId;
            }

            internal bool IsCategoryRootEmpty(Category category)
            {
                // Plain Guid equality with Guid.Empty. The five methods below have the same body,
                // so any of them can serve where a separate delegate is wanted.
                return category.Id.Equals(Guid.Empty);
            }

            internal bool IsCategoryNodeEmpty(Category category)
            {
                return category.Id.Equals(Guid.Empty);
            }

            internal bool IsCategoryLeafEmpty(Category category)
            {
                return category.Id.Equals(Guid.Empty);
            }

            internal bool IsCategoryGroupEmpty(Category category)
            {
                return category.Id.Equals(Guid.Empty);
            }

            internal bool IsCategoryItemEmpty(Category category)
            {
                return category.Id.Equals(Guid.Empty);
            }

            internal bool IsCategoryEntryEmpty(Category category)
            {
                return category.Id.Equals(Guid.Empty);
            }

            internal bool IsParameterValueEmpty(ReportFilterField filterField)
            {
                // For a parameter field, whether Value is null or empty becomes 0 or 1 and is
                // compared with a looked-up value. A field that is not a parameter returns a
                // looked-up constant and its Value is not read.
                if (filterField.IsParameter)
                {
                    return (string.IsNullOrEmpty(filterField.Value) ? 1 : 0) == ResourceBundle.GetDataSourceName(31484);
                }
                return ResourceBundle.GetDataSourceName(31488) != 0;
            }

            internal bool IsBlankText(string text)
            {
                return string.IsNullOrWhiteSpace(text);
            }

            /// <summary>
            /// The operands are reversed, with the resource text as the receiver, so a null text gives
            /// false instead of throwing.
            /// </summary>
            internal bool EqualsTextIgnoreCase(string text)
            {
                // The case rule is whatever StringComparison the looked-up int maps to, not a
                // fixed ignore-case mode.
                return ResourceLoader.GetSqlText(13185).Equals(text, (StringComparison)ResourceBundle.GetDataSourceName(31492));
            }

            internal string ToLowerOrEmpty(string text)
            {
                // Null becomes "", so the result is never null. ToLower() uses the current
                // culture, so the result can differ between cultures for some letters.
                return (text ?? string.Empty).ToLower();
            }

            internal string ToLowerSafe(string text)
            {
                return (text ?? string.Empty).ToLower();
            }

            internal void ResetFilterFieldType(ReportFilterField filterField)
            {
                // Sets Type to a FilterFieldType cast from a looked-up int, whatever type the
                // field held before.
                filterField.Type = (FilterFieldType)ResourceBundle.GetDataSourceName(31496);
            }

            internal bool IsPermissionAssignedTo(UserPermission permission)
            {
                return (int)permission.AssignedType == ResourceBundle.GetDataSourceName(31500);
            }

            internal string GetSourceFieldDisplayName(QuerySourceField field)
            {
                // An alias wins when it is non-empty. An alias of "Total" gives "Total"; a null or
                // "" alias falls back to Name, which may itself be null.
                if (!string.IsNullOrEmpty(field.Alias))
                {
                    return field.Alias;
                }
                return field.Name;
            }

            internal Guid? GetNullableDataSourceId(ReportDataSource dataSource)
            {
                return dataSource.QuerySourceId;
            }

            internal int GetFilterPosition(ReportFilterField filterField)
            {
                return filterField.Position;
            }

            internal bool HasFilterSourceId(ReportFilterField filterField)
            {
                return filterField.QuerySourceId.HasValue;
            }

            internal Guid? GetFilterSourceId(ReportFilterField filterField)
            {
                return filterField.QuerySourceId;
            }

            internal IList<RelationshipKeyJoin> GetRelationshipKeyJoins(Relationship relationship)
            {
                return relationship.RelationshipKeyJoins;
            }

            internal IList<SubscriptionFilterField> GetSubscriptionFilterFields(Subscription subscription)
            {
                return subscription.SubscriptionFilterFields;
            }

            internal void AssignReportIdToDataSource(ReportDefinition report, ReportDataSource dataSource)
            {
                dataSource.ReportId = report.Id;
            }

            internal bool IsNewRelationshipState(Relationship relationship)
            {
                // The state test applies only when GuidComparer.mpv(Id, Guid.Empty) is true;
                // otherwise a looked-up constant is returned.
                if (GuidComparer.mpv(relationship.Id, Guid.Empty))
                {
                    return ((int)relationship.State == ResourceBundle.GetDataSourceName(31504) ? 1 : 0) == ResourceBundle.GetDataSourceName(31508);
                }
                return ResourceBundle.GetDataSourceName(31512) != 0;
            }

            internal void AssignReportIdToRelationship(ReportDefinition report, Relationship relationship)
            {
                relationship.ReportId = report.Id;
            }

            internal void EnsureRelationshipKeyJoinIds(Relationship relationship)
            {
                // Passes the relationship, its key joins and a callback that writes the
                // relationship's Id into a join's RelationshipId. EntityUtil.EnsureId decides when
                // the callback runs. The callback is cached in AssignRelationshipKeyJoinAction.
                EntityUtil.EnsureId<Relationship, RelationshipKeyJoin>(relationship, relationship.RelationshipKeyJoins, AssignRelationshipKeyJoinAction ?? (AssignRelationshipKeyJoinAction = new Action<Relationship, RelationshipKeyJoin>(Instance.AssignRelationshipIdToJoin)));
            }

            internal void AssignRelationshipIdToJoin(Relationship relationship, RelationshipKeyJoin keyJoin)
            {
                keyJoin.RelationshipId = relationship.Id;
            }

            internal void AssignReportIdToPart(ReportDefinition report, ReportPartDefinition part)
            {
                part.ReportId = report.Id;
            }

            internal void AssignFilterIdToField(ReportFilterSetting filterSetting, ReportFilterField filterField)
            {
                filterField.FilterId = filterSetting.Id;
            }

            internal void AssignReportIdToSourceField(ReportDefinition report, QuerySourceField field)
            {
                field.ReportId = report.Id;
            }

            internal void AssignReportIdToFieldEntry(ReportDefinition report, QuerySourceField field)
            {
                field.ReportId = report.Id;
            }

            internal void AssignReportIdToPermission(ReportDefinition report, UserPermission permission)
            {
                permission.ReportId = report.Id;
            }

            internal void AssignReportIdToSubscription(ReportDefinition report, Subscription subscription)
            {
                subscription.ReportId = report.Id;
            }

            internal void EnsureSubscriptionFilterIds(Subscription subscription)
            {
                // Same pattern as EnsureRelationshipKeyJoinIds, for a subscription and its filter
                // fields. The callback writes Subscription.Id into each filter's SubscriptionId
                // and is cached in AssignSubscriptionFilterAction.
                EntityUtil.EnsureId<Subscription, SubscriptionFilterField>(subscription, subscription.SubscriptionFilterFields, AssignSubscriptionFilterAction ?? (AssignSubscriptionFilterAction = new Action<Subscription, SubscriptionFilterField>(Instance.AssignSubscriptionIdToFilter)));
            }

            internal void AssignSubscriptionIdToFilter(Subscription subscription, SubscriptionFilterField filterField)
            {
                filterField.SubscriptionId = subscription.Id;
            }

            internal Guid? GetNullableDataSourceSourceId(ReportDataSource dataSource)
            {
                return dataSource.QuerySourceId;
            }

            internal void ResetPermissionStateIfAssigned(UserPermission permission)
            {
                // The state changes only when AssignedType equals the looked-up value; any other
                // permission is left as it is.
                if ((int)permission.AssignedType == ResourceBundle.GetDataSourceName(31516))
                {
                    permission.State = (EntityState)ResourceBundle.GetDataSourceName(31520);
                }
            }

            internal bool IsGlobalReportManageable(ReportDefinition report)
            {
                if (report.IsGlobal)
                {
                    return AuthorizationService.IsSystemAdminAtSystemLevel();
                }
                return ResourceBundle.GetDataSourceName(31524) != 0;
            }

            internal bool IsRelationshipStateOther(Relationship relationship)
            {
                return (int)relationship.State == ResourceBundle.GetDataSourceName(31528);
            }

            internal IEnumerable<Guid> CollectRelationshipIds(Relationship relationship)
            {
                var ids = new List<Guid>();
                // A non-empty TempId takes priority over Id and must parse as a Guid, otherwise
                // Guid.Parse throws FormatException. With an empty TempId and a parent set, the
                // result is [Id, ParentRelationshipId]; with no parent it holds Id alone.
                ids.Add(string.IsNullOrEmpty(relationship.TempId) ? relationship.Id : Guid.Parse(relationship.TempId));
                if (relationship.ParentRelationshipId.HasValue)
                {
                    ids.Add(relationship.ParentRelationshipId.Value);
                }
                return ids;
            }

            internal IEnumerable<ReportField> GetPartReportFields(ReportPartDefinition part)
            {
                // The bool passed to GetAllFields comes from a looked-up value, so how many fields
                // the part yields depends on it.
                return part.ReportPartContent.GetAllFields(ResourceBundle.GetDataSourceName(31532) != 0);
            }

            internal bool HasReportFieldSourceId(ReportField field)
            {
                return field.QuerySourceId.HasValue;
            }

            internal Guid GetReportFieldId(ReportField field)
            {
                return field.FieldId;
            }

            internal bool IsGlobalReportEditable(ReportDefinition report)
            {
                if (report.IsGlobal)
                {
                    return AuthorizationService.IsSystemAdminAtSystemLevel();
                }
                return ResourceBundle.GetDataSourceName(31536) != 0;
            }

            internal bool IsSourceFieldFilterable(ReportFilterField filterField)
            {
                return filterField.SourceFieldFilterable;
            }

            internal bool HasRightAboveQuickEdit(ReportDefinition report)
            {
                // Same check as IsAboveQuickEditRight and HasEditRightBeyondQuickEdit, with its
                // own looked-up flag and comparand.
                return (ReportAccessRight.Priority[ReportPermissionFilter.GetReportAccessRight(report, null, ResourceBundle.GetDataSourceName(31540) != 0)] > ReportAccessRight.Priority[ReportAccessRight.QuickEdit] ? 1 : 0) == ResourceBundle.GetDataSourceName(31544);
            }

            internal bool IsFilterFieldParameter(ReportFilterField filterField)
            {
                // IsParameter becomes 0 or 1 and is matched against a looked-up value, as in
                // IsSourceFieldParameter for query source fields.
                return (filterField.IsParameter ? 1 : 0) == ResourceBundle.GetDataSourceName(31548);
            }
        }
    }
}
