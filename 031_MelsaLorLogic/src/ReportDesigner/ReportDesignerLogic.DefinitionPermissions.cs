/*
 * Before a report definition is saved, each posted change the current user has no permission to
 * make is either reset to its stored value or removed. ApplyReportDefinitionPermissions covers
 * filter logic, schedules, alerts and access rights. It then calls RemoveUnpermittedReportParts,
 * which drops report parts of disallowed types and reverts cross-filtering flags.
 * IsCurrentUserReportOwner answers ownership checks. UpdateRelationshipAlias rewrites changed
 * relationship aliases across a saved report's filter, parts and calculated fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Attributes;
using MelsaLor.SystemRepository;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Logic.Authorization;
using MelsaLor.Logic.Authorization.Filters;
using MelsaLor.Logic.Contracts;
using MelsaLor.Framework.Models.Permissions;

namespace MelsaLor.Logic.ReportDesigner
{
    public partial class ReportDesignerLogic : BusinessLogicBase, IReportDesignerLogic
    {
        #region Public methods

        #region validation
        /// <summary>
        /// Mutates postedReport in place rather than rejecting it, so the save goes ahead with only
        /// the permitted changes. Schedules are cleared before alerts are filtered, so a user
        /// lacking both ends with an empty schedule list.
        /// </summary>
        private void ApplyReportDefinitionPermissions(ReportDefinition postedReport)
        {
            // Only allow Filter Logic be modified if the user is in the correct role
            if (!AuthorizationService.HasPermission(p => p.Reports.FilterProperties.FilterLogic))
            {
                // Reads the stored filter for this report. If none is stored, a new filter with
                // empty Logic is used as the value to restore.
                var currentReportFilter = Repository.SelectByField<ReportFilter>(f => f.ReportId, postedReport.Id).FirstOrDefault();
                if (currentReportFilter == null)
                {
                    currentReportFilter = new ReportFilter();
                    currentReportFilter.Logic = string.Empty;
                }

                if (!AuthorizationService.HasPermission(p => p.Reports.FilterProperties.FilterLogic))
                {
                    // Overwrites the posted logic with the stored one, discarding the user's edit.
                    // This assumes postedReport.ReportFilter is not null.
                    postedReport.ReportFilter.Logic = currentReportFilter.Logic;
                }
            }

            // Only allow Schedules be modified if the user is in the correct role
            if (!AuthorizationService.HasPermission(p => p.Reports.Actions.Schedule))
            {
                // Clearing the schedules drops alerts too, since alerts are schedules with
                // an alert recurrence.
                postedReport.Schedules = new List<Subscription>();
            }

            // Only allow Alerts be modified if the user is in the correct role
            if (!AuthorizationService.HasPermission(p => p.Reports.Actions.RegisterForAlerts))
            {
                // Keeps ordinary schedules and removes only alert subscriptions. If Schedules is
                // null, the null-conditional skips the removal.
                var removedCount = postedReport.Schedules?.RemoveAll(s => s.IsAlertSubscription);
            }
            // Only allow ConfigureAccessRights be modified if the user is in the correct role
            if (!AuthorizationService.HasPermission(p => p.Reports.Actions.ConfigureAccessRights))
            {
                // Posted access entries are discarded. An existing report gets an empty list,
                // while a new report gets the report defaults, each marked permanent.
                postedReport.Accesses = new List<UserPermission>();
                if (postedReport.State == EntityState.New)
                {
                    postedReport.Accesses = LoadAccessDefaults(AccessRightType.Report, false);
                    postedReport.Accesses.ForEach(a => a.IsPermanent = true);
                }
            }

            // Part-level checks run last, after the report-level fields above have been settled.
            RemoveUnpermittedReportParts(postedReport);
        }

        private void RemoveUnpermittedReportParts(ReportDefinition postedReport)
        {
            // With no parts there is nothing to filter, and full report and dashboard access
            // bypasses every part check.
            if (postedReport.ReportPart == null || postedReport.ReportPart.Count == 0)
                return;

            if (AuthorizationService.HasPermission(p => p.FullReportAndDashboardAccess))
                return;

            var invalidReportPartTypes = new List<string>();
            if (!AuthorizationService.HasPermission(p => p.Reports.ReportPartTypes.Chart))
            {
                invalidReportPartTypes.Add((ReportPartType.Chart).ToString());
            }
            // AsyncChart needs both Chart and Gauge permission. A user with Chart but not Gauge
            // loses AsyncChart parts but keeps Chart parts.
            if (!AuthorizationService.HasPermission(p => p.Reports.ReportPartTypes.Chart && p.Reports.ReportPartTypes.Gauge))
            {
                invalidReportPartTypes.Add((ReportPartType.AsyncChart).ToString());
            }
            if (!AuthorizationService.HasPermission(p => p.Reports.ReportPartTypes.Form))
            {
                invalidReportPartTypes.Add((ReportPartType.Form).ToString());
            }
            if (!AuthorizationService.HasPermission(p => p.Reports.ReportPartTypes.Map))
            {
                invalidReportPartTypes.Add((ReportPartType.Map).ToString());
            }

            // Parts are matched by comparing their ReportPartType string with the enum names
            // collected above.
            var removedCount = postedReport.ReportPart.RemoveAll(r => invalidReportPartTypes.Contains(r.ReportPartType));
            // Only users with the CrossFiltering role/group can apply CrossFilter
            if (!AuthorizationService.HasPermission(p => p.Reports.FilterProperties.CrossFiltering))
            {
                // Only parts posted with cross-filtering on are examined, and their stored
                // versions are loaded once for the whole report.
                var invalidReportParts = postedReport.ReportPart.Where(r => r.ReportPartContent.IsCrossFiltering == true).ToList();
                if (invalidReportParts.Count > 0)
                {
                    // find the current CrossFilter
                    var currentRps = Repository.SelectByField<ReportPartDefinition>(r => r.ReportId, postedReport.Id);
                    foreach (var rp in invalidReportParts)
                    {
                        // A part that is not yet stored is compared with an empty definition. Its
                        // missing content counts as not cross-filtered, so the flag is turned off.
                        var currentRp = currentRps.FirstOrDefault(r => r.Id == rp.Id) ?? new ReportPartDefinition();
                        var currentCrossFiltered = currentRp.ReportPartContent?.IsCrossFiltering ?? false;
                        // Only parts whose posted flag differs from the stored flag are reset to
                        // the stored value.
                        if (rp.ReportPartContent.IsCrossFiltering != currentCrossFiltered)
                        {
                            rp.ReportPartContent.IsCrossFiltering = currentCrossFiltered;
                            // Set properties for re-saving the RP content, even though nothing changed on the content
                            rp.ReportPartContent = rp.ReportPartContent;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Full access returns true without loading the report.
        /// </summary>
        private bool IsCurrentUserReportOwner(Guid reportId, Guid? tenantId = null)
        {
            if (AuthorizationService.HasPermission(p => p.FullReportAndDashboardAccess))
                return true;

            // When no tenantId is supplied, the current user's Id is what gets passed to
            // IsReportOwner.
            tenantId = tenantId != null ? tenantId : UserContext.Current?.CurrentUser?.Id;

            var currentReport = Repository.Select<ReportDefinition>(reportId);
            return ReportPermissionFilter.IsReportOwner(currentReport, tenantId);
        }
        #endregion

        #region Crossfilter update
        /// <summary>
        /// Fix the case when user changes Data Source Field's Alias
        /// </summary>
        /// <param name="postedReport"></param>
        /// <param name="savedReport"></param>
        private void UpdateRelationshipAlias(ReportDefinition postedReport, ReportDefinition savedReport, Dictionary<Guid, object> updatedAliasRelationships)
        {
            // An empty alias map means nothing was renamed, so the report is left untouched.
            if (updatedAliasRelationships.Keys.Count == 0) { return; }
            ReplaceRelationshipAlias(postedReport, savedReport.ReportFilter, updatedAliasRelationships);
            foreach (var rp in savedReport.ReportPart)
            {
                var content = rp.ReportPartContent;
                // Every element of the part content is rewritten, and the content is then assigned
                // back to the part.
                content.GetAllElements(true).ForEach(dropzone => ReplaceRelationshipAlias(postedReport, dropzone, updatedAliasRelationships));
                rp.ReportPartContent = content;
                var htmlContent = rp.ReportPartContent.GetHtmlContent();
                // Aliases inside the part's HTML content are replaced as text, separately from the
                // structured elements.
                htmlContent = ReplaceRelationshipAlias(postedReport, htmlContent, updatedAliasRelationships);
                rp.ReportPartContent.SetHtmlContent(htmlContent);
            }
            // Calculated fields are rewritten last, and ProcessReportParts then runs over the
            // updated saved report.
            savedReport.CalculatedFields.ForEach(field => ReplaceRelationshipAlias(postedReport, field, updatedAliasRelationships));
            ProcessReportParts(savedReport);
        }
        #endregion
        #endregion

    }
}
