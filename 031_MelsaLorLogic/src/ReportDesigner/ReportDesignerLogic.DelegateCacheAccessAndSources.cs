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
            /// Single shared instance; the lazily created delegates below are bound to it so each
            /// one is allocated at most once.
            /// </summary>
            public static readonly DelegateCache Instance = new DelegateCache();

            /// <summary>
            /// The right is ranked through ReportAccessRight.Priority, so the check holds for any
            /// right ranked above QuickEdit, not only for one named right.
            /// </summary>
            internal bool IsAboveQuickEditRight(ReportDefinition g)
            {
                // GetReportAccessRight is called with a null repository here, so it must work out
                // the right from the definition alone.
                return (ReportAccessRight.Priority[ReportPermissionFilter.GetReportAccessRight(g, (ISystemRepository)null, ResourceBundle.GetDataSourceName(31276) != 0)] > ReportAccessRight.Priority[ReportAccessRight.QuickEdit] ? 1 : 0) == ResourceBundle.GetDataSourceName(31280);
            }

            internal bool HasActiveFilterState(ReportFilterField g)
            {
                return ((int)g.State == ResourceBundle.GetDataSourceName(31284) ? 1 : 0) == ResourceBundle.GetDataSourceName(31288);
            }

            /// <summary>
            /// Two separate State values are tested; any other state takes the first branch and is
            /// decided by the second comparison.
            /// </summary>
            internal bool IsPermissionStateAllowed(UserPermission g)
            {
                if ((int)g.State != ResourceBundle.GetDataSourceName(31292))
                {
                    return (int)g.State == ResourceBundle.GetDataSourceName(31296);
                }
                return ResourceBundle.GetDataSourceName(31300) != 0;
            }

            internal Guid GetPermissionId(UserPermission g)
            {
                return g.Id;
            }

            /// <summary>
            /// A record whose Id is still Guid.Empty is judged by its State in the inner branch,
            /// like any other record that reaches it.
            /// </summary>
            internal bool IsPermissionNewOrUnassigned(UserPermission g)
            {
                if ((int)g.State != ResourceBundle.GetDataSourceName(31304))
                {
                    if (!GuidComparer.mpv(g.Id, Guid.Empty) || (int)g.State == ResourceBundle.GetDataSourceName(31308))
                    {
                        return (int)g.State == ResourceBundle.GetDataSourceName(31312);
                    }
                }
                return ResourceBundle.GetDataSourceName(31316) != 0;
            }

            internal bool IsSourceFieldStateMatch(QuerySourceField g)
            {
                return ((int)g.State == ResourceBundle.GetDataSourceName(31320) ? 1 : 0) == ResourceBundle.GetDataSourceName(31324);
            }

            internal Guid GetSourceFieldQuerySourceId(QuerySourceField g)
            {
                return g.QuerySourceId;
            }

            internal bool HasQuerySources(ReportDataSourceCategory g)
            {
                return (g.QuerySource.Any() ? 1 : 0) == ResourceBundle.GetDataSourceName(31328);
            }

            internal bool IsSourceFieldInaccessible(QuerySourceField g)
            {
                return (g.Inaccessible ? 1 : 0) == ResourceBundle.GetDataSourceName(31332);
            }

            /// <summary>
            /// GetValueOrDefault returns Guid.Empty when QuerySourceId is null, so data sources
            /// without a source map to the empty Guid instead of throwing.
            /// </summary>
            internal Guid GetDataSourceQuerySourceIdOrEmpty(ReportDataSource g)
            {
                return g.QuerySourceId.GetValueOrDefault();
            }

            internal bool IsSourceFieldStateOther(QuerySourceField g)
            {
                return ((int)g.State == ResourceBundle.GetDataSourceName(31336) ? 1 : 0) == ResourceBundle.GetDataSourceName(31340);
            }

            internal IEnumerable<ReportQuerySource> GetCategoryQuerySources(ReportDataSourceCategory g)
            {
                return g.QuerySource;
            }

            internal Guid GetSourceFieldSourceId(QuerySourceField g)
            {
                return g.QuerySourceId;
            }

            internal bool IsSourceFieldParameter(QuerySourceField g)
            {
                return (g.IsParameter ? 1 : 0) == ResourceBundle.GetDataSourceName(31344);
            }

            /// <summary>
            /// string.Compare with no culture or comparison argument is culture-sensitive and
            /// orders a null Name before any non-null Name, so sorting never throws on missing
            /// names.
            /// </summary>
            internal int CompareSourceFieldNames(QuerySourceField g, QuerySourceField r)
            {
                return string.Compare(g.Name, r.Name);
            }

            internal bool HasCategoryId(Category g)
            {
                return GuidComparer.mpv(g.Id, Guid.Empty);
            }

            /// <summary>
            /// The same key is compared here and in MatchesSearchKeyTwo; they differ only in the
            /// StringComparison value read from the bundle.
            /// </summary>
            internal bool MatchesSearchKeyOne(SearchCriteria g)
            {
                return g.Key.Equals(ResourceLoader.GetSqlText(26405), (StringComparison)ResourceBundle.GetDataSourceName(31348));
            }

            internal bool HasParentCategory(Category g)
            {
                return g.ParentId.HasValue;
            }

            internal IEnumerable<Category> GetSubCategories(Category g)
            {
                return g.SubCategories;
            }

            internal bool MatchesSearchKeyTwo(SearchCriteria g)
            {
                return g.Key.Equals(ResourceLoader.GetSqlText(26405), (StringComparison)ResourceBundle.GetDataSourceName(31352));
            }

            internal IEnumerable<Category> GetChildCategories(Category g)
            {
                return g.SubCategories;
            }

            /// <summary>
            /// Counts only children for which IsCategoryIdAssigned holds; the predicate delegate is
            /// created on first use and reused afterwards.
            /// </summary>
            internal int CountNonEmptySubCategories(Category g)
            {
                // Throws if SubCategories is null, because Count is called on it directly.
                return g.SubCategories.Count(CategoryIdSetPredicate ?? (CategoryIdSetPredicate = new Func<Category, bool>(Instance.IsCategoryIdAssigned)));
            }

            internal bool IsCategoryIdAssigned(Category g)
            {
                return GuidComparer.mpv(g.Id, Guid.Empty);
            }

            internal bool HasEditRightBeyondQuickEdit(ReportDefinition g)
            {
                return (ReportAccessRight.Priority[ReportPermissionFilter.GetReportAccessRight(g, (ISystemRepository)null, ResourceBundle.GetDataSourceName(31356) != 0)] > ReportAccessRight.Priority[ReportAccessRight.QuickEdit] ? 1 : 0) == ResourceBundle.GetDataSourceName(31360);
            }

            /// <summary>
            /// A global report needs a system-level administrator; a report that is not global gets
            /// the fixed bundle result without calling AuthorizationService.
            /// </summary>
            internal bool IsGlobalReportAdmin(ReportDefinition g)
            {
                if (g.IsGlobal)
                {
                    return AuthorizationService.IsSystemAdminAtSystemLevel();
                }
                return ResourceBundle.GetDataSourceName(31364) != 0;
            }

            /// <summary>
            /// Mirror of IsGlobalReportAdmin: only reports that are not global are checked against
            /// FullAccess, and global ones get the fixed bundle result.
            /// </summary>
            internal bool HasFullAccessToLocalReport(ReportDefinition g)
            {
                if (!g.IsGlobal)
                {
                    return GuidComparer.mpv(ReportPermissionFilter.GetReportAccessRight(g, (ISystemRepository)null, ResourceBundle.GetDataSourceName(31368) != 0), ReportAccessRight.FullAccess);
                }
                return ResourceBundle.GetDataSourceName(31372) != 0;
            }

            /// <summary>
            /// Replaces the field's QuerySource with whatever QuerySourceHolder holds at call time,
            /// so the result depends on that holder being set beforehand.
            /// </summary>
            internal void ClearSourceFieldQuerySource(QuerySourceField g)
            {
                g.QuerySource = QuerySourceHolder.CurrentQuerySource;
            }

            internal bool IsRelationshipStateMatch(Relationship g)
            {
                return ((int)g.State == ResourceBundle.GetDataSourceName(31376) ? 1 : 0) == ResourceBundle.GetDataSourceName(31380);
            }

            internal bool HasDataSourceQuerySourceId(ReportDataSource g)
            {
                return (g.QuerySourceId.HasValue ? 1 : 0) == ResourceBundle.GetDataSourceName(31384);
            }

            /// <summary>
            /// Throws InvalidOperationException when QuerySourceId is null; call only after
            /// HasDataSourceQuerySourceId has passed.
            /// </summary>
            internal Guid GetDataSourceQuerySourceId(ReportDataSource g)
            {
                return g.QuerySourceId.Value;
            }

            internal bool IsTenantActive(Tenants g)
            {
                return g.Active;
            }

            internal string GetTenantId(Tenants g)
            {
                return g.TenantID;
            }

            internal IEnumerable<QuerySourceField> ListQuerySourceFields(ReportQuerySource g)
            {
                return g.Fields;
            }

            internal bool IsFilterFieldVisibleAndFilterable(ReportFilterField g)
            {
                if (g.Visible)
                {
                    return g.SourceFieldFilterable;
                }
                return ResourceBundle.GetDataSourceName(31388) != 0;
            }

            internal Guid GetFilterSourceFieldId(ReportFilterField g)
            {
                return g.QuerySourceFieldId;
            }

            internal IEnumerable<QuerySourceField> EnumerateQuerySourceFields(ReportQuerySource g)
            {
                return g.Fields;
            }

            internal bool CanAdministerGlobalReport(ReportDefinition g)
            {
                if (g.IsGlobal)
                {
                    return AuthorizationService.IsSystemAdminAtSystemLevel();
                }
                return ResourceBundle.GetDataSourceName(31392) != 0;
            }

            internal bool IsQuerySourceSelected(ReportSelectedQuerySource g)
            {
                return g.Selected;
            }

            internal bool IsSelectedSourceChecked(ReportSelectedQuerySource g)
            {
                return g.Selected;
            }

            internal Guid GetSelectedSourceId(ReportSelectedQuerySource g)
            {
                return g.QuerySourceId;
            }

            internal ReportSelectedQuerySource CreateSelectedSource(Guid g)
            {
                return new ReportSelectedQuerySource { QuerySourceId = g };
            }

            internal bool IsSourceSelectionOn(ReportSelectedQuerySource g)
            {
                return g.Selected;
            }

            internal bool IsSourceSelectionActive(ReportSelectedQuerySource g)
            {
                return g.Selected;
            }

            internal Guid GetSelectedSourceKey(ReportSelectedQuerySource g)
            {
                return g.QuerySourceId;
            }

            internal bool CategoryHasQuerySources(ReportDataSourceCategory g)
            {
                return (g.QuerySource.Any() ? 1 : 0) == ResourceBundle.GetDataSourceName(31396);
            }

            internal Guid GetSelectedDetailId(ReportSelectedQuerySourceDetail g)
            {
                return g.Id;
            }

            /// <summary>
            /// Sets NumOfChilds on every query source from its field count, so this must run after
            /// fields have been filtered or the counts go stale.
            /// </summary>
            internal void UpdateQuerySourceChildCounts(ReportDataSourceCategory g)
            {
                // Throws if QuerySource is null, since List.ForEach is called on it directly.
                g.QuerySource.ForEach(QuerySourceAction47 ?? (QuerySourceAction47 = new Action<ReportQuerySource>(Instance.SetChildCountFromFields)));
            }

            internal void SetChildCountFromFields(ReportQuerySource g)
            {
                g.NumOfChilds = g.Fields.Count;
            }

            internal IEnumerable<ReportQuerySource> EnumerateCategoryQuerySources(ReportDataSourceCategory g)
            {
                return g.QuerySource;
            }

            /// <summary>
            /// Removes in place every field tied to a report through ReportId, leaving only the
            /// fields shared by the source; the list itself is changed, not copied.
            /// </summary>
            internal void RemoveReportBoundFields(ReportQuerySource g)
            {
                g.Fields.RemoveAll(QuerySourceFieldTest51 ?? (QuerySourceFieldTest51 = new Predicate<QuerySourceField>(Instance.IsReportBoundField)));
            }

            internal bool IsReportBoundField(QuerySourceField g)
            {
                return g.ReportId.HasValue;
            }

            /// <summary>
            /// A source with a null or empty field list qualifies only when it is dynamic; a source
            /// that has fields gets the fixed bundle result.
            /// </summary>
            internal bool IsDynamicOrFieldless(ReportQuerySource g)
            {
                if (g.Fields == null || !g.Fields.Any())
                {
                    return g.IsDynamic;
                }
                return ResourceBundle.GetDataSourceName(31400) != 0;
            }

            internal int CompareFieldsByName(QuerySourceField g, QuerySourceField r)
            {
                return string.Compare(g.Name, r.Name);
            }

            /// <summary>
            /// Same ranking test as HasRightAboveQuickEdit but with SaveAs as the threshold.
            /// </summary>
            internal bool HasRightAboveSaveAs(ReportDefinition g)
            {
                return (ReportAccessRight.Priority[ReportPermissionFilter.GetReportAccessRight(g, (ISystemRepository)null, ResourceBundle.GetDataSourceName(31416) != 0)] > ReportAccessRight.Priority[ReportAccessRight.SaveAs] ? 1 : 0) == ResourceBundle.GetDataSourceName(31420);
            }

            internal Guid GetSelectedSourceIdentifier(ReportSelectedQuerySource g)
            {
                return g.QuerySourceId;
            }

            internal IEnumerable<string> GetErrorMessages(ModelError g)
            {
                return g.Messages;
            }

            /// <summary>
            /// Exact, culture-insensitive and case-sensitive match against
            /// Messages.ExpressionInvalid; g must not be null, since Equals is called on it.
            /// </summary>
            internal bool IsExpressionInvalidMessage(string g)
            {
                return (g.Equals(Messages.ExpressionInvalid) ? 1 : 0) == ResourceBundle.GetDataSourceName(31424);
            }

            /// <summary>
            /// Lowest threshold of the ranking checks: any right ranked above ViewOnly passes.
            /// </summary>
            internal bool HasRightAboveViewOnly(ReportDefinition g)
            {
                return (ReportAccessRight.Priority[ReportPermissionFilter.GetReportAccessRight(g, (ISystemRepository)null, ResourceBundle.GetDataSourceName(31428) != 0)] > ReportAccessRight.Priority[ReportAccessRight.ViewOnly] ? 1 : 0) == ResourceBundle.GetDataSourceName(31432);
            }

            internal bool IsRelationshipStateExact(Relationship g)
            {
                return (int)g.State == ResourceBundle.GetDataSourceName(31436);
            }

            /// <summary>
            /// Throws when QuerySourceId is null, like GetDataSourceQuerySourceId.
            /// </summary>
            internal Guid GetDataSourceRequiredQuerySourceId(ReportDataSource g)
            {
                return g.QuerySourceId.Value;
            }

            internal bool IsSourceFieldStateSecondary(QuerySourceField g)
            {
                return ((int)g.State == ResourceBundle.GetDataSourceName(31440) ? 1 : 0) == ResourceBundle.GetDataSourceName(31444);
            }

            internal Guid GetSourceFieldIdentifier(QuerySourceField g)
            {
                return g.QuerySourceId;
            }

            internal bool IsSourceFieldParameterFlag(QuerySourceField g)
            {
                return (g.IsParameter ? 1 : 0) == ResourceBundle.GetDataSourceName(31448);
            }

            internal int CompareFieldNamesInvariant(QuerySourceField g, QuerySourceField r)
            {
                return string.Compare(g.Name, r.Name);
            }

            internal bool IsFieldReportBound(QuerySourceField g)
            {
                return g.ReportId.HasValue;
            }

            internal bool IsSourceFieldStateTertiary(QuerySourceField g)
            {
                return ((int)g.State == ResourceBundle.GetDataSourceName(31452) ? 1 : 0) == ResourceBundle.GetDataSourceName(31456);
            }

            internal string GetSourceFieldName(QuerySourceField g)
            {
                return g.Name;
            }

            /// <summary>
            /// A relationship with a null or empty Alias never reaches the State test and gets the
            /// fixed bundle result.
            /// </summary>
            internal bool HasAliasAndStateMatch(Relationship g)
            {
                if (!string.IsNullOrEmpty(g.Alias))
                {
                    return ((int)g.State == ResourceBundle.GetDataSourceName(31460) ? 1 : 0) == ResourceBundle.GetDataSourceName(31464);
                }
                return ResourceBundle.GetDataSourceName(31468) != 0;
            }

            /// <summary>
            /// Whitespace-only aliases count as blank here, whereas HasAliasAndStateMatch treats
            /// them as present.
            /// </summary>
            internal bool IsRelationshipAliasBlank(Relationship g)
            {
                return string.IsNullOrWhiteSpace(g.Alias);
            }

            internal Guid GetRelationshipJoinSourceId(Relationship g)
            {
                return g.JoinQuerySourceId;
            }

            internal bool IsRelationshipForeignAliasBlank(Relationship g)
            {
                return string.IsNullOrWhiteSpace(g.ForeignAlias);
            }

            internal Guid GetRelationshipForeignSourceId(Relationship g)
            {
                return g.ForeignQuerySourceId;
            }

            internal Guid GetRelationshipJoinId(Relationship g)
            {
                return g.JoinQuerySourceId;
            }

            internal Guid GetRelationshipForeignId(Relationship g)
            {
                return g.ForeignQuerySourceId;
            }

            /// <summary>
            /// Fields is replaced by an empty list when null, so later code can enumerate it; the
            /// assignment must come before ForEach or a null list would throw.
            /// </summary>
            internal void InitializeSourceFields(ReportQuerySource g)
            {
                g.Fields = g.Fields ?? new List<QuerySourceField>();
                g.Fields.ForEach(InitializeFieldAction ?? (InitializeFieldAction = new Action<QuerySourceField>(Instance.InitializeField)));
            }

            internal int CompareQuerySourceNames(ReportQuerySource g, ReportQuerySource r)
            {
                return string.Compare(g.Name, r.Name);
            }

            internal Guid GetRelationshipJoinKey(Relationship g)
            {
                return g.JoinQuerySourceId;
            }

            /// <summary>
            /// Equals on Guid is a plain value comparison, so a category whose Id was never
            /// assigned gives true.
            /// </summary>
            internal bool IsCategoryRootEmpty(Category g)
            {
                return g.Id.Equals(Guid.Empty);
            }

            internal bool IsCategoryNodeEmpty(Category g)
            {
                return g.Id.Equals(Guid.Empty);
            }

            internal bool IsCategoryLeafEmpty(Category g)
            {
                return g.Id.Equals(Guid.Empty);
            }

            internal bool IsCategoryGroupEmpty(Category g)
            {
                return g.Id.Equals(Guid.Empty);
            }

            internal bool IsCategoryItemEmpty(Category g)
            {
                return g.Id.Equals(Guid.Empty);
            }

            internal bool IsCategoryEntryEmpty(Category g)
            {
                return g.Id.Equals(Guid.Empty);
            }

            /// <summary>
            /// Only parameter fields are tested for a value; for them a null Value and an empty
            /// Value are treated alike.
            /// </summary>
            internal bool IsParameterValueEmpty(ReportFilterField g)
            {
                if (g.IsParameter)
                {
                    return (string.IsNullOrEmpty(g.Value) ? 1 : 0) == ResourceBundle.GetDataSourceName(31484);
                }
                return ResourceBundle.GetDataSourceName(31488) != 0;
            }

            internal bool IsBlankText(string g)
            {
                return string.IsNullOrWhiteSpace(g);
            }

            /// <summary>
            /// The operands are reversed, with the resource text as the receiver, so a null g gives
            /// false instead of throwing.
            /// </summary>
            internal bool EqualsTextIgnoreCase(string g)
            {
                return ResourceLoader.GetSqlText(13185).Equals(g, (StringComparison)ResourceBundle.GetDataSourceName(31492));
            }

            /// <summary>
            /// A null input becomes the empty string before lowering, so callers can compare
            /// without null checks; ToLower() uses the current culture.
            /// </summary>
            internal string ToLowerOrEmpty(string g)
            {
                return (g ?? string.Empty).ToLower();
            }

            internal string ToLowerSafe(string g)
            {
                return (g ?? string.Empty).ToLower();
            }

            internal void ResetFilterFieldType(ReportFilterField g)
            {
                g.Type = (FilterFieldType)ResourceBundle.GetDataSourceName(31496);
            }

            internal bool IsPermissionAssignedTo(UserPermission g)
            {
                return (int)g.AssignedType == ResourceBundle.GetDataSourceName(31500);
            }

            /// <summary>
            /// The alias takes precedence when it is non-empty; otherwise Name is returned, which
            /// may itself be null.
            /// </summary>
            internal string GetSourceFieldDisplayName(QuerySourceField g)
            {
                if (!string.IsNullOrEmpty(g.Alias))
                {
                    return g.Alias;
                }
                return g.Name;
            }

            internal Guid? GetNullableDataSourceId(ReportDataSource g)
            {
                return g.QuerySourceId;
            }

            internal int GetFilterPosition(ReportFilterField g)
            {
                return g.Position;
            }

            internal bool HasFilterSourceId(ReportFilterField g)
            {
                return g.QuerySourceId.HasValue;
            }

            internal Guid? GetFilterSourceId(ReportFilterField g)
            {
                return g.QuerySourceId;
            }

            internal IList<RelationshipKeyJoin> GetRelationshipKeyJoins(Relationship g)
            {
                return g.RelationshipKeyJoins;
            }

            internal IList<SubscriptionFilterField> GetSubscriptionFilterFields(Subscription g)
            {
                return g.SubscriptionFilterFields;
            }

            /// <summary>
            /// The assignments below copy the parent Id onto children before saving; they must run
            /// after the parent Id is final, or children keep the old value.
            /// </summary>
            internal void AssignReportIdToDataSource(ReportDefinition g, ReportDataSource r)
            {
                r.ReportId = g.Id;
            }

            internal bool IsNewRelationshipState(Relationship g)
            {
                if (GuidComparer.mpv(g.Id, Guid.Empty))
                {
                    return ((int)g.State == ResourceBundle.GetDataSourceName(31504) ? 1 : 0) == ResourceBundle.GetDataSourceName(31508);
                }
                return ResourceBundle.GetDataSourceName(31512) != 0;
            }

            internal void AssignReportIdToRelationship(ReportDefinition g, Relationship r)
            {
                r.ReportId = g.Id;
            }

            /// <summary>
            /// EntityUtil.EnsureId receives the relationship and its key joins, with
            /// AssignRelationshipIdToJoin as the step that links each join to this relationship.
            /// </summary>
            internal void EnsureRelationshipKeyJoinIds(Relationship g)
            {
                EntityUtil.EnsureId<Relationship, RelationshipKeyJoin>(g, g.RelationshipKeyJoins, AssignRelationshipKeyJoinAction ?? (AssignRelationshipKeyJoinAction = new Action<Relationship, RelationshipKeyJoin>(Instance.AssignRelationshipIdToJoin)));
            }

            internal void AssignRelationshipIdToJoin(Relationship g, RelationshipKeyJoin r)
            {
                r.RelationshipId = g.Id;
            }

            internal void AssignReportIdToPart(ReportDefinition g, ReportPartDefinition r)
            {
                r.ReportId = g.Id;
            }

            internal void AssignFilterIdToField(ReportFilterSetting g, ReportFilterField r)
            {
                r.FilterId = g.Id;
            }

            internal void AssignReportIdToSourceField(ReportDefinition g, QuerySourceField r)
            {
                r.ReportId = g.Id;
            }

            internal void AssignReportIdToFieldEntry(ReportDefinition g, QuerySourceField r)
            {
                r.ReportId = g.Id;
            }

            internal void AssignReportIdToPermission(ReportDefinition g, UserPermission r)
            {
                r.ReportId = g.Id;
            }

            internal void AssignReportIdToSubscription(ReportDefinition g, Subscription r)
            {
                r.ReportId = g.Id;
            }

            /// <summary>
            /// Same pattern as EnsureRelationshipKeyJoinIds, applied to subscription filter fields.
            /// </summary>
            internal void EnsureSubscriptionFilterIds(Subscription g)
            {
                EntityUtil.EnsureId<Subscription, SubscriptionFilterField>(g, g.SubscriptionFilterFields, AssignSubscriptionFilterAction ?? (AssignSubscriptionFilterAction = new Action<Subscription, SubscriptionFilterField>(Instance.AssignSubscriptionIdToFilter)));
            }

            internal void AssignSubscriptionIdToFilter(Subscription g, SubscriptionFilterField r)
            {
                r.SubscriptionId = g.Id;
            }

            internal Guid? GetNullableDataSourceSourceId(ReportDataSource g)
            {
                return g.QuerySourceId;
            }

            /// <summary>
            /// State is overwritten only for one AssignedType value; other permissions keep their
            /// current State.
            /// </summary>
            internal void ResetPermissionStateIfAssigned(UserPermission g)
            {
                if ((int)g.AssignedType == ResourceBundle.GetDataSourceName(31516))
                {
                    g.State = (EntityState)ResourceBundle.GetDataSourceName(31520);
                }
            }

            internal bool IsGlobalReportManageable(ReportDefinition g)
            {
                if (g.IsGlobal)
                {
                    return AuthorizationService.IsSystemAdminAtSystemLevel();
                }
                return ResourceBundle.GetDataSourceName(31524) != 0;
            }

            internal bool IsRelationshipStateOther(Relationship g)
            {
                return (int)g.State == ResourceBundle.GetDataSourceName(31528);
            }

            /// <summary>
            /// Yields the relationship's own key and, if set, its parent's key. A non-empty TempId
            /// takes precedence over Id, so unsaved relationships are matched by their temporary
            /// key, for example TempId given as a Guid string yields that Guid instead of Id.
            /// </summary>
            internal IEnumerable<Guid> CollectRelationshipIds(Relationship g)
            {
                var ids = new List<Guid>();
                // Guid.Parse throws FormatException if TempId is non-empty but not a valid Guid.
                ids.Add(string.IsNullOrEmpty(g.TempId) ? g.Id : Guid.Parse(g.TempId));
                if (g.ParentRelationshipId.HasValue)
                {
                    ids.Add(g.ParentRelationshipId.Value);
                }
                return ids;
            }

            /// <summary>
            /// The bool passed to GetAllFields comes from the bundle; ReportPartContent must not be
            /// null.
            /// </summary>
            internal IEnumerable<ReportField> GetPartReportFields(ReportPartDefinition g)
            {
                return g.ReportPartContent.GetAllFields(ResourceBundle.GetDataSourceName(31532) != 0);
            }

            internal bool HasReportFieldSourceId(ReportField g)
            {
                return g.QuerySourceId.HasValue;
            }

            internal Guid GetReportFieldId(ReportField g)
            {
                return g.FieldId;
            }

            internal bool IsGlobalReportEditable(ReportDefinition g)
            {
                if (g.IsGlobal)
                {
                    return AuthorizationService.IsSystemAdminAtSystemLevel();
                }
                return ResourceBundle.GetDataSourceName(31536) != 0;
            }

            internal bool IsSourceFieldFilterable(ReportFilterField g)
            {
                return g.SourceFieldFilterable;
            }

            /// <summary>
            /// Same check as IsAboveQuickEditRight and HasEditRightBeyondQuickEdit, each reading
            /// its own bundle entries.
            /// </summary>
            internal bool HasRightAboveQuickEdit(ReportDefinition g)
            {
                return (ReportAccessRight.Priority[ReportPermissionFilter.GetReportAccessRight(g, (ISystemRepository)null, ResourceBundle.GetDataSourceName(31540) != 0)] > ReportAccessRight.Priority[ReportAccessRight.QuickEdit] ? 1 : 0) == ResourceBundle.GetDataSourceName(31544);
            }

            internal bool IsFilterFieldParameter(ReportFilterField g)
            {
                return (g.IsParameter ? 1 : 0) == ResourceBundle.GetDataSourceName(31548);
            }
        }
    }
}
