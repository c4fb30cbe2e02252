/*
 * Keeps a saved report consistent when relationship aliases change and when a preview report's
 * filters are carried into it, and works out the current user's access right to a report. Alias
 * changes are found by matching saved and posted relationships by Id. The resulting map from Id to
 * old and new alias is fed to the ReplaceRelationshipAlias overloads, which rewrite filter,
 * element and calculated-field expressions and lookup columns. GetRelatedDataForReport copies
 * preview filter values onto matching saved filters and appends hidden preview filters the saved
 * report lacks. The Ensure methods throw when the right from GetAccessRightForDefinition is too
 * weak.
 */
using MelsaLor.Core;
using MelsaLor.Core.QueryEngine;
using MelsaLor.Core.QueryEngine.QueryTreeBuilderActivities;
using MelsaLor.Core.Utility;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Enums;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Utility;
using MelsaLor.Logging;
using MelsaLor.SystemRepository;
using MelsaLor.Utility;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using Report = MelsaLor.Framework.Models.DBStructure.Report;
using MelsaLor.Framework.Models.DBStructure;
using ReportField = MelsaLor.Framework.Models.DBStructure.ReportField;
using MelsaLor.Logic.Authorization;
using MelsaLor.Resource;
using MelsaLor.CacheProvider;
using MelsaLor.Logic.Authorization.Filters;
using MelsaLor.Licensing.Validator;
using MelsaLor.Framework.Models.Contexts;

namespace MelsaLor.Logic.ReportDesigner
{
    public partial class ReportDesignerLogic : BusinessLogicBase, Contracts.IReportDesignerLogic
    {
        #region privates

        /// <summary>
        /// Each entry maps a relationship Id to an anonymous object with OriginalAlias and
        /// NewAlias, which the ReplaceRelationshipAlias overloads read back through dynamic. A
        /// saved report with no relationships gives an empty map, so callers can loop over it
        /// without checks. For example, if saved relationship A has alias "Cust" and the posted A
        /// has "Client", the map holds A -&gt; { "Cust", "Client" }.
        /// </summary>
        private Dictionary<Guid, Object> DetectChangeOfRelationshipAlias(ReportDefinition postedReport, ReportDefinition savedReport)
        {
            var aliasHasChanged = new Dictionary<Guid, Object>();
            if (savedReport?.ReportRelationship == null) return aliasHasChanged;

            savedReport.ReportRelationship.ForEach(x =>
            {
                var newRelationship = postedReport.ReportRelationship.FirstOrDefault(i => i.Id == x.Id);
                // A relationship that exists only in the saved report has no posted counterpart
                // and is skipped, not recorded as a change.
                if (newRelationship == null) return;

                var originalAlias = x.Alias;
                var newAlias = newRelationship.Alias;
                // String inequality here is ordinal and case-sensitive, so "Orders" to "orders"
                // counts as a change, and so does null to empty.
                if (originalAlias != newAlias)
                {
                    aliasHasChanged[x.Id] = new
                    {
                        OriginalAlias = originalAlias,
                        NewAlias = newAlias
                    };

                }
            });

            return aliasHasChanged;
        }

