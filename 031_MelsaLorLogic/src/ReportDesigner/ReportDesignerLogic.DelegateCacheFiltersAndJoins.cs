using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models.Setting;
using MelsaLor.SystemRepository;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Logic.Authorization;
using MelsaLor.Logic.Authorization.Filters;
using MelsaLor.Logic.Contracts;
using App.Reporting;

namespace MelsaLor.Logic.ReportDesigner
{
    public partial class ReportDesignerLogic : BusinessLogicBase, IReportDesignerLogic
    {
        private sealed partial class DelegateCache
        {
            internal bool IsCompositeFilterField(ReportFilterField filterField)
            {
                return filterField.IsCompositeField;
            }

            /// <summary>
            /// Both Name and Value take the custom period's Name, and Type is a text fetched by
            /// ResourceLoader.GetSqlText. IsCustomFilter is true exactly when the looked-up integer
            /// is non-zero.
            /// </summary>
            internal TimePeriod ToTimePeriod(CustomTimePeriod customTimePeriod)
            {
                return new TimePeriod
                {
                    Type = ResourceLoader.GetSqlText(29737),
                    Name = customTimePeriod.Name,
                    IsCustomFilter = ResourceBundle.GetDataSourceName(31552) != 0,
                    Value = customTimePeriod.Name
                };
            }

            internal bool AllowsFilter(DataFormat format)
            {
                return format.AllowFilter;
            }

            internal bool IsOfDataTypeFirst(DataFormat format)
            {
                // string.Equals(string) is an ordinal, case-sensitive comparison, so a DataType
                // that differs only in letter case does not match. A null DataType throws
                // NullReferenceException, because Equals is called on it. The next two methods
                // work the same way, each against its own looked-up text.
                return format.DataType.Equals(ResourceLoader.GetSqlText(13709));
            }

            internal bool IsOfDataTypeSecond(DataFormat format)
            {
                return format.DataType.Equals(ResourceLoader.GetSqlText(12903));
            }

            internal bool IsOfDataTypeThird(DataFormat format)
            {
                return format.DataType.Equals(ResourceLoader.GetSqlText(13529));
            }

            internal bool IsActiveTenant(Tenants tenant)
            {
                return tenant.Active;
            }

            internal string GetTenantId2(Tenants tenant)
            {
                return tenant.TenantID;
            }

            internal string GetContextVariableDisplayValue(IContextVariable variable)
            {
                return variable.DisplayValue;
            }

            internal bool IsBlankText2(string text)
            {
                // True for null, for empty text and for text made only of white space.
                return string.IsNullOrWhiteSpace(text);
            }

            internal bool IsRelationshipInStateA(Relationship relationship)
            {
                // The cast state is compared directly with one looked-up integer. Unlike the
                // two-number form used below, this result is never inverted.
                return (int)relationship.State == ResourceBundle.GetDataSourceName(31556);
            }

            internal bool IsFilterFieldInStateA(ReportFilterField filterField)
            {
                // The inner test yields 1 when the state equals the first looked-up integer and 0
                // otherwise, and that digit is then compared with the second integer. If the
                // second integer is 1, a matching state returns true; if it is 0, a matching state
                // returns false and every other state returns true. Any other second value makes
                // the method return false for every field.
                return ((int)filterField.State == ResourceBundle.GetDataSourceName(31560) ? 1 : 0) == ResourceBundle.GetDataSourceName(31564);
            }

            internal bool IsFilterFieldSelected(ReportFilterField filterField)
            {
                return filterField.Selected;
            }

            internal bool IsFilterFieldParameter2(ReportFilterField filterField)
            {
                return filterField.IsParameter;
            }

            internal bool IsQuerySourceFieldInStateA(QuerySourceField field)
            {
                // Same two-number form as the filter-field state test, with its own pair of
                // looked-up integers; the State-B, C through H variants below differ only in those
                // integers.
                return ((int)field.State == ResourceBundle.GetDataSourceName(31568) ? 1 : 0) == ResourceBundle.GetDataSourceName(31572);
            }

            internal bool IsQuerySourceFieldInStateB(QuerySourceField field)
            {
                return ((int)field.State == ResourceBundle.GetDataSourceName(31576) ? 1 : 0) == ResourceBundle.GetDataSourceName(31580);
            }

            internal bool IsQuerySourceFieldCalculated(QuerySourceField field)
            {
                return field.IsCalculated;
            }

