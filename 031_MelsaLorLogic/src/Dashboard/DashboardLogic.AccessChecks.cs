/*
 * Decides what the current user may see and do with dashboards: it resolves a dashboard part's
 * filter fields against its report, strips subscriptions and access entries the user may not keep
 * or set, works out the user's effective access right, throws when read or write access is
 * missing, and prunes a category tree to the dashboards the user can see. GetDashboardAccessRight
 * feeds both ThrowIfNoAccess and EnsureWriteAccess, and HasFullOrOwnedAccess is shared by
 * ApplySecurityFilters and EnsureWriteAccess. Rights are compared through
 * DashboardAccessRight.Priority, where a larger number is treated as a weaker right.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Net;
using System.Security.Principal;
using HtmlAgilityPack;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Framework.Models.Dashboard;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Permissions;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Logging;
using MelsaLor.Logic.Authorization;
using MelsaLor.Logic.Authorization.Filters;
using MelsaLor.Logic.Contracts;
using MelsaLor.Resource;
using MelsaLor.Framework.Models;
namespace MelsaLor.Logic.Dashboard
{
    public partial class DashboardLogic : BusinessLogicBase, IDashboardLogic
    {
        #region private members

        /// <summary>
        /// Returns only the part filters that have no FilterFieldId and whose FieldName matches a
        /// non-binding report filter field. Those filters are changed in place with the report
        /// field's settings, and shared dashboard filters then override their display names.
        /// </summary>
        private List<DashboardPartFilterField> GetPartFilterFields(DashboardPart dashboardPart, List<CommonFilterField> commonFilterFields)
        {
            var result = new List<DashboardPartFilterField>();

            // A part with no report or no filters yields an empty list without touching the
            // repository.
            if (dashboardPart.ReportId == null || (dashboardPart.Filters == null || dashboardPart.Filters.Count == 0))
            {
                return result;
            }

            // Only the report's filter definition is loaded, which is all the matching below
            // needs.
            ReportDefinition report = Repository.GetReport(dashboardPart.ReportId.Value, ReportProperty.Filter, null, null, ReportExtraProperty.IgnoreTreeViewColumn);

            if (report == null || report.ReportFilter == null || report.ReportFilter.FilterFields == null)
            {
                return result;
            }

            // Binding-position fields are left out, so a part filter naming only a binding field
            // is dropped from the result.
            var topFilterFields = report.ReportFilter.FilterFields.Where(x => x.Position != FilterFieldPosition.Binding).ToList();

            // Filters that already carry a FilterFieldId are skipped here and never appear in the
            // result.
            foreach (DashboardPartFilterField dashboardPartFilterField in dashboardPart.Filters.Where(x => x.FilterFieldId == Guid.Empty))
            {
                var reportFilterField = topFilterFields.FirstOrDefault(x => x.Field != null && x.Field.Name == dashboardPartFilterField.FieldName);
                if (reportFilterField != null)
                {
                    // An operator already set on the part wins, and the report's operator only
                    // fills a null.
                    dashboardPartFilterField.OperatorId = dashboardPartFilterField.OperatorId ?? reportFilterField.OperatorId;
                    dashboardPartFilterField.Position = reportFilterField.Position;
                    dashboardPartFilterField.DisplayName = reportFilterField.Alias;
                    dashboardPartFilterField.Required = reportFilterField.Required;
                    dashboardPartFilterField.DataType = reportFilterField.DataType;
                    result.Add(dashboardPartFilterField);
                }
            }

            foreach (var common in commonFilterFields.Where(x => x.CurrentFilter != null))
            {
                if (common.FilterFields != null)
                {
                    // Each shared filter lists its members as JSON tokens holding the part filter
                    // id, and Guid.Parse throws if one of those values is not a valid Guid.
                    var filterIds = new List<Guid>(common.FilterFields.Select(cmn => Guid.Parse(((Newtonsoft.Json.Linq.JToken)cmn)[FilterFieldReference.DashboardPartFilterFieldId].ToString())));

                    // Only the first result entry found among the shared filter's ids is renamed.
                    var filter = result.FirstOrDefault(f => filterIds.Contains(f.Id));
                    if (filter != null)
                    {
                        filter.DisplayName = common.DisplayName;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Removes from the dashboard whatever the current user's permissions do not allow them to
        /// see or set. Lacking either Schedule or Subscribe clears all subscriptions. Lacking
        /// ConfigureAccessRights discards the submitted access entries, and a new dashboard gets
        /// the default entries set to NoAccess instead.
        /// </summary>
        private void ApplySecurityFilters(DashboardDefinition dashboard)
        {
            if (!MelsaLor.Logic.Authorization.AuthorizationService.HasPermission(P => P.Dashboards.Actions.Schedule))
            {
                dashboard.Subscriptions?.RemoveAll(x => true);
            }

            if (!MelsaLor.Logic.Authorization.AuthorizationService.HasPermission(P => P.Dashboards.Actions.Subscribe))
            {
                dashboard.Subscriptions?.RemoveAll(x => true);
            }

            if (!MelsaLor.Logic.Authorization.AuthorizationService.HasPermission(P => P.Dashboards.Actions.ConfigureAccessRights))
            {
                dashboard.Accesses = new List<UserPermission>();

                if (dashboard.State == EntityState.Inserted)
                {
                    dashboard.Accesses = LoadAccessDefaults(AccessRightType.Dashboard, true);
                    dashboard.Accesses.ForEach(x => x.AccessRightId = DashboardAccessRight.NoAccess);
                }
            }

            // Global dashboards keep no access grants, and a dashboard with no tenant loses any
            // tenant role entries.
            if (dashboard.IsGlobal)
            {
                dashboard.Accesses.ForEach(x => x.AccessRightId = DashboardAccessRight.NoAccess);
            }
            else if (dashboard.TenantId == null)
            {
                RemoveTenantRolesFromAccessRights(dashboard.Accesses);
            }

            if (dashboard.IsGlobal)
            {
                if (dashboard.Subscriptions != null && dashboard.Subscriptions.Count > 0)
                {
                    // Subscriptions on a global dashboard are detached from their role and
                    // creator.
                    dashboard.Subscriptions.ForEach(s =>
                    {
                        s.RoleId = null;
                        s.CreatedById = null;
                    });
                }
            }

            // Don't subscribe or see subscription if the dashboard is private
            var userId = UserContext.Current?.CurrentUser?.Id;
            if (!HasFullOrOwnedAccess(dashboard.Id, userId))
            {
                dashboard.Subscriptions?.RemoveAll(_ => true);
            }
        }

        /// <summary>
        /// True when the user holds FullReportAndDashboardAccess. Otherwise the dashboard is
        /// reloaded from the repository and checked for ownership, with the current user standing
        /// in when no userId is given.
        /// </summary>
        private bool HasFullOrOwnedAccess(Guid dashboardId, Guid? userId = null)
        {
            // if user has the right one, he can access the dashboard
            if (Authorization.AuthorizationService.HasPermission(P => P.FullReportAndDashboardAccess))
            {
                return true;
            }

            // else if the dashboard is created by the user, he cans access the dashboard
            userId = userId ?? UserContext.Current?.CurrentUser?.Id;
            // Ownership is judged on the stored record, not on the object the caller holds.
            var dashboard = Repository.Select<DashboardDefinition>(dashboardId);

            return DashboardPermissionFilter.IsDashboardOwner(dashboard, userId);
        }

        /// <summary>
        /// User must have access rights on a dashboard to run it
        /// </summary>
        private void ThrowIfNoAccess(DashboardDefinition dashboard)
        {
            Guid accessRight = GetDashboardAccessRight(dashboard);
            // Any right other than NoAccess is enough to run the dashboard.
            if (accessRight == DashboardAccessRight.NoAccess)
            {
                throw new TelteraException(Messages.Unauthorized);
            }
        }

        /// <summary>
        /// User must have access rights > a dashboard to save it
        /// </summary>
        private void EnsureWriteAccess(DashboardDefinition dashboard, bool saveAs = false)
        {
            // Global dashboards can be written only by a system administrator, whatever their
            // access entries say.
            if (dashboard.IsGlobal && !AuthorizationService.IsSystemAdmin(CurrentUser))
            {
                throw new TelteraException(Messages.Unauthorized);
            }

            Guid accessRight = GetDashboardAccessRight(dashboard);
            // The default bar is FullAccess, so any right whose priority number is greater than
            // FullAccess's is rejected.
            int minExpectedPriority = DashboardAccessRight.Priority[DashboardAccessRight.FullAccess];

            if (saveAs)
            {
                // Save-as lowers the bar to the SaveAs right and skips the ownership and overwrite
                // checks.
                minExpectedPriority = DashboardAccessRight.Priority[DashboardAccessRight.SaveAs];
            }
            else
            {
                // A user who neither owns the dashboard nor holds full dashboard permission keeps
                // their right only if it is FullAccess and they may overwrite existing dashboards.
                // Otherwise it is treated as NoAccess before the comparison below.
                if (!HasFullOrOwnedAccess(dashboard.Id))
                {
                    if (accessRight != DashboardAccessRight.FullAccess || !AuthorizationService.HasPermission(P => P.Dashboards.Actions.OverwriteExistingDashboard))
                    {
                        accessRight = DashboardAccessRight.NoAccess;
                    }
                }
            }

            if (DashboardAccessRight.Priority[accessRight] > minExpectedPriority)
            {
                throw new TelteraException(Messages.Unauthorized);
            }
        }
        
        /// <summary>
        /// Get max access right of current user
        /// </summary>
        private Guid GetDashboardAccessRight(DashboardDefinition dashboard)
        {
            // Only the identity, ownership, category and global fields are copied, so the caller's
            // Accesses list is neither read nor changed.
            var simpleGroup = new DashboardDefinition()
            {
                Id = dashboard.Id,
                CreatedById = dashboard.CreatedById,
                OwnerId = dashboard.OwnerId,
                CategoryId = dashboard.CategoryId,
                SubCategoryId = dashboard.SubCategoryId,
                IsGlobal = dashboard.IsGlobal
            };

            // Owners skip the access lookup. Non-owners get the stored entries for this dashboard
            // id before the filter computes the highest right.
            if (!DashboardPermissionFilter.IsDashboardOwner(simpleGroup))
            {
                simpleGroup.Accesses = Repository.SelectByField<UserPermission>(x => x.DashboardId, dashboard.Id);
            }

            return DashboardPermissionFilter.GetDashboardAccessRight(simpleGroup);
        }

        /// <summary>
        /// Changes the given category list in place and returns the same list. Global dashboards
        /// get FullAccess, and all other dashboards get their permissions in a single repository
        /// call. Dashboards the user cannot reach are removed, and then any subcategories and
        /// categories left empty.
        /// </summary>
        private List<Category> FilterCategoriesByAccess(List<Category> categories)
        {
            #region optimized

            var allDashboard = BuildDashboardDefinitions(categories);
            var currentUser = UserContext.Current.CurrentUser;
            var currentUserId = currentUser?.Id;
            var userPermissions = new List<UserPermission>();
            // Timestamp offset in hours, added to each kept dashboard's Created and Modified
            // values.
            var timeNumer = GetTimestampOffset(advancedSettingLogic);

            var dbSetOfDashboardIds = allDashboard.Where(d => d.IsGlobal).Select(d => d.Id).ToList();

            var dbIds = allDashboard.Where(d => !dbSetOfDashboardIds.Contains(d.Id)).Select(db => db.Id).ToList();
            // When every dashboard is global, or there are none, the permission query is skipped
            // and the list stays empty.
            if (dbIds.Count() > 0)
            {
                userPermissions = Repository.GetDashboardListAccessRights(dbIds, currentUserId);
            }
            using (var catEnum = categories.GetEnumerator())
            {
                while (catEnum.MoveNext())
                {
                    var cat = catEnum.Current;
                    var li = cat.SubCategories.GetEnumerator();
                    while (li.MoveNext())
                    {
                        var subCat = li.Current;
                        var dashboards = new List<MelsaLor.Framework.Models.DBStructure.Dashboard>();
                        var dt = subCat.Dashboards.GetEnumerator();
                        while (dt.MoveNext())
                        {
                            var dashboard = dt.Current;
                            var isGlobalSetting = true;
                            var accessRight = DashboardAccessRight.NoAccess;
                            if (dbSetOfDashboardIds.Contains(dashboard.Id))
                            {
                                isGlobalSetting = true;
                                accessRight = DashboardAccessRight.FullAccess;
                            }
                            else
                            {
                                isGlobalSetting = false;
                                // The batch of permissions is narrowed to this dashboard's entries
                                // before the filter picks the user's right.
                                accessRight = DashboardPermissionFilter.GetDashboardAccessRight(
                                                               userPermissions.Where(up => up.DashboardId == dashboard.Id).ToList(), currentUserId);
                            }


                            // Kept only when the right is not NoAccess and the id is not empty.
                            if (!(accessRight.Equals(DashboardAccessRight.NoAccess) || dashboard.Id.Equals(Guid.Empty)))
                            {
                                // For example, with an offset of 2, a Created value of 10:00
                                // becomes 12:00, and null values stay null.
                                dashboard.Created = dashboard.Created != null ? dashboard.Created.Value.AddHours(Convert.ToDouble(timeNumer)) : dashboard.Created;
                                dashboard.Modified = dashboard.Modified != null ? dashboard.Modified.Value.AddHours(Convert.ToDouble(timeNumer)) : dashboard.Modified;
                                dashboards.Add(dashboard);
                                // Each kept dashboard is updated with its global flag and its
                                // computed right.
                                RefreshDashboardAccess(dashboard, isGlobalSetting, accessRight);
                            }
                        }

                        // The subcategory's list is replaced, so dropped dashboards disappear from
                        // the returned tree.
                        subCat.Dashboards = dashboards;
                    }

                    // Subcategories left with no dashboards are removed first, so that categories
                    // can then be judged by their remaining subcategories.
                    cat.SubCategories.RemoveAll(sc => sc.Dashboards.Count == 0);
                }

                categories.RemoveAll(c => c.SubCategories.Count == 0);

            }
            #endregion

            return categories;
        }

        #endregion private members
    }
}