        /// <summary>
        /// For every filter and every changed relationship, two rewrites run: the regex below, then
        /// ExpressionParser's alias swap. A filter with no AliasQuerySource gets only the regex
        /// step. Nothing happens when the setting is null or has no filter fields.
        /// </summary>
        private void ReplaceRelationshipAlias(ReportDefinition reportDefinition, ReportFilterSetting reportFilterSetting, Dictionary<Guid, Object> updatedAliasRelationships)
        {
            if (reportFilterSetting == null || !reportFilterSetting.FilterFields.Any()) return;

            // Matches a reference made of the literal token _0, a closing bracket, double quote or
            // backtick, a dot, then a word column name with optional quoting; the numbered groups
            // are reused in the replacement below.
            var replaceRelationshipPattern = new Regex(@"(\W|^)(_0)(\]|\x22|\x60)\.(\[|\x22|\x60)?(?<columnName>\w+)(\]|\x22|\x60)?(\x27??)", RegexOptions.IgnoreCase);

            reportFilterSetting.FilterFields.ForEach(filterFiled =>
            {
                updatedAliasRelationships.Keys.ToList().ForEach(r =>
                {
                    dynamic relationship = updatedAliasRelationships[r];
                    var originalAlias = relationship.OriginalAlias;
                    var updatedAlias = relationship.NewAlias;

                    if (!string.IsNullOrEmpty(filterFiled.Expression))
                    {
                        // Braces are doubled because of string.Format. With updatedAlias "Cust",
                        // the text "[_0].[Name]" gives group 1 "[", group 3 "]", group 4 "[",
                        // columnName "Name" and group 6 "]", so it becomes "[Cust].[Name]".
                        var rep = string.Format("$1{0}$3.$4${{columnName}}$6$7", updatedAlias);
                        filterFiled.Expression = replaceRelationshipPattern.Replace(filterFiled.Expression, rep);
                    }

                    if (string.IsNullOrEmpty(filterFiled.AliasQuerySource))
                        return;

                    // The relationship is looked up by the filter's own AliasQuerySource in the
                    // current definition, not by the changed relationship's Id. Its join query
                    // source name is only used when an alias is empty.
                    var selectedRelationship = reportDefinition.ReportRelationship.FirstOrDefault(x => x.Alias == filterFiled.AliasQuerySource);
                    if (string.IsNullOrEmpty(originalAlias))
                    {
                        originalAlias = selectedRelationship?.JoinQuerySourceName ?? string.Empty;
                    }
                    if (string.IsNullOrEmpty(updatedAlias))
                    {
                        updatedAlias = selectedRelationship?.JoinQuerySourceName ?? string.Empty;
                    }

                    // An empty alias on either side falls back to the join query source name, or
                    // to an empty string when no relationship has that alias.
                    filterFiled.Expression = ExpressionParser.ReplaceRelationshipAlias(filterFiled.Expression, originalAlias, updatedAlias);
                });
            });
        }

        /// <summary>
        /// Returns an empty string, never null, for null or empty input. Each changed relationship
        /// is applied in turn, and each pass works on the output of the pass before it.
        /// </summary>
        private string ReplaceRelationshipAlias(ReportDefinition reportDefinition, string expression, Dictionary<Guid, Object> updatedAliasRelationships)
        {
            if (string.IsNullOrEmpty(expression)) return string.Empty;

            var replaceExpression = expression;
            foreach (var relationshipId in updatedAliasRelationships.Keys)
            {
                string originalAlias = ((dynamic)updatedAliasRelationships[relationshipId]).OriginalAlias;
                string updatedAlias = ((dynamic)updatedAliasRelationships[relationshipId]).NewAlias;
                // Looked up by Id in the definition passed in. It is needed only for the fallback
                // when an alias is empty.
                var relationship = reportDefinition.ReportRelationship.FirstOrDefault(x => x.Id == relationshipId);

                if (string.IsNullOrEmpty(originalAlias))
                {
                    originalAlias = relationship?.JoinQuerySourceName ?? string.Empty;
                }
                if (string.IsNullOrEmpty(updatedAlias))
                {
                    updatedAlias = relationship?.JoinQuerySourceName ?? string.Empty;
                }

                replaceExpression = ExpressionParser.ReplaceRelationshipAlias(replaceExpression, originalAlias, updatedAlias);

            }

            return replaceExpression;
        }

        /// <summary>
        /// Unlike the expression overloads, there is no fallback to the join query source name
        /// here. The stored aliases are passed to UpdateLookupColumnTable as they are, null
        /// included.
        /// </summary>
        private void ReplaceRelationshipAlias(ReportDefinition reportDefinition, ReportField field, Dictionary<Guid, Object> updatedAliasRelationships)
        {
            updatedAliasRelationships.Keys.ToList().ForEach(r =>
            {
                dynamic relationship = updatedAliasRelationships[r];
                var originalAlias = relationship.OriginalAlias;
                var updatedAlias = relationship.NewAlias;
                field.UpdateLookupColumnTable(originalAlias, updatedAlias);
            });
        }

        private QueryTreeBuilderContext GetRelatedDataByReportId(ReportDefinition savedReportDef, int maxRow, Guid? reportId, Dictionary<string, string> reportVariables = null, Dictionary<string, Guid> aliasToRelationshipId = null)
        {
            // A null or empty id means there is no preview report. GetRelatedDataForReport then
            // returns null without loading any data.
            var previewReportDefinition = reportId != null && !reportId.Equals(Guid.Empty) ? GetReportDefinition(new ReportKey { Key = reportId }, true, false, "") : null;
            return GetRelatedDataForReport(savedReportDef, maxRow, previewReportDefinition, reportVariables, aliasToRelationshipId);
        }