            internal bool IsQuerySourceFieldCalculatedFlagMatch(QuerySourceField field)
            {
                // Applies the two-number form to IsCalculated. Depending on the looked-up integer,
                // this returns the flag or its negation, unlike IsQuerySourceFieldCalculated,
                // which returns the flag unchanged.
                return (field.IsCalculated ? 1 : 0) == ResourceBundle.GetDataSourceName(31584);
            }

            internal Guid GetFilterFieldQuerySourceFieldId(ReportFilterField filterField)
            {
                return filterField.QuerySourceFieldId;
            }

            internal bool IsFilterFieldSelectedFlag(ReportFilterField filterField)
            {
                return filterField.Selected;
            }

            internal Guid GetQuerySourceFieldId(QuerySourceField field)
            {
                return field.Id;
            }

            internal void SetFilterFieldSelected(ReportFilterField filterField)
            {
                // Selected becomes true when the looked-up integer is non-zero and false when it
                // is zero. The field's earlier value is ignored.
                filterField.Selected = ResourceBundle.GetDataSourceName(31588) != 0;
            }

            internal bool IsRelationshipJoinTypeMatch(Relationship relationship)
            {
                // When the state differs from the looked-up integer, the result depends only on
                // whether JoinType matches the looked-up text under StringChecks.AreEqual. When
                // the state equals it, a fixed looked-up constant is returned whatever JoinType
                // holds.
                if ((int)relationship.State != ResourceBundle.GetDataSourceName(31592))
                {
                    return StringChecks.AreEqual(relationship.JoinType, ResourceLoader.GetSqlText(9546));
                }
                return ResourceBundle.GetDataSourceName(31596) != 0;
            }

            internal Guid GetRelationshipJoinFieldId(Relationship relationship)
            {
                // Reading Value on a null JoinFieldId throws InvalidOperationException, so only
                // relationships that have a join field may reach this selector.
                return relationship.JoinFieldId.Value;
            }

            internal Guid GetRelationshipForeignFieldId(Relationship relationship)
            {
                // Throws InvalidOperationException when ForeignFieldId is null, so callers must
                // first keep only relationships that carry a foreign field.
                return relationship.ForeignFieldId.Value;
            }

            internal IEnumerable<RelationshipKeyJoin> GetRelationshipKeyJoins2(Relationship relationship)
            {
                // Returns the relationship's own list, not a copy, so later changes to that list
                // show through to whoever enumerates the result. The ForJoin, ForSource,
                // ForJoinSource, B and C variants return the same list.
                return relationship.RelationshipKeyJoins;
            }

            internal bool IsKeyJoinInStateA(RelationshipKeyJoin keyJoin)
            {
                return ((int)keyJoin.State == ResourceBundle.GetDataSourceName(31600) ? 1 : 0) == ResourceBundle.GetDataSourceName(31604);
            }

            internal Guid GetKeyJoinJoinFieldId(RelationshipKeyJoin keyJoin)
            {
                // Throws when JoinFieldId is null. The key joins passed here must already be known
                // to carry a join field.
                return keyJoin.JoinFieldId.Value;
            }

            internal IEnumerable<RelationshipKeyJoin> GetRelationshipKeyJoinsForJoin(Relationship relationship)
            {
                return relationship.RelationshipKeyJoins;
            }

            internal bool HasKeyJoinForeignField(RelationshipKeyJoin keyJoin)
            {
                // Same shape as the relationship join-type check: a state different from the
                // looked-up integer makes the result depend on whether ForeignFieldId has a value,
                // while the matching state yields a fixed constant.
                if ((int)keyJoin.State != ResourceBundle.GetDataSourceName(31608))
                {
                    return keyJoin.ForeignFieldId.HasValue;
                }
                return ResourceBundle.GetDataSourceName(31612) != 0;
            }

            internal Guid GetKeyJoinForeignFieldId(RelationshipKeyJoin keyJoin)
            {
                // Pairs with HasKeyJoinForeignField. A key join with no foreign field throws here,
                // unless its state sends it through the constant branch of that check and it is
                // filtered some other way.
                return keyJoin.ForeignFieldId.Value;
            }

            internal Guid GetReportQuerySourceFieldId(ReportQuerySourceField field)
            {
                return field.Id;
            }

            internal string GetReportQuerySourceFieldDataType(ReportQuerySourceField field)
            {
                // Returns the field's TelteraDataType property as its data type string.
                return field.TelteraDataType;
            }

            internal bool IsQuerySourceFieldInStateC(QuerySourceField field)
            {
                return ((int)field.State == ResourceBundle.GetDataSourceName(31616) ? 1 : 0) == ResourceBundle.GetDataSourceName(31620);
            }

