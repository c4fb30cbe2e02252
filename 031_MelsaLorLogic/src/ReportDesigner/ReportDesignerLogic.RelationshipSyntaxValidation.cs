/*
 * Validation for the report designer: checks the caller's permission to edit relationships, tidies
 * and checks a report's relationships, and checks its report parts. ValidateRelationshipSyntax
 * picks its authorization path by whether the report already exists, then removes empty
 * relationships before passing the report to the relationship checks. ValidateReportPart collects
 * every problem found in non-grid parts into one ModelErrors and throws once at the end, while
 * ValidateDistinctReportParts throws on the first grid part that breaks the distinct rule.
 * GetRelationshipCategories and LookupNameOrEmpty are small lookup helpers over relationship ids.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MelsaLor.Framework.Enums;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Resource;
using MelsaLor.Framework.Constants;
using MelsaLor.Logic;
using MelsaLor.CacheProvider;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Logic.Authorization;
using MelsaLor.Logic.Authorization.AuthorizeHandler;
using MelsaLor.Logic.Authorization.AuthorizeHandler.ReportAccess;
using MelsaLor.Logic.Authorization.AuthorizeHandler.ReportAccess.Handler;
using MelsaLor.Logic.Authorization.Validators;

namespace MelsaLor.Logic.ReportDesigner
{
    public partial class ReportDesignerLogic : BusinessLogicBase, Contracts.IReportDesignerLogic
    {
        /// <summary>
        /// Gathers every non-empty join and foreign query source id, plus every join and foreign
        /// field id that has a value in the key joins, then fetches their categories in one
        /// repository call. The Distinct step means two relationships sharing one JoinQuerySourceId
        /// send that id only once.
        /// </summary>
        private Dictionary<Guid, DataSourceCategory> GetRelationshipCategories(List<Relationship> relArr)
        {
            var idToResults =  new List<Guid>();
            idToResults.AddRange(relArr.Where(t => t.JoinQuerySourceId != Guid.Empty).Select(t => t.JoinQuerySourceId));
            idToResults.AddRange(relArr.Where(t => t.ForeignQuerySourceId != Guid.Empty).Select(t => t.ForeignQuerySourceId));
            idToResults.AddRange(relArr.SelectMany(t => t.RelationshipKeyJoins).Where(t => t.JoinFieldId.HasValue).Select(t => t.JoinFieldId.Value));
            idToResults.AddRange(relArr.SelectMany(t => t.RelationshipKeyJoins).Where(t => t.ForeignFieldId.HasValue).Select(t => t.ForeignFieldId.Value));
            idToResults = idToResults.Distinct().ToList();
            return Repository.GetDataSourceCategoryByIds(idToResults);
        }

        /// <summary>
        /// Returns the name for the id, or an empty string when the id is null or not a key, so
        /// callers never hit a missing-key exception.
        /// </summary>
        private string LookupNameOrEmpty(Dictionary<Guid, string> idToNameList, Guid? id)
        {
            if (!id.HasValue || !idToNameList.ContainsKey(id.Value)) return string.Empty;
            return idToNameList[id.Value];
        }

        public bool ValidateRelationshipSyntax(ReportDefinition report, bool shouldValidateAvailableQuerySources = false)
        {
            // An existing report runs both report handlers together against the report's own
            // tenant, and passes with either the create or the overwrite permission.
            if (ReportExists(report.Id))
            {
                var handlers = new List<IAuthorizationValidatorHandler<ReportHandlerContextBase>>
                {
                    new ReportAccessAuthorizeHandler(),
                    new ReportPermissionAccessAuthorizeHandler(),
                };

                var handlerContext = new ReportHandlerContextBase(extensibility)
                {
                    ReportDefinition = report,
                    DestinationTenantId = report.TenantId,
                    RequiredUserRolePermissions = new List<Expression<Func<Framework.Models.Permissions.Permission, bool>>>
                    {
                        s => s.Reports.CanCreateNewReport.Value || s.Reports.Actions.OverwriteExistingReport
                    },
                    OptionalPermission = new List<Func<ReportDefinition, bool>>
                    {
                        rd => rd.IsNewReport
                    }
                };

                AuthorizationService.Authorizes(handlers, handlerContext);
            }
            else
            {
                // A new report is checked for tenant access first, then for the create permission
                // alone; overwrite does not count here.
                AuthorizationService.Authorize<TenantAccessHandlerContext, TenantAccessAuthorizeHandler>(new TenantAccessHandlerContext()
                {
                    Repository = Repository,
                    TenantId = report.TenantId
                });

                var handlerContext = new ReportHandlerContextBase(extensibility)
                {
                    ReportDefinition = report,
                    RequiredUserRolePermissions = new List<Expression<Func<Framework.Models.Permissions.Permission, bool>>>
                    {
                        s => s.Reports.CanCreateNewReport.Value
                    },
                    OptionalPermission = new List<Func<ReportDefinition, bool>>
                    {
                        rd => rd.IsNewReport
                    }
                };
                AuthorizationService.Authorize<ReportHandlerContextBase, ReportPermissionAccessAuthorizeHandler>(handlerContext);
            }

            // Drops data-source relationships that have no join source, no foreign source and no
            // key joins, so empty placeholders never reach the relationship checks.
            report.ReportRelationship.RemoveAll(r => r.IsRelatedToDataSource && r.JoinQuerySource == null
                && r.ForeignQuerySource == null && r.RelationshipKeyJoins.Count == 0);
            // Every remaining relationship gets its isNewRecord flag set before
            // ValidateRelationships reads the list.
            report.ReportRelationship.ForEach(r => { r.isNewRecord = true; });
            var isRelationValid = ValidateRelationships(report, shouldValidateAvailableQuerySources);
            var isValidSelectedDataSourceHasRelationship = ValidateSelectedDataSourceHasRelationship(report);
            return true;
        }

        /// <summary>
        /// Runs only for distinct reports, and throws a Forbidden error at the first grid part that
        /// uses a field the repository marks as not allowed with distinct.
        /// </summary>
        private void ValidateDistinctReportParts(ReportDefinition report)
        {
            if (!report.IsDistinct) return;
            const string key = DesignerModelMessageKey.Distinct;
            if (report.ReportPart != null)
            {
                // Only data sources with a query source id are passed to the repository lookup.
                var querySources = report.ReportDataSource.Where(a => a.QuerySourceId != null).ToList();
                var datasourceFieldsValidateDistincts = Repository.GetAllDisallowDistinctFields(querySources).Select(t => t.Id).ToList();
                // With no disallowed fields there is nothing to match, so every grid passes.
                if (datasourceFieldsValidateDistincts.Count == 0) return;

                var reportParts = report.ReportPart.Where(rp => rp.ReportPartContent != null
                     && rp.ReportPartContent.IsReportPartContentKind<ReportPartGrid>()).ToList();
                foreach (var rp in reportParts)
                {
                    var fields = rp.ReportPartContent.GetAllFields(false);
                    if (fields == null) continue;
                    // FirstOrDefault returning non-null means at least one field of this grid is
                    // in the disallowed list.
                    var containInvalidField = fields.FirstOrDefault(f => datasourceFieldsValidateDistincts.Contains(f.FieldId)) != null;
                    if(containInvalidField)
                    {
                        var exception = new ModelErrors();
                        exception.AddError(key, MelsaLor.Resource.Messages.DontSupportDistinct, ExceptionType.Forbidden);
                        throw new TelteraModelException(exception);
                    }
                }
            }
        }
        /// <summary>
        /// Checks only non-grid parts that have content, adds each problem to one error set, and
        /// throws it if any error was added; otherwise returns true.
        /// </summary>
        public bool ValidateReportPart(ReportDefinition report)
        {
            var error = new ModelErrors();
            // A null part list is replaced on the report itself, so later callers also see an
            // empty list instead of null.
            report.ReportPart = report.ReportPart ?? new List<ReportPartDefinition>();
            var reportPart = report.ReportPart.Where(rp => rp.ReportPartContent != null && !rp.ReportPartContent.IsReportPartContentKind<ReportPartGrid>()).ToList();
            if (reportPart.Count == 0)
            {
                return true;
            }

            // Titles are read again for each part, so a repeated title flags every part that has
            // it. For example, titles "A", "A", "B" add a duplicate error to both "A" parts.
            var reportPartTitles = reportPart.Select(rp => rp.Title);
            // crossFilteringTally starts at 1, so a value above 1 means at least one part has
            // cross-filtering on.
            var crossFilteringTally = 1;
            // crossFilterTargetCount counts the chart and gauge parts a cross-filter could target.
            var crossFilterTargetCount = 0;
            for (int i = 0; i < reportPart.Count; ++i)
            {
                // The position is the index in the filtered list, not in report.ReportPart. With a
                // grid at index 0, the first chart gets position 0.
                var positionString = string.Format(DesignerModelMessageKey.ReportPart, i);
                var reportPartName = reportPart[i].Title;
                // A name that fails the pattern check adds an error with an empty key, so it is
                // not tied to one part's position.
                if (!IsMatchingPattern(reportPartName))
                {
                    error.AddError(string.Empty, Messages.ReportDesignerInvalidReportPartName, ExceptionType.Forbidden);
                }

                if (reportPartTitles.Count(t => t == reportPartName) > 1)
                {
                    error.AddError(string.Format(DesignerModelMessageKey.Title, positionString), Messages.ReportDesignerDuplicateReportPartName, ExceptionType.Forbidden);
                }

                var content = reportPart[i].ReportPartContent;
                if (content == null) { continue; }
                content.ValidateReportFieldsUsingInvalidDataTypes();
                if (content.IsCrossFiltering) crossFilteringTally += 1;
                // Charts have their field aliases checked and count as cross-filter targets, and
                // gauges count as targets too; any other type adds nothing here.
                switch (content.Type)
                {
                    case ReportPartType.Chart:
                        ValidateChartFieldAliases(error, content.GetChartReportContent(), positionString, reportPartName);
                        crossFilterTargetCount = crossFilterTargetCount + 1;
                        break;
                    case ReportPartType.Map:
                        // Only a map laid out as a grid has cells whose aliases can clash.
                        if (content is ReportPartGrid mapGrid) ValidateGridFieldAliases(error, mapGrid, positionString, reportPartName);
                        break;
                    case ReportPartType.Gauge: crossFilterTargetCount += 1; break;
                    case ReportPartType.ParameterControl: crossFilterTargetCount += 0; break;
                }
            }

            // With crossFilteringTally at 2 and crossFilterTargetCount at 0, one part cross-filters
            // while no chart or gauge exists, so this error is added.
            if (crossFilteringTally > 1 && crossFilterTargetCount == 0)
            {
                error.AddError(DesignerModelMessageKey.ReportpartRoot, Messages.CrossFilteringMissingChartGaugeMap, ExceptionType.Forbidden);
            }

            // Errors from all parts, including the cross-filter check, are thrown together, so the
            // caller sees them all at once.
            if (error.HasError())
            {
                throw new TelteraModelException(error);
            }

            return true;
        }
    }
}