        private QueryTreeBuilderContext GetRelatedDataForReport(ReportDefinition savedReportDef, int maxRow, ReportDefinition previewReportDefinition = null, Dictionary<string, string> reportVariables = null, Dictionary<string, Guid> aliasToRelationshipId = null)
        {
            if (previewReportDefinition == null)
            {
                return null;
            }

            // Overrides are applied to the preview report first, so the values later copied onto
            // saved filters are the overridden ones.
            ApplyFilterValueOverrides(previewReportDefinition, aliasToRelationshipId, reportVariables, string.Empty);

            // The related data and query tree are built from the saved report, not the preview.
            var queryTreeBuilderContext = ReportUtility.GetReportRelatedData(savedReportDef, maxRow, extensibility, GlobalSetting, false, QueryTreeBuilder);

            // Only preview filters accepted by the predicate built from the new query tree context
            // take part in either step below.
            var filterFields = previewReportDefinition.ReportFilter.FilterFields
                .Where(CreateFilterFieldPredicate(queryTreeBuilderContext, previewReportDefinition))
                .ToList();
            if (filterFields.Any())
            {
                // Saved filters on the same field, source and relationship take the preview's
                // value and operator. Unmatched preview filters are left for the next step.
                filterFields.ForEach(filterField => UpdateRelatedFilterField(savedReportDef, previewReportDefinition, filterField));
            }

            // A preview filter is appended only if the saved report has no matching filter, its
            // source exists in the saved report, and it is hidden. Visible preview filters are
            // never added.
            var newFilterFields = filterFields
                .Where(filterField => IsFilterFieldNotInReport(savedReportDef, previewReportDefinition, filterField))
                .Where(filterField => CanAddFilterField(savedReportDef, previewReportDefinition, filterField))
                .Where(IsHiddenFilterField)
                .ToList();
            if (newFilterFields.Any())
            {
                var filterPosition = ReportCommon.GetMaxFilterPosition(savedReportDef);
                // Positions continue after the saved report's highest one. For example, with a
                // maximum of 3, two new filters get positions 4 and 5.
                newFilterFields.ForEach(filterField => SetFilterPosition(filterField, ref filterPosition));
                // Ids and relationships are rebound to the saved report before UpdateFilterLogic
                // runs, so the filter logic sees the final filters.
                ApplyNewFilterFields(previewReportDefinition, savedReportDef, newFilterFields);
                ReportCommon.UpdateFilterLogic(savedReportDef, newFilterFields, previewReportDefinition);
            }

            return queryTreeBuilderContext;
        }

        /// <summary>
        /// For each relationship, the join side contributes its Alias, else its
        /// JoinQuerySourceAlias, else its JoinQuerySourceName. The foreign side contributes its
        /// ForeignQuerySourceAlias, else its ForeignQuerySourceName.
        /// </summary>
        private List<string> GetRelationshipAliases(ReportDefinition reportDefinition)
        {
            var aliases = new List<string>();
            if (!reportDefinition.ReportRelationship.Any()) return aliases;

            foreach (var relationship in reportDefinition.ReportRelationship)
            {
                if (!string.IsNullOrEmpty(relationship.Alias))
                {
                    aliases.Add(relationship.Alias);
                }
                else if (!string.IsNullOrEmpty(relationship.JoinQuerySourceAlias))
                {
                    aliases.Add(relationship.JoinQuerySourceAlias);
                }
                else
                {
                    aliases.Add(relationship.JoinQuerySourceName);
                }

                if (!string.IsNullOrEmpty(relationship.ForeignQuerySourceAlias))
                {
                    aliases.Add(relationship.ForeignQuerySourceAlias);
                }
                else
                {
                    aliases.Add(relationship.ForeignQuerySourceName);
                }
            }

            // Distinct uses the default string comparer, so it is case-sensitive. Two
            // relationships on the same foreign source still yield that source's name once.
            return aliases.Distinct().ToList();
        }

        #endregion

        #region Private API

        private void EnsureReadAccess(ReportDefinition report)
        {
            var accessRight = GetAccessRightForDefinition(report);
            if (accessRight == ReportAccessRight.NoAccess)
            {
                // Only NoAccess is rejected; any other right allows reading.
                throw new UnAuthorizeException(Messages.Unauthorized);
            }
        }