            internal bool IsRelationshipInStateB(Relationship relationship)
            {
                return ((int)relationship.State == ResourceBundle.GetDataSourceName(31624) ? 1 : 0) == ResourceBundle.GetDataSourceName(31628);
            }

            internal Guid GetRelationshipJoinQuerySourceId(Relationship relationship)
            {
                return relationship.JoinQuerySourceId;
            }

            internal bool IsRelationshipInStateC(Relationship relationship)
            {
                return ((int)relationship.State == ResourceBundle.GetDataSourceName(31632) ? 1 : 0) == ResourceBundle.GetDataSourceName(31636);
            }

            internal Guid GetRelationshipForeignQuerySourceId(Relationship relationship)
            {
                return relationship.ForeignQuerySourceId;
            }

            internal IEnumerable<RelationshipKeyJoin> GetRelationshipKeyJoinsForSource(Relationship relationship)
            {
                return relationship.RelationshipKeyJoins;
            }

            internal bool IsKeyJoinInStateB(RelationshipKeyJoin keyJoin)
            {
                return ((int)keyJoin.State == ResourceBundle.GetDataSourceName(31640) ? 1 : 0) == ResourceBundle.GetDataSourceName(31644);
            }

            internal Guid GetKeyJoinJoinQuerySourceId(RelationshipKeyJoin keyJoin)
            {
                return keyJoin.JoinQuerySourceId;
            }

            internal IEnumerable<RelationshipKeyJoin> GetRelationshipKeyJoinsForJoinSource(Relationship relationship)
            {
                return relationship.RelationshipKeyJoins;
            }

            internal bool IsKeyJoinInStateC(RelationshipKeyJoin keyJoin)
            {
                return ((int)keyJoin.State == ResourceBundle.GetDataSourceName(31648) ? 1 : 0) == ResourceBundle.GetDataSourceName(31652);
            }

            internal Guid GetKeyJoinForeignQuerySourceId(RelationshipKeyJoin keyJoin)
            {
                return keyJoin.ForeignQuerySourceId;
            }

            internal bool IsReportAccessAboveSaveAs(ReportDefinition report)
            {
                // The report goes to GetReportAccessRight with null as the second argument and a
                // flag that is true when the looked-up integer is non-zero. The returned right is
                // ranked through ReportAccessRight.Priority.
                var accessRight = ReportPermissionFilter.GetReportAccessRight(report, null, ResourceBundle.GetDataSourceName(31656) != 0);
                // Scores 1 only when the right ranks strictly above SaveAs; equal rank scores 0.
                // That digit is then compared with a looked-up integer, so the method may report
                // either "above SaveAs" or "not above SaveAs".
                return (ReportAccessRight.Priority[accessRight] > ReportAccessRight.Priority[ReportAccessRight.SaveAs] ? 1 : 0) == ResourceBundle.GetDataSourceName(31660);
            }

            internal bool IsGlobalReportAccessibleToAdmin(ReportDefinition report)
            {
                // For a global report, the answer is whether the caller is a system administrator
                // at system level. For any other report, a looked-up constant is returned without
                // checking the caller.
                if (report.IsGlobal)
                {
                    return AuthorizationService.IsSystemAdminAtSystemLevel();
                }
                return ResourceBundle.GetDataSourceName(31664) != 0;
            }

            internal bool IsRelationshipInStateD(Relationship relationship)
            {
                return (int)relationship.State == ResourceBundle.GetDataSourceName(31668);
            }

            internal void RemoveDeletedKeyJoins(Relationship relationship)
            {
                // A null key-join list is left as it is. Otherwise List.RemoveAll drops, in place,
                // each key join whose state equals the looked-up integer tested by
                // IsKeyJoinDeleted.
                if (relationship.RelationshipKeyJoins != null)
                {
                    // The predicate is built once from Instance.IsKeyJoinDeleted and kept in
                    // IsRemovedKeyJoin, so later calls reuse the same delegate object.
                    relationship.RelationshipKeyJoins.RemoveAll(IsRemovedKeyJoin ?? (IsRemovedKeyJoin = new Predicate<RelationshipKeyJoin>(Instance.IsKeyJoinDeleted)));
                }
            }

            internal bool IsKeyJoinDeleted(RelationshipKeyJoin keyJoin)
            {
                // A direct comparison of the cast state with one integer, without the 1-or-0 step,
                // so the result is never inverted.
                return (int)keyJoin.State == ResourceBundle.GetDataSourceName(31672);
            }

