/*
 * Helpers for saving, copying and validating report definitions, and for the caches and dashboard
 * parts that depend on them. The save path calls ValidateReportIdForLoadReportFilterFieldData to
 * authorize the request as either an edit of an existing report or the creation of a new one, then
 * ResolveSavedReport to pick the definition to work on. Filter helpers normalise filter fields and
 * filter logic. Relationship helpers merge duplicate foreign joins and test relationships against
 * allowed query sources. Cache helpers evict cached report entries after changes, one key for
 * tenant reports and a key pattern for global ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using HtmlAgilityPack;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using MelsaLor.Framework.Components.QueryExpressionTree.Options;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Permissions;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.SearchCriterias;
using MelsaLor.Framework.Utility;
using MelsaLor.Logic.Authorization;
using MelsaLor.Logic.Authorization.AuthorizeHandler;
using MelsaLor.Logic.Authorization.AuthorizeHandler.ReportAccess;
using MelsaLor.Logic.Authorization.AuthorizeHandler.ReportAccess.Handler;
using MelsaLor.Logic.Authorization.FilteringHandler.DataPermission;
using MelsaLor.Logic.Contracts;
using MelsaLor.SystemRepository;
using Teltera.Synergy.SystemRepository;

namespace MelsaLor.Logic.ReportDesigner
{
    public partial class ReportDesignerLogic : BusinessLogicBase, IReportDesignerLogic
    {
        /// <summary>
        /// Copies the report's required filter fields onto every dashboard part that points at this
        /// report, so dashboards keep prompting for the same mandatory filters.
        /// </summary>
        private void RefreshDashboardPartFilters(ReportDefinition reportDef)
        {
            var requireFields = reportDef.ReportFilter.FilterFields.Where(f => f.Required).ToList();
            var dashboardPartFilterFields = requireFields.Select(f => f.ToDashboardPartFilterField()).ToList();
            var alldashboardParts = Repository
                .SelectByField<DashboardPart>(p => p.ReportId, reportDef.Id);
            if (alldashboardParts != null && alldashboardParts.Count > 0)
            {
                alldashboardParts.ForEach(r =>
                {
                    r.Filters = dashboardPartFilterFields;
                });
                // Merge is given only the Filters member, so the other stored columns of each part
                // are left as they are.
                this.Repository.Merge(alldashboardParts, o => o.Filters);
            }
        }

        private List<ReportConnectionParam> GetTenantReportParams(Guid tenantId)
        {
            var modelMapper = new DataModelMapper();
            return modelMapper.GetTenantReportParam(tenantId, this.extensibility);
        }

        private void ClearTenantCache(Guid? reportId)
        {
            // The key is the report cache prefix plus the given id, and a null id becomes
            // Guid.Empty.
            extensibility.GetDefaultCacheProvider().Remove(String.Format("{0}_{1}", Extensions.REPORTDESIGNER_GETREPORT, reportId.GetValueOrDefault()));
        }

        private void ClearReportCache(Report report)
        {
            // A non-global report evicts one key built from the selected tenant id.
            if (!report.IsGlobal)
            {
                this.ClearTenantCache(Framework.Utility.UserContextUtil.GetSelectedTenant());
                return;
            }
            // Formatting with an empty second argument and splitting on '_' leaves only the text
            // before the first underscore of the prefix, so every cached entry that matches that
            // pattern is evicted.
            this.RemoveCacheByPattern(String.Format("{0}_{1}", Extensions.REPORTDESIGNER_GETREPORT, "").Split('_')[0]);
        }

        private void RemoveCacheByPattern(string reportId)
        {
            MelsaLor.Core.AppCache.Instance.RemoveKeyWithPattern(reportId);
        }

        private void RestrictCategoryTypeByModule(ReportDashboardSearchCriteria searchCriteria)
        {
            // Without either the grid view or the chart view module, the search is narrowed to
            // CategoryType.None.
            if (!AuthorizationService.HasModule(Extensions.Gridview)
                && !AuthorizationService.HasModule((Extensions.ChartView)))
            {
                searchCriteria.Type = CategoryType.None;
            }
        }

        private void ResetFilterFields(ReportDefinition reportDefinition)
        {
            // Any() runs on FilterFields, so a non-null ReportFilter must also have a non-null
            // FilterFields list.
            if (reportDefinition.ReportFilter != null
                && reportDefinition.ReportFilter.FilterFields.Any())
            {
                reportDefinition.ReportFilter.FilterFields.ForEach(e => e.EnsureFilterFieldType());
            }
        }

        private void CloneReportDefinition(ReportDefinition new_report, ReportDefinition old_report)
        {
            // Null when there is no user context, so the audit fields below can end up null.
            var currentUser = UserContext.Current != null && UserContext.Current.CurrentUser != null ? UserContext.Current.CurrentUser.Id : (Guid?)null;
            var new_report_definition = this.ResetReportDefinitionId(new_report);
            // The copy gets a fresh id, and its name and category come from the source report.
            new_report.Id = Guid.NewGuid();
            new_report.Name = old_report.Name;
            new_report.CategoryId = old_report.CategoryId;
            new_report.CategoryName = old_report.CategoryName;
            new_report.SubCategoryId = old_report.SubCategoryId;
            new_report.SubCategoryName = old_report.SubCategoryName;
            new_report.IsGlobal = old_report.IsGlobal;
            // Usage statistics and version restart, so the copy starts out as a new report.
            new_report.NumberOfView = 0;
            new_report.RenderingTime = 0;
            new_report.Version = 1;
            new_report.LastViewed = null;
            new_report.ModifiedById = currentUser;
            new_report.CreatedById = currentUser;
            // Access starts from the edit-right defaults for the report's global or tenant scope,
            // and the source's subscriptions are not carried over.
            new_report.Accesses = LoadAccessDefaults(AccessRightType.Edit, new_report.IsGlobal);
            new_report.Schedules = new List<Subscription>();
            ResetDataInfoOfEntity(new_report);
        }

        protected void ValidateReportIdForLoadReportFilterFieldData(
            ReportSavingParameter reportSavingParameter)
        {
            Guid? reportId = reportSavingParameter.ReportKey.Key;
            Guid? tenantId = reportSavingParameter.ReportKey.TenantId;

            // With neither a report id nor a tenant id there is nothing to check, and the method
            // returns without authorizing.
            if (!reportId.HasValue && !tenantId.HasValue)
            {
                return;
            }

            // An existing report is authorized through both the access handler and the permission
            // handler against the stored report. The optional rule passes when the report was
            // never modified or was last modified by the current user.
            if (this.ReportExists(reportId))
            {
                AuthorizationService.Authorizes(new List<IAuthorizationValidatorHandler<ReportHandlerContextBase>>
                {
                    new ReportAccessAuthorizeHandler(),
                    new ReportPermissionAccessAuthorizeHandler()
                }, new ReportHandlerContextBase(this.extensibility)
                {
                    ReportId = reportId.Value,
                    DestinationTenantId = tenantId,
                    OptionalPermission = new List<Func<ReportDefinition, bool>>
                    {
                        r => r.ModifiedById == null || r.ModifiedById == UserContext.Current.CurrentUser.Id,
                    }
                });
                return;
            }

            // An unknown id is treated as a new report. The tenant and id are written onto the
            // caller's definition before the create-report permission is checked against it.
            var reportDefinition = reportSavingParameter.Report;
            reportDefinition.TenantId = tenantId;
            reportDefinition.Id = reportId ?? Guid.Empty;
            var handlerContext = new ReportHandlerContextBase(this.extensibility)
            {
                ReportDefinition = reportDefinition,

                RequiredUserRolePermissions = new List<Expression<Func<Permission, bool>>>
                {
                    (p) => p.Reports.CanCreateNewReport.Value
                },
                OptionalPermission = new List<Func<ReportDefinition, bool>>
                {
                    r => r.ModifiedById == null || r.ModifiedById == UserContext.Current.CurrentUser.Id,
                }
            };
            AuthorizationService.Authorize<ReportHandlerContextBase, ReportPermissionAccessAuthorizeHandler>
                (handlerContext);
        }

        private ReportDefinition ResolveSavedReport(ReportSavingParameter reportSavingParameter)
        {
            // A missing key becomes Guid.Empty, which is the id that will be written onto the
            // returned report.
            Guid reportId = reportSavingParameter.ReportKey.Key ?? Guid.Empty;
            ReportDefinition report = reportSavingParameter.Report;

            // Existing reloads the stored definition and SaveCopy loads the source report as it
            // would be rendered. Any other state keeps the definition sent by the caller.
            if (reportSavingParameter.ReportState == ReportState.Existing)
            {
                report = Repository.GetReport(reportId, reportKey => this.GetTenantReportParams(reportKey));
            }
            else if (reportSavingParameter.ReportState == ReportState.SaveCopy)
            {
                bool isValidSourceToCopyId;
                report = GetReportForRendering(reportId, out isValidSourceToCopyId, true);
            }

            // The caller's filter settings, id and tenant always overwrite the loaded values, so
            // the filters being edited replace the stored ones.
            report.ReportFilter = reportSavingParameter.Report.ReportFilter;
            report.Id = reportId;
            report.TenantId = reportSavingParameter.ReportKey.TenantId;
            return report;
        }
        private void LogReportMessage(string level, long elapsedMilliseconds, bool isNewLine = false)
        {
            // The isNewLine flag adds a second line break after the header, which leaves a blank
            // line in the log.
            string logHeader = string.Format(Extensions.PreparationData_DEBUGSTEP, level, elapsedMilliseconds) + Environment.NewLine;
            if (isNewLine)
            {
                logHeader = logHeader + Environment.NewLine;
            }
            // The null-conditional chain skips logging when there is no extensibility, log manager
            // or logger.
            this.extensibility?.GetDefaultLogManager()?.GetLogger(GetType())?.Info(logHeader);
        }

        private bool IsAggregatedCalculatedField(string clause)
        {

            try
            {
                // Any parse or tree-building error is swallowed and the clause counts as not
                // aggregated.
                var linqExpression = new ExpressionParser(clause);
                return ExpressionUtil
                    .HasAggregatedFunctionInCalculatedField(linqExpression.BuildTree());
            }
            catch
            {
                // ignored
            }

            return false;
        }

        private void EnsureReportFilterLogic(ReportDefinition reportDefinition)
        {
            // A missing filter setting is replaced with an empty one, so BaseFilterLogic can
            // always be assigned.
            reportDefinition.ReportFilter = reportDefinition.ReportFilter ?? new ReportFilterSetting
            {
                FilterFields = new List<ReportFilterField>()
            };
            reportDefinition.ReportFilter.BaseFilterLogic =
                ReportCommon
                .EnsureFilterLogic(
                    reportDefinition.ReportFilter.Logic,
                    reportDefinition.ReportFilter.FilterFields,
                    0);
        }

        private List<Relationship> BuildRelationshipKeyJoins(List<Relationship> relationships)
        {
            // The input list is consumed: entries are removed from it as they are grouped, so the
            // caller's list is empty afterwards.
            relationships = relationships ?? new List<Relationship>();
            List<Relationship> retVals = new List<Relationship>();
            Relationship rootRelationship;
            var processingRelationships = new List<Relationship>();
            while (relationships.Count > 0)
            {
                rootRelationship = relationships[0];
                processingRelationships = new List<Relationship>();
                // An unaliased relationship absorbs every other relationship with the same foreign
                // relationship by appending their first key joins. Aliased ones pass through on
                // their own. Example: with [A, B, C], A unaliased and B matching A, A gains B's
                // first key join and the result is [A, C].
                if (this.IsUnaliasedRelationship(rootRelationship))
                {
                    processingRelationships = relationships.Where(
                        r => r != rootRelationship
                        && r.IsSameForeignRelationship(rootRelationship)).ToList();
                    rootRelationship.RelationshipKeyJoins = rootRelationship.RelationshipKeyJoins ?? new List<RelationshipKeyJoin>();
                    rootRelationship.RelationshipKeyJoins.AddRange(
                        processingRelationships.Select(r => r.RelationshipKeyJoins.FirstOrDefault()).ToList());
                }
                retVals.Add(rootRelationship);
                // Removing the root and its absorbed entries on each pass is what ends the loop.
                // Each pass removes at least the root.
                relationships.RemoveAll(r => r == rootRelationship);
                relationships.RemoveAll(r => processingRelationships.Contains(r));
            }
            return retVals;
        }

        private bool IsUnaliasedRelationship(Relationship r)
        {
            // Unaliased means the relationship has no alias and its foreign query source has no
            // alias either.
            return string.IsNullOrEmpty(r.Alias)
                && string.IsNullOrEmpty(r.GetForeignAlias(r.ForeignQuerySourceName));
        }

        private Func<RelationshipKeyJoin, bool> GetRelationshipKeyJoinPredicate()
        {
            // Matches key joins whose join field id equals their foreign field id.
            return r => r.JoinFieldId == r.ForeignFieldId;
        }

        private bool IsRelationshipInSources(Relationship relationship, List<Guid> whiteListQuerySources)
        {
            // An empty or null list of allowed sources yields false.
            if (whiteListQuerySources == null || whiteListQuerySources.Count == 0)
            {
                return false;
            }
            // The result is true only when at least one side of the relationship, join or foreign,
            // is outside the list.
            if (whiteListQuerySources.Contains(relationship.JoinQuerySourceId)
                && whiteListQuerySources.Contains(relationship.ForeignQuerySourceId))
            {
                return false;
            }
            return true;
        }

        private string AppendPercentageFieldAlias(
            QueryTree tree,
            string currentOption)
        {

            // Only the first GroupPercentNormalFieldOperator node found in the tree is examined.
            var node = QueryTreeUtil.FindNodeType<GroupPercentNormalFieldOperator>(tree.Root, null);
            if (node != null)
            {
                String fieldExpr = String.Empty;
                foreach (PercentageOption perOp in node.PercentageOptions)
                {
                    foreach (var po in perOp.PercentageFields)
                    {
                        // The first matching mapped field decides the alias, and later matches are
                        // ignored.
                        foreach (dynamic mappingField in tree.ContextData.FieldsMapping)
                        {
                            if (po.Field.FieldId == mappingField)
                            {
                                // AddNewFieldToResultSet only changes the third flag passed to
                                // GenerateFieldAlias.
                                if (po.AddNewFieldToResultSet)
                                {
                                    fieldExpr = FieldUtil.GenerateFieldAlias(po.Field, tree.ContextData, true, false);
                                }
                                else
                                {
                                    fieldExpr = FieldUtil.GenerateFieldAlias(po.Field, tree.ContextData, false, false);
                                }

                                // currentOption is used as a composite format string, and the
                                // alias fills its {0} slot. An empty alias returns the option
                                // unchanged.
                                return String.IsNullOrEmpty(fieldExpr) ? currentOption : String.Format(currentOption, fieldExpr);
                            }
                        }
                    }
                }
            }
            return currentOption;
        }

        private void ThrowIfReportExists(ReportDefinition reportDefinition)
        {
            if (this.Repository.ReportExists(reportDefinition))
            {
                var errors = new ModelErrors();
                // The duplicate error is attached to the Name property, so it shows as a name
                // validation error.
                errors.AddError("Name", this.BuildReportExistsMessage(reportDefinition), ErrorType.InvalidModel);
                throw new TelteraModelException(errors);
            }
        }

        private void ProcessReportParts(ReportDefinition report)
        {
            List<HtmlNode> charts = new List<HtmlNode>();
            // Parts without content are skipped. Each of the others is parsed into an HTML node
            // and has its references checked against the report's tenant.
            foreach (ReportPartDefinition report_part in report.ReportPart)
            {
                if (report_part.ReportPartContent == null)
                {
                    continue;
                }

                string htmlContent = report_part.ReportPartContent.GetHtmlContent();
                HtmlNode chart_node = ReportAdaptorBase.GetDocumentNode(htmlContent);
                charts.Add(chart_node);
                this.ValidateReportPartReferences(report_part, report.TenantId);
            }

            // The whole-report checks run after the loop and only see the nodes of parts that had
            // content.
            this.ValidateHtmlReportParts(report, charts);
            this.ValidateRelationshipsAndFields(report, charts);
        }
    }
}