        private void EnsureEditAccess(ReportDefinition reportDefinition, bool isQuickEdit = false)
        {
            // A global report requires a system administrator before any per-report right is
            // checked.
            if (reportDefinition.IsGlobal)
            {
                if (!AuthorizationService.IsSystemAdmin(UserContext.Current?.CurrentUser))
                    throw new TelteraException(Messages.Unauthorized);
            }

            var currentUserAccessRight = GetAccessRightForDefinition(reportDefinition);
            var priority = ReportAccessRight.Priority[ReportAccessRight.FullAccess];

            // Quick edit lowers the required right to QuickEdit and skips the ownership check
            // entirely.
            if (isQuickEdit)
            {
                priority = ReportAccessRight.Priority[ReportAccessRight.QuickEdit];
            }
            else
            {
                var isReportOwner = IsCurrentUserReportOwner(reportDefinition.Id, null);
                // A user who is not the owner keeps their right only if it is FullAccess and they
                // hold the overwrite-existing-report permission. Otherwise they are treated as
                // NoAccess.
                if (!isReportOwner)
                {
                    var hasPermission = currentUserAccessRight == ReportAccessRight.FullAccess
                        && AuthorizationService.HasPermission(p => p.Reports.Actions.OverwriteExistingReport);
                    if (!hasPermission)
                    {
                        currentUserAccessRight = ReportAccessRight.NoAccess;
                    }
                }
            }

            // A right is rejected when its priority number is larger than the required right's
            // number.
            if (ReportAccessRight.Priority[currentUserAccessRight] > priority)
            {
                throw new TelteraException(Messages.Unauthorized);
            }
        }

        private Guid GetAccessRightById(Guid reportId)
        {
            // A report id that is not found in the repository yields NoAccess.
            var currentUserAccessRight = ReportAccessRight.NoAccess;
            var report = Repository.Select<ReportDefinition>(reportId);

            if (report != null)
            {
                currentUserAccessRight = GetAccessRightForDefinition(report);
            }

            return currentUserAccessRight;
        }

        private Guid GetAccessRightForDefinition(ReportDefinition overwritedReport, bool checkAccess = true)
        {
            // Ownership fields come from the stored copy when there is one, and from the passed-in
            // definition otherwise. The Id is always the one passed in.
            var overwritedReportFull = Repository.Select<ReportDefinition>(overwritedReport.Id);
            var ownershipSource = overwritedReportFull ?? overwritedReport;
            var overwritedReportPartial = new ReportDefinition
            {
                Id = overwritedReport.Id,
                CreatedById = ownershipSource.CreatedById,
                OwnerId = ownershipSource.OwnerId,
                CategoryId = ownershipSource.CategoryId,
                SubCategoryId = ownershipSource.SubCategoryId,
                IsGlobal = ownershipSource.IsGlobal,
                Accesses = overwritedReport.Accesses.ToList(),
                Version = ownershipSource.Version
            };

            // The accesses are reloaded from the repository only for a stored report, when the
            // user is not the owner and checkAccess is set. Otherwise the passed-in accesses are
            // used.
            if (overwritedReportFull != null
                && !ReportPermissionFilter.IsReportOwner(overwritedReportPartial, null)
                && checkAccess)
            {
                overwritedReportPartial.Accesses = Repository.SelectByField<UserPermission>(x => x.ReportId, overwritedReport.Id, true);
            }

            // Entries whose principal is the current user are dropped before the right is
            // computed.
            overwritedReportPartial.Accesses.RemoveAll(x => x.PrincipalId == UserContext.Current?.CurrentUser?.Id);

            return ReportPermissionFilter.GetReportAccessRight(overwritedReportPartial, Repository);
        }

        #endregion Private API

        private void ReplaceRelationshipAlias(ReportDefinition reportDefinition, Element element, Dictionary<Guid, Object> updatedAliasRelationships)
        {
            // An element's field and its own expression both name relationships by alias.
            var field = element.Field;
            // The lookup column is renamed through the field overload, and the element's own
            // expression through the string overload.
            if (field != null)
                ReplaceRelationshipAlias(reportDefinition, field, updatedAliasRelationships);
            if (!string.IsNullOrEmpty(element.Expression))
                element.Expression = ReplaceRelationshipAlias(reportDefinition, element.Expression, updatedAliasRelationships);
        }

        private void ReplaceRelationshipAlias(ReportDefinition reportDefinition, QuerySourceField calculatedField, Dictionary<Guid, Object> updatedAliasRelationships)
        {
            // A calculated field with no expression is left unchanged.
            if (!string.IsNullOrEmpty(calculatedField.Expression))
                calculatedField.Expression = ReplaceRelationshipAlias(reportDefinition, calculatedField.Expression, updatedAliasRelationships);
        }