            internal bool IsDataSourceInStateA(ReportDataSource dataSource)
            {
                return ((int)dataSource.State == ResourceBundle.GetDataSourceName(31676) ? 1 : 0) == ResourceBundle.GetDataSourceName(31680);
            }

            internal Guid GetQuerySourceFieldIdentity(QuerySourceField field)
            {
                return field.Id;
            }

            internal bool IsPartDefinitionInStateA(ReportPartDefinition part)
            {
                return ((int)part.State == ResourceBundle.GetDataSourceName(31692) ? 1 : 0) == ResourceBundle.GetDataSourceName(31696);
            }

            internal string GetPartTitle(ReportPartDefinition part)
            {
                return part.Title;
            }

            internal bool IsRelationshipInStateE(Relationship relationship)
            {
                return ((int)relationship.State == ResourceBundle.GetDataSourceName(31700) ? 1 : 0) == ResourceBundle.GetDataSourceName(31704);
            }

            internal bool HasJoinTypeMatch(Relationship relationship)
            {
                // The same JoinType test used inside the state-gated relationship checks, applied
                // here with no state condition.
                return StringChecks.AreEqual(relationship.JoinType, ResourceLoader.GetSqlText(9546));
            }

            internal void ClearRelationshipFieldIds(Relationship relationship)
            {
                Guid? emptyId = default(Guid?);
                // The nullable starts out as null and is then passed by reference to
                // NullableGuidHelper.Reset. Both field ids receive whatever value that call leaves,
                // and both get the same value.
                NullableGuidHelper.Reset(ref emptyId);
                relationship.ForeignFieldId = emptyId;
                relationship.JoinFieldId = emptyId;
            }

            internal JoinAliasPair<Guid, string> GetRelationshipJoinKey2(Relationship relationship)
            {
                // Key that groups relationships by the pair of join query source id and alias. The
                // grouping it produces is what HasMultipleUnaliasedRelationships receives.
                return new JoinAliasPair<Guid, string>(relationship.JoinQuerySourceId, relationship.Alias);
            }

            internal bool HasMultipleUnaliasedRelationships(IGrouping<JoinAliasPair<Guid, string>, Relationship> group)
            {
                // Enumerable.Count walks the whole group. Only groups with more members than the
                // looked-up count go on to test their aliases; smaller groups return a looked-up
                // constant.
                if (group.Count() > ResourceBundle.GetDataSourceName(31708))
                {
                    // True when at least one member has a null or empty alias. The delegate to
                    // Instance.IsAliasEmpty is created on first use and cached in EmptyAliasMatch.
                    return group.Any(EmptyAliasMatch ?? (EmptyAliasMatch = new Func<Relationship, bool>(Instance.IsAliasEmpty)));
                }
                return ResourceBundle.GetDataSourceName(31712) != 0;
            }

            internal bool IsAliasEmpty(Relationship relationship)
            {
                // Null and "" count as empty, but an alias made only of spaces does not;
                // IsAliasBlankFlag uses the wider white-space test.
                return string.IsNullOrEmpty(relationship.Alias);
            }

            internal string GetRelationshipTempId(Relationship relationship)
            {
                return relationship.TempId;
            }

            internal string GetRelationshipAlias(Relationship relationship)
            {
                return relationship.Alias;
            }

            internal bool HasMultipleEmptyAliasGroups(IGrouping<string, Relationship> group)
            {
                // Same size gate as the join-key check, here applied to groups keyed by string
                // with their own looked-up integers.
                if (group.Count() > ResourceBundle.GetDataSourceName(31716))
                {
                    // Uses IsAliasNullOrEmpty, cached in NullAliasMatch. Because that method
                    // applies the two-number form, this test finds either a member with no alias
                    // or a member with an alias, depending on the looked-up integer.
                    return group.Any(NullAliasMatch ?? (NullAliasMatch = new Func<Relationship, bool>(Instance.IsAliasNullOrEmpty)));
                }
                return ResourceBundle.GetDataSourceName(31720) != 0;
            }

            internal bool IsAliasNullOrEmpty(Relationship relationship)
            {
                // IsNullOrEmpty becomes 1 or 0 and is compared with the looked-up integer. The
                // result is therefore either "alias missing" or "alias present".
                return (string.IsNullOrEmpty(relationship.Alias) ? 1 : 0) == ResourceBundle.GetDataSourceName(31724);
            }

            internal string GetRelationshipTempIdForGroup(Relationship relationship)
            {
                return relationship.TempId;
            }

            internal Guid GetDataSourceQuerySourceId2(ReportDataSource dataSource)
            {
                // Throws InvalidOperationException when QuerySourceId is null. Only data sources
                // bound to a query source may be projected with this selector.
                return dataSource.QuerySourceId.Value;
            }

            internal string GetQuerySourceDisplayName(QuerySource querySource)
            {
                // The alias wins whenever it is non-null and non-empty, so an alias of spaces is
                // still shown. Otherwise Name is returned, even if it is null.
                if (!string.IsNullOrEmpty(querySource.Alias))
                {
                    return querySource.Alias;
                }
                return querySource.Name;
            }

            internal bool IsAliasBlankFlag(Relationship relationship)
            {
                // Uses IsNullOrWhiteSpace, so an alias of spaces counts as blank here, though the
                // two IsNullOrEmpty-based alias checks do not treat it as blank.
                return (string.IsNullOrWhiteSpace(relationship.Alias) ? 1 : 0) == ResourceBundle.GetDataSourceName(31728);
            }

            internal bool IsRelationshipJoinValid(Relationship relationship)
            {
                // A join is considered only when both query source ids are non-empty. The join
                // field may be missing only when JoinType does not satisfy the StringChecks.AreEqual check against
                // the looked-up text.
                if (!relationship.JoinQuerySourceId.Equals(Guid.Empty)
                    && (relationship.JoinFieldId.HasValue || !StringChecks.AreEqual(relationship.JoinType, ResourceLoader.GetSqlText(9546)))
                    && !relationship.ForeignQuerySourceId.Equals(Guid.Empty))
                {
                    // A missing foreign field is accepted only when the join type satisfies StringChecks.AreEqual.
                    // With both fields present, the result is the looked-up constant.
                    if (!relationship.ForeignFieldId.HasValue)
                    {
                        return StringChecks.AreEqual(relationship.JoinType, ResourceLoader.GetSqlText(9546));
                    }
                    return ResourceBundle.GetDataSourceName(31732) != 0;
                }
                // Reached when either query source id is Guid.Empty, or when JoinFieldId is
                // missing while JoinType matches the looked-up text. All such relationships get
                // this second constant.
                return ResourceBundle.GetDataSourceName(31736) != 0;
            }

            internal string GetRelationshipTempIdB(Relationship relationship)
            {
                return relationship.TempId;
            }

            internal IEnumerable<RelationshipKeyJoin> GetRelationshipKeyJoinsB(Relationship relationship)
            {
                return relationship.RelationshipKeyJoins;
            }

            internal string GetKeyJoinTempId(RelationshipKeyJoin keyJoin)
            {
                return keyJoin.TempId;
            }

            internal bool IsKeyJoinInStateD(RelationshipKeyJoin keyJoin)
            {
                return ((int)keyJoin.State == ResourceBundle.GetDataSourceName(31740) ? 1 : 0) == ResourceBundle.GetDataSourceName(31744);
            }

            internal IEnumerable<RelationshipKeyJoin> GetRelationshipKeyJoinsC(Relationship relationship)
            {
                return relationship.RelationshipKeyJoins;
            }

            internal bool IsKeyJoinInStateE(RelationshipKeyJoin keyJoin)
            {
                return ((int)keyJoin.State == ResourceBundle.GetDataSourceName(31748) ? 1 : 0) == ResourceBundle.GetDataSourceName(31752);
            }

            internal CombinationKeyHolder<string> GetKeyJoinCombinationKey(RelationshipKeyJoin keyJoin)
            {
                // Wraps the key join's CombinationKey so it can serve as a grouping key.
                // HasMultipleKeyJoinsGroup then picks out groups whose members share one
                // combination key.
                return new CombinationKeyHolder<string>(keyJoin.CombinationKey);
            }

            internal bool HasMultipleKeyJoinsGroup(IGrouping<CombinationKeyHolder<string>, RelationshipKeyJoin> group)
            {
                // Count enumerates the whole group. A group is flagged only when its size is
                // strictly greater than the looked-up count.
                return group.Count() > ResourceBundle.GetDataSourceName(31756);
            }

            internal string GetKeyJoinTempIdB(RelationshipKeyJoin keyJoin)
            {
                return keyJoin.TempId;
            }

            internal IEnumerable<RelationshipKeyJoin> GetUnmatchedKeyJoins(Relationship relationship)
            {
                // The relationship is handed to a RelationshipJoinFilter instance so that its Matches
                // method can see it while filtering the relationship's own key joins. The query is
                // lazy: it runs when enumerated, not here. A null RelationshipKeyJoins list throws
                // at this line.
                var filter = new RelationshipJoinFilter();
                filter.Relationship = relationship;
                return filter.Relationship.RelationshipKeyJoins.Where(new Func<RelationshipKeyJoin, bool>(filter.Matches));
            }