        /// <summary>
        /// The saved report's filter on the same field (and relationship alias) takes the value and
        /// operator of the preview report's filter.
        /// </summary>
        private void UpdateRelatedFilterField(ReportDefinition savedReport, ReportDefinition previewReport, ReportFilterField filterField)
        {
            var savedFilter = FindSameFilterField(savedReport, previewReport, filterField);
            // When there is no matching saved filter, the saved report is left as it is.
            if (savedFilter == null)
                return;
            savedFilter.Value = filterField.Value;
            savedFilter.OperatorId = filterField.OperatorId;
            // OperatorSetting is copied along with OperatorId so the operator and its settings
            // stay in step.
            savedFilter.OperatorSetting = filterField.OperatorSetting;
        }

        private bool IsFilterFieldNotInReport(ReportDefinition savedReport, ReportDefinition previewReport, ReportFilterField filterField)
        {
            return FindSameFilterField(savedReport, previewReport, filterField) == null;
        }

        /// <summary>
        /// A filter can be carried over when its source is one of the saved report's data sources
        /// (or it is a calculated filter) and, when it is on a joined source, the saved report holds a
        /// relationship under the same alias.
        /// </summary>
        private bool CanAddFilterField(ReportDefinition savedReport, ReportDefinition previewReport, ReportFilterField filterField)
        {
            // A filter with an empty field id is never added.
            if (filterField.QuerySourceFieldId == Guid.Empty)
                return false;
            var hasSource = ReportCommon.IsReportCalculatedFilter(filterField)
                || savedReport.ReportDataSource.Any(ds => !ds.Deleted && ds.QuerySourceId == filterField.QuerySourceId)
                || savedReport.ReportRelationship.Any(r => r.ForeignQuerySourceId == filterField.QuerySourceId || r.JoinQuerySourceId == filterField.QuerySourceId);
            // Without a relationship, the source check alone decides.
            if (!hasSource || filterField.RelationshipId == null)
                return hasSource;
            // A filter on a joined source also needs a saved relationship with the same foreign
            // source and alias.
            return GetSavedRelationship(savedReport, previewReport, filterField.RelationshipId) != null;
        }

        private bool IsHiddenFilterField(ReportFilterField filterField)
        {
            // Either the flag or the HiddenFilter type marks a filter as hidden.
            return filterField.IsHiddenFilter || filterField.Type == FilterFieldType.HiddenFilter;
        }

        private void SetFilterPosition(ReportFilterField filterField, ref int filterPosition)
        {
            // Pre-increment: the counter is raised first, then assigned, so it always holds the
            // last position used.
            filterField.Position = ++filterPosition;
        }

        /// <summary>
        /// The new filters become the saved report's own: they point at its filter setting, and at its
        /// relationship under the same alias instead of the preview report's one.
        /// </summary>
        private void ApplyNewFilterFields(ReportDefinition previewReport, ReportDefinition savedReport, List<ReportFilterField> newFilterFields)
        {
            foreach (var filterField in newFilterFields)
            {
                filterField.ReportFilterId = savedReport.ReportFilter.Id;
                filterField.ReportId = savedReport.Id;
                if (filterField.RelationshipId != null)
                    filterField.RelationshipId = GetSavedRelationship(savedReport, previewReport, filterField.RelationshipId)?.Id;
            }
        }

        private ReportFilterField FindSameFilterField(ReportDefinition savedReport, ReportDefinition previewReport, ReportFilterField filterField)
        {
            // A filter with no relationship, or whose preview relationship has no saved
            // counterpart, matches only saved filters whose RelationshipId is null.
            var savedRelationshipId = filterField.RelationshipId == null ? null : GetSavedRelationship(savedReport, previewReport, filterField.RelationshipId)?.Id;
            return savedReport.ReportFilter.FilterFields.FirstOrDefault(f => f.QuerySourceFieldId == filterField.QuerySourceFieldId
                && f.QuerySourceId == filterField.QuerySourceId && f.RelationshipId == savedRelationshipId);
        }

        /// <summary>
        /// Relationships are matched by foreign query source and alias, not by Id, because the two
        /// reports hold different relationship records.
        /// </summary>
        private Relationship GetSavedRelationship(ReportDefinition savedReport, ReportDefinition previewReport, Guid? previewRelationshipId)
        {
            var previewRelationship = previewReport.ReportRelationship.FirstOrDefault(r => r.Id == previewRelationshipId);
            if (previewRelationship == null)
                return null;
            // Alias comparison ignores case and treats null as empty. For example, a preview alias
            // "cust" matches a saved "Cust", and a null alias matches an empty one.
            return savedReport.ReportRelationship.FirstOrDefault(r => r.ForeignQuerySourceId == previewRelationship.ForeignQuerySourceId
                && string.Equals(r.Alias ?? string.Empty, previewRelationship.Alias ?? string.Empty, StringComparison.OrdinalIgnoreCase));
        }
    }
}