            internal string GetKeyJoinTempIdC(RelationshipKeyJoin keyJoin)
            {
                return keyJoin.TempId;
            }

            internal bool IsForeignQuerySourceSet(Relationship relationship)
            {
                Guid foreignQuerySourceId = relationship.ForeignQuerySourceId;
                return ResourceBundle.GetDataSourceName(31760) != 0;
            }

            internal Guid GetForeignQuerySourceId(Relationship relationship)
            {
                return relationship.ForeignQuerySourceId;
            }

            internal bool IsJoinQuerySourceSet(Relationship relationship)
            {
                Guid joinQuerySourceId = relationship.JoinQuerySourceId;
                return ResourceBundle.GetDataSourceName(31764) != 0;
            }

            internal Guid GetJoinQuerySourceId(Relationship relationship)
            {
                return relationship.JoinQuerySourceId;
            }

            internal Guid GetReportQuerySourceId(ReportQuerySource querySource)
            {
                return querySource.Id;
            }

            internal string GetRelationshipTempIdC(Relationship relationship)
            {
                return relationship.TempId;
            }

            internal string GetRelationshipTempIdD(Relationship relationship)
            {
                return relationship.TempId;
            }

            internal bool IsRelationshipInStateF(Relationship relationship)
            {
                return ((int)relationship.State == ResourceBundle.GetDataSourceName(31768) ? 1 : 0) == ResourceBundle.GetDataSourceName(31772);
            }

            internal Guid GetJoinQuerySourceIdB(Relationship relationship)
            {
                return relationship.JoinQuerySourceId;
            }

            internal Guid GetForeignQuerySourceIdB(Relationship relationship)
            {
                return relationship.ForeignQuerySourceId;
            }

            internal bool IsRelationshipInStateG(Relationship relationship)
            {
                return ((int)relationship.State == ResourceBundle.GetDataSourceName(31776) ? 1 : 0) == ResourceBundle.GetDataSourceName(31780);
            }

            internal JoinSelection<Relationship, string, string> BuildRelationshipLabel(Relationship relationship)
            {
                // The format text comes from the resource lookup and is filled with the join query
                // source id, boxed as object, and a label.
                string format = ResourceLoader.GetSqlText(25714);
                object joinQuerySourceId = relationship.JoinQuerySourceId;
                object label;
                // The label is chosen in order: a non-empty Alias first, then a piece of
                // JoinQuerySourceName, and ObjectHolder.CurrentObject when the name is null.
                if (!string.IsNullOrEmpty(relationship.Alias))
                {
                    label = relationship.Alias;
                }
                else
                {
                    string joinQuerySourceName = relationship.JoinQuerySourceName;
                    if (joinQuerySourceName == null)
                    {
                        label = App.Reporting.ObjectHolder.CurrentObject;
                    }
                    else
                    {
                        // The separator array is sized by one looked-up integer, and the slot at a
                        // second looked-up index receives the character whose code is a third
                        // looked-up integer.
                        char[] separators = CharArrayFactory.Create(ResourceBundle.GetDataSourceName(31784));
                        separators[ResourceBundle.GetDataSourceName(31788)] = (char)ResourceBundle.GetDataSourceName(31792);
                        // String.Split with a char array cuts at any of the listed characters. A
                        // name that contains none of them comes back as a one-element array, so
                        // Last returns the whole name.
                        string[] nameParts = joinQuerySourceName.Split(separators);
                        if (nameParts == null)
                        {
                            label = App.Reporting.ObjectHolder.CurrentObject;
                        }
                        else
                        {
                            // Only the final segment after the last separator is kept. The leading
                            // parts of the name are not part of the label.
                            label = nameParts.Last();
                        }
                    }
                }
                // The result pairs the relationship with its formatted label and its
                // SelectedForeignAlias, in that order.
                return new JoinSelection<Relationship, string, string>(relationship, string.Format(format, joinQuerySourceId, label), relationship.SelectedForeignAlias);
            }

            internal string BuildRelationshipDisplayName(Relationship relationship)
            {
                // The format text is fetched by resource id and filled with a single value.
                // string.Format writes a null JoinQuerySourceName as empty text.
                string format = ResourceLoader.GetSqlText(14358);
                string name;
                // A non-empty alias takes precedence over the join query source's name, matching
                // the label logic in BuildRelationshipLabel.
                if (!string.IsNullOrEmpty(relationship.Alias))
                {
                    name = relationship.Alias;
                }
                else
                {
                    name = relationship.JoinQuerySourceName;
                }
                return string.Format(format, name);
            }

            internal Guid GetDataSourceQuerySourceIdB(ReportDataSource dataSource)
            {
                return dataSource.QuerySourceId.Value;
            }

            internal string GetReportFieldAlias(ReportField field)
            {
                // Key for grouping report fields by FieldNameAlias. The two
                // HasMultipleReportFieldAliases methods then find aliases used by more fields than
                // their looked-up count.
                return field.FieldNameAlias;
            }

            internal bool HasMultipleReportFieldAliases(IGrouping<string, ReportField> group)
            {
                return group.Count() > ResourceBundle.GetDataSourceName(31796);
            }

            internal int GetElementPosition(Element element)
            {
                // This and the other Position getters, B through H, return the same value and
                // serve as ordering keys for elements.
                return element.Position;
            }

            internal int GetElementPositionB(Element element)
            {
                return element.Position;
            }

            internal int GetElementPositionC(Element element)
            {
                return element.Position;
            }

            internal int GetElementPositionD(Element element)
            {
                return element.Position;
            }

            internal string GetReportFieldAliasB(ReportField field)
            {
                return field.FieldNameAlias;
            }

            internal bool HasMultipleReportFieldAliasesB(IGrouping<string, ReportField> group)
            {
                return group.Count() > ResourceBundle.GetDataSourceName(31800);
            }

            internal int GetElementPositionE(Element element)
            {
                return element.Position;
            }

            internal int GetElementPositionF(Element element)
            {
                return element.Position;
            }

            internal int GetElementPositionG(Element element)
            {
                return element.Position;
            }

            internal int GetElementPositionH(Element element)
            {
                return element.Position;
            }

            internal string GetQuerySourceFieldName(QuerySourceField field)
            {
                return field.Name;
            }

            internal string GetQuerySourceFieldNameB(QuerySourceField field)
            {
                return field.Name;
            }

            internal bool IsAliasEmptyFlag(Relationship relationship)
            {
                return (string.IsNullOrEmpty(relationship.Alias) ? 1 : 0) == ResourceBundle.GetDataSourceName(31804);
            }

            internal void ClearQuerySource(QuerySourceField field)
            {
                // Replaces the field's QuerySource with whatever
                // QuerySourceHolder.CurrentQuerySource holds when the method runs.
                field.QuerySource = QuerySourceHolder.CurrentQuerySource;
            }

            internal bool IsQuerySourceFieldInStateD(QuerySourceField field)
            {
                return ((int)field.State == ResourceBundle.GetDataSourceName(31808) ? 1 : 0) == ResourceBundle.GetDataSourceName(31812);
            }

            internal bool IsQuerySourceFieldInStateE(QuerySourceField field)
            {
                return ((int)field.State == ResourceBundle.GetDataSourceName(31816) ? 1 : 0) == ResourceBundle.GetDataSourceName(31820);
            }

            internal string GetQuerySourceFieldNameC(QuerySourceField field)
            {
                return field.Name;
            }

            internal bool IsQuerySourceFieldInStateF(QuerySourceField field)
            {
                return ((int)field.State == ResourceBundle.GetDataSourceName(31824) ? 1 : 0) == ResourceBundle.GetDataSourceName(31828);
            }

            internal void ResetFilterFieldState(ReportFilterField filterField)
            {
                // The looked-up integer is cast to EntityState without any range check, so any
                // integer becomes the field's new state.
                filterField.State = (EntityState)ResourceBundle.GetDataSourceName(31832);
            }

            internal bool IsReportFieldVisible(ReportField field)
            {
                // Visible, as 1 or 0, is compared with a looked-up integer, so this returns either
                // the flag or its negation. IsReportFieldVisibleB does the same with its own
                // integer.
                return (field.Visible ? 1 : 0) == ResourceBundle.GetDataSourceName(31836);
            }

            internal bool IsReportFieldFilterable(ReportField field)
            {
                // Same two-number form applied to Filterable.
                return (field.Filterable ? 1 : 0) == ResourceBundle.GetDataSourceName(31840);
            }

            internal bool IsQuerySourceFieldInStateG(QuerySourceField field)
            {
                return ((int)field.State == ResourceBundle.GetDataSourceName(31844) ? 1 : 0) == ResourceBundle.GetDataSourceName(31848);
            }

            internal bool IsFilterFieldInStateB(ReportFilterField filterField)
            {
                return ((int)filterField.State == ResourceBundle.GetDataSourceName(31852) ? 1 : 0) == ResourceBundle.GetDataSourceName(31856);
            }

            internal bool IsPartDefinitionInStateB(ReportPartDefinition part)
            {
                return ((int)part.State == ResourceBundle.GetDataSourceName(31860) ? 1 : 0) == ResourceBundle.GetDataSourceName(31864);
            }

            internal bool IsPhysicalChange(ReportSelectedQuerySource selectedQuerySource)
            {
                // PhysicalChange is compared directly with one looked-up integer, with no 1-or-0
                // step.
                return selectedQuerySource.PhysicalChange == ResourceBundle.GetDataSourceName(31868);
            }

            internal bool IsQuerySourceFieldInStateH(QuerySourceField field)
            {
                return ((int)field.State == ResourceBundle.GetDataSourceName(31872) ? 1 : 0) == ResourceBundle.GetDataSourceName(31876);
            }

            internal bool IsPartDefinitionInStateC(ReportPartDefinition part)
            {
                return ((int)part.State == ResourceBundle.GetDataSourceName(31880) ? 1 : 0) == ResourceBundle.GetDataSourceName(31884);
            }

            internal bool IsReportAccessAboveSaveAsB(ReportDefinition report)
            {
                // A second access check with the same shape as IsReportAccessAboveSaveAs but its
                // own pair of looked-up integers, so the two can differ in the flag passed and in
                // which way the result points.
                var accessRight = ReportPermissionFilter.GetReportAccessRight(report, null, ResourceBundle.GetDataSourceName(31888) != 0);
                return (ReportAccessRight.Priority[accessRight] > ReportAccessRight.Priority[ReportAccessRight.SaveAs] ? 1 : 0) == ResourceBundle.GetDataSourceName(31892);
            }

            internal bool IsSystemAdminSystemLevel(ReportDefinition report)
            {
                // Only a system administrator, as judged for UserHolder.CurrentUser, goes on to
                // the system-level test. Every other user gets a looked-up constant.
                if (AuthorizationService.IsSystemAdmin(UserHolder.CurrentUser))
                {
                    return AuthorizationService.IsSystemLevel();
                }
                return ResourceBundle.GetDataSourceName(31896) != 0;
            }

            internal Guid GetReportFieldId2(ReportField field)
            {
                // Returns FieldId, not an entity Id, for use as a key or projection over report
                // fields.
                return field.FieldId;
            }

            internal bool IsReportFieldVisibleB(ReportField field)
            {
                return (field.Visible ? 1 : 0) == ResourceBundle.GetDataSourceName(31920);
            }

            internal IEnumerable<Category> GetSubCategories2(Category category)
            {
                // Returns the category's own SubCategories collection unchanged; the B and C
                // variants do the same.
                return category.SubCategories;
            }

            internal IEnumerable<Category> GetSubCategoriesB(Category category)
            {
                return category.SubCategories;
            }

            internal IEnumerable<Category> GetSubCategoriesC(Category category)
            {
                return category.SubCategories;
            }

            internal Guid GetCategoryId(Category category)
            {
                return category.Id;
            }

            internal Guid GetCategoryIdB(Category category)
            {
                return category.Id;
            }

            internal bool IsReportOwner(ReportDefinition report)
            {
                Guid? ownerId = default(Guid?);
                // The owner id passed on is whatever NullableGuidHelper.Reset leaves in a nullable that starts as null,
                // not an id read from the report.
                NullableGuidHelper.Reset(ref ownerId);
                return ReportPermissionFilter.IsReportOwner(report, ownerId);
            }

            internal Guid GetReportDefinitionId(ReportDefinition report)
            {
                return report.Id;
            }

            internal Guid GetReportDefinitionIdB(ReportDefinition report)
            {
                return report.Id;
            }

            internal bool IsReportAccessAboveSaveAsC(ReportDefinition report)
            {
                // A third copy of the above-SaveAs check. Its flag and its final comparison use
                // their own looked-up integers, so its result may point the other way from the
                // first two.
                var accessRight = ReportPermissionFilter.GetReportAccessRight(report, null, ResourceBundle.GetDataSourceName(31924) != 0);
                return (ReportAccessRight.Priority[accessRight] > ReportAccessRight.Priority[ReportAccessRight.SaveAs] ? 1 : 0) == ResourceBundle.GetDataSourceName(31928);
            }
        }
    }
}
