/*
 * Works out which roles a user may share a report or dashboard with, builds MD5 fingerprints of
 * role lists and their permissions, and serves paged role setup and data model access trees.
 * GetAllowedSharingRolesForAccess builds the sharing list. System admins get every role from the
 * repository. Other users must pass a tenant access check and a permission check, and then get
 * roles chosen by their full report and dashboard access and by the tenant's access limits. Hidden
 * and default roles are then dropped, and existing report or dashboard accesses are merged in. The
 * paging wrapper filters that list with criteria read through reflection. Data model access comes
 * from a per-tenant cache, is cloned, and is checked for the role before search and tree paging.
 */
using MelsaLor.Core;
using MelsaLor.Framework;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Enums;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Framework.Models.Dashboard;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.HierachyComparer;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.Permissions;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Utility;
using MelsaLor.Logging;
using MelsaLor.Logic.Authorization;
using MelsaLor.Logic.Authorization.Validators;
using MelsaLor.Logic.Contracts;
using MelsaLor.SystemRepository;
using MelsaLor.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text;

namespace MelsaLor.Logic.Users
{
    public partial class RoleLogic : BusinessLogicBase, IRoleLogic
    {
        /// <summary>
        /// Criteria are applied one after another, so they combine as AND. Each key names a
        /// RoleDetail property, matched ignoring case, and a role stays only when that property's
        /// text contains the value, also ignoring case. For example, {RoleName: "adm"} keeps
        /// "Admin" and drops "Viewer". A key that names no property yields null for every role, so
        /// that criterion empties the list.
        /// </summary>
        public PagedResult<List<RoleDetail>> GetAllowedSharingRolesForAccessWithPaging(SharingRoleUserParameter param)
        {
            var result = this.GetAllowedSharingRolesForAccess(param);
            foreach (var criteria in param.Criteria)
            {
                // The equality test can only be true when the contains test already is, so in
                // practice the contains test alone decides; a null property value fails both
                // tests.
                result = result.Where(rd => this.GetStringValueByMemberName<RoleDetail>(rd, criteria.Key, true, false)?.ToLower().Contains(criteria.Value.ToLower()) == true || this.GetStringValueByMemberName<RoleDetail>(rd, criteria.Key, true, false)?.ToLower() == criteria.Value.ToLower()).ToList();
            }
            return result.CreatePageResult<RoleDetail>(param);
        }

        /// <summary>
        /// Returns the roles the current user may share to. The list is sorted by RoleName only
        /// when the report or dashboard already has accesses to merge; otherwise it comes back in
        /// load order.
        /// </summary>
        public List<RoleDetail> GetAllowedSharingRolesForAccess(SharingRoleUserParameter param)
        {
            Guid? tenantId;
            var result = new List<RoleDetail>();
            // Admins skip the tenant and permission checks and the de-duplication below, and get
            // roles filtered only by IsGlobal and TenantId.
            if (AuthorizationService.IsSystemAdmin(UserContext.Current?.CurrentUser))
            {
                result = this.Repository.GetAllRolesWithoutPermission(param.IsGlobal, param.TenantId);
            }
            else
            {
                // A non-admin must have access to the requested tenant and hold at least one of:
                // role setup permissions, report access-rights configuration, or dashboard
                // access-rights configuration.
                AuthorizationService.Authorize<TenantAccessHandlerContext, TenantAccessAuthorizeHandler>(new TenantAccessHandlerContext { Repository = this.Repository, TenantId = param.TenantId });
                AuthorizationService.RequirePermission(p => p.RoleSetup.Permissions.Value || p.Reports.Actions.ConfigureAccessRights || p.Dashboards.Actions.ConfigureAccessRights);
                tenantId = UserContext.Current?.CurrentTenant?.Id;
                // The user's own access limits. These are used as the fallback list when the user
                // lacks full report and dashboard access.
                var roles = UserContext.Current?.Permissions?.Access?.AccessLimits?.Value;
                // Selects the permission a role must hold when roles are loaded by tenant. It
                // stays null when neither a report nor a dashboard id is given, and the report id
                // wins when both are set.
                Func<Permission, bool> targetSelector = null;
                if (param.ReportId != null)
                {
                    // Whether or not the report is found, the selector becomes report
                    // access-rights configuration.
                    var report = this.Repository.Select<ReportDefinition>(param.ReportId.Value);
                    if (report != null)
                    {
                        report.Accesses = this.Repository.SelectByField<UserPermission>(up => up.ReportId, param.ReportId, true);
                        targetSelector = p => p.Reports.Actions.ConfigureAccessRights;
                    }
                    else
                    {
                        targetSelector = p => p.Reports.Actions.ConfigureAccessRights;
                    }
                }
                else if (param.DashboardId != null)
                {
                    // Same as the report branch: the selector is dashboard access-rights
                    // configuration whether or not the dashboard exists.
                    var dashboard = this.Repository.Select<DashboardDefinition>(param.DashboardId.Value);
                    if (dashboard != null)
                    {
                        dashboard.Accesses = this.Repository.SelectByField<UserPermission>(up => up.DashboardId, param.DashboardId, true);
                        targetSelector = p => p.Dashboards.Actions.ConfigureAccessRights;
                    }
                    else
                    {
                        targetSelector = p => p.Dashboards.Actions.ConfigureAccessRights;
                    }
                }
                // When a current tenant exists, the tenant's access limits are used. Otherwise
                // tenantId is null as well, and roles are loaded for a null tenant through the
                // selector.
                var allowedRoles = UserContext.Current?.CurrentTenant != null
                    ? UserContext.Current?.CurrentTenant?.Permission?.Access?.AccessLimits?.Value
                    : this.GetRolesByTenantWithoutPermission(tenantId, false, targetSelector);
                // Nullable, so a missing value counts as not having full access in the checks
                // below.
                var fullReportAndDashboardAccess = UserContext.Current?.Permissions?.FullReportAndDashboardAccess;
                var accessLimitedRoles = UserContext.Current?.CurrentTenant?.Permission?.Access?.AccessLimits?.Value;
                // The three cases are: full access with no tenant limits loads all of the tenant's
                // roles (second argument true); full access with tenant limits uses allowedRoles,
                // which here equals the tenant's limits; anything else uses the user's own limits
                // from above.
                if ((accessLimitedRoles == null || accessLimitedRoles.Count == 0) && fullReportAndDashboardAccess == true)
                {
                    result.AddRange(this.LoadRolesWithPermissions(this.GetRolesByTenantWithoutPermission(tenantId, true, targetSelector)));
                }
                else if (fullReportAndDashboardAccess == true)
                {
                    result.AddRange(this.LoadRolesWithPermissions(allowedRoles));
                }
                else
                {
                    result.AddRange(this.LoadRolesWithPermissions(roles));
                }
                // The sources can repeat a role, so duplicates by Id are collapsed and the first
                // occurrence is kept.
                result = result
                    .GroupBy(r => r.Id)
                    .Select(group => group.First()).ToList();
            }

            // Both the admin and non-admin lists lose hidden roles and the default role before
            // accesses are merged.
            result.RemoveAll(r => r.IsHiddenRole);
            result.RemoveAll(r => r.Id == GeneralUtil.GetDefaultRoleId());
            if (param.ReportId != null)
            {
                // The report is loaded again with only its accesses. With no accesses the list is
                // returned as is, without sorting.
                var report = this.Repository.GetReportWithOnlyAccesses(param.ReportId.Value);
                if (report?.Accesses == null || report.Accesses.Count == 0)
                {
                    return result;
                }

                // The role list is combined with the report's existing user permissions by
                // MergeRolesForUserPermissions.
                result = this.MergeRolesForUserPermissions(report.Accesses, result);

            }
            else if (param.DashboardId != null)
            {
                // Mirrors the report branch for dashboards, and is reached only when no report id
                // was given.
                var dashboard = this.Repository.GetDashboardWithOnlyAccesses(param.DashboardId.Value);
                if (dashboard?.Accesses == null || dashboard.Accesses.Count == 0)
                {
                    return result;
                }

                result = this.MergeRolesForUserPermissions(dashboard.Accesses, result);
            }
            return result.OrderBy(r => r.RoleName).ToList();
        }

        /// <summary>
        /// Loads the tenant's roles and fingerprints their names and ids.
        /// </summary>
        public string GetRoleHashcode(Guid? tenantId)
        {
            var roles = GetRolesByTenant(tenantId);
            return GetRoleHashcode(roles);
        }

        public string GetRoleHashcode(List<RoleDetail> roles)
        {
            // Each role gives the key name + id, and the keys are ordered by name and joined with
            // no separator. For example, roles B (id 2) and A (id 1) give "A1B2" before hashing.
            // Renaming, adding or removing a role changes the hash. OrderBy is stable, so roles
            // with the same name keep their input order.
            var lstRoleKeys = roles.OrderBy(r => r.RoleName).Select(r => string.Concat(r.RoleName, r.Id));
            return FieldUtil.GetMd5Hash(string.Join("", lstRoleKeys));
        }

        /// <summary>
        /// Loads the tenant's roles and fingerprints their permission settings.
        /// </summary>
        public string GetRolePermissionHashcode(Guid? tenantId)
        {
            var roles = GetRolesByTenant(tenantId);
            return GetRolePermissionHashcode(roles);
        }

        /// <summary>
        /// Roles are taken in the given order, not sorted, so reordering the same roles changes the
        /// hash. Names and ids are not included, so two lists with the same permissions in the same
        /// order hash alike. Values are appended in a fixed sequence, and any section that is null
        /// adds nothing.
        /// </summary>
        public string GetRolePermissionHashcode(List<RoleDetail> roles)
        {
            StringBuilder sb = new StringBuilder();
            roles.ForEach(rd =>
            {
                // Appends the role setup create and edit flags, followed by every RoleManagement
                // and DataExplorer entry's permission.
                if (rd.RoleSetupPermissions?.Permissions != null)
                {
                    sb.AppendFormat("{0}{1}", rd.RoleSetupPermissions.Permissions.CreateRoleSetup, rd.RoleSetupPermissions.Permissions.EditRoleSetup);
                    rd.RoleSetupPermissions.Permissions.RoleManagement.ForEach(rl => sb.Append(rl.RolePermission));
                    rd.RoleSetupPermissions.Permissions.DataExplorer.ForEach(rl => sb.Append(rl.RolePermission));
                }
                // For each business view, appends its activated flag and then the view value.
                if (rd.RolePermissions?.RoleBusinessViews != null)
                {
                    rd.RolePermissions.RoleBusinessViews.ForEach(rbv => sb.AppendFormat("{0}{1}", rbv.ViewActivated, rbv.RoleBusinessView));
                }
                if (rd.RolePermissions?.DataModelAccess != null)
                {
                    rd.RolePermissions.DataModelAccess.ForEach(rbv => sb.AppendFormat("{0}{1}", rbv.RolePermission, rbv.ShortName));
                }
                // AppendFormat writes a null argument as empty text, so these conditional reads
                // never add a literal "null".
                if (rd.RolePermissions?.Permissions != null)
                {
                    sb.AppendFormat("{0}{1}{2}{3}", rd.RolePermissions?.Permissions?.CreateModerateDataTools, rd.RolePermissions?.Permissions?.CreateParameter, rd.RolePermissions?.Permissions?.DeleteParameter, rd.RolePermissions?.Permissions?.UpdateParameter);
                    rd.RolePermissions.Permissions.Users.ForEach(ru => sb.AppendFormat("{0}{1}", ru.RolePermission, ru.ShortName));
                    rd.RolePermissions.Permissions.ViewDataPreview.ForEach(ru => sb.AppendFormat("{0}{1}", ru.RolePermission, ru.ShortName));
                    rd.RolePermissions.Permissions.EmailTemplate.ForEach(ru => sb.AppendFormat("{0}{1}", ru.RolePermission, ru.ShortName));
                    rd.RolePermissions.Permissions.BusinessViews.ForEach(ru => sb.AppendFormat("{0}{1}", ru.RolePermission, ru.ShortName));

                    // Each nested permission group is appended only when present. The argument
                    // order within each AppendFormat fixes the hash, so reordering or adding a
                    // field changes every stored hash.
                    if (rd.RolePermissions?.Permissions.GeneratedContent != null)
                    {
                        sb.AppendFormat(
                            "{0}{1}{2}{3}{4}{5}{6}{7}{8}{9}{10}{11}{12}{13}{14}",
                            rd.RolePermissions?.Permissions.GeneratedContent.CreateNewColor,
                            rd.RolePermissions?.Permissions.GeneratedContent.CreatePaths,
                            rd.RolePermissions?.Permissions.GeneratedContent.CreateTemplate,
                            rd.RolePermissions?.Permissions.GeneratedContent.Create,
                            rd.RolePermissions?.Permissions.GeneratedContent.Delete,
                            rd.RolePermissions?.Permissions.GeneratedContent.DisplaySettings,
                            rd.RolePermissions?.Permissions.GeneratedContent.EnableEditLayout,
                            rd.RolePermissions?.Permissions.GeneratedContent.Export,
                            rd.RolePermissions?.Permissions.GeneratedContent.ParameterizeSource,
                            rd.RolePermissions?.Permissions.GeneratedContent.Preview,
                            rd.RolePermissions?.Permissions.GeneratedContent.Print,
                            rd.RolePermissions?.Permissions.GeneratedContent.Properties,
                            rd.RolePermissions?.Permissions.GeneratedContent.RowLevelSecurity,
                            rd.RolePermissions?.Permissions.GeneratedContent.SaveAs,
                            rd.RolePermissions?.Permissions.GeneratedContent.UpdateResult
                        );
                    }

                    if (rd.RolePermissions?.Permissions.ModerateData != null)
                    {
                        sb.AppendFormat(
                            "{0}{1}{2}{3}",
                            rd.RolePermissions?.Permissions.ModerateData.DeleteRejectedRecords,
                            rd.RolePermissions?.Permissions.ModerateData.ModerateApprove,
                            rd.RolePermissions?.Permissions.ModerateData.ModerateEdit,
                            rd.RolePermissions?.Permissions.ModerateData.ModerateReject
                        );
                    }

                    if (rd.RolePermissions?.Permissions.Parameter != null)
                    {
                        sb.AppendFormat(
                            "{0}{1}{2}{3}{4}",
                            rd.RolePermissions?.Permissions.Parameter.ParameterFilterActionColumn,
                            rd.RolePermissions?.Permissions.Parameter.ParameterFilterActionMultiselect,
                            rd.RolePermissions?.Permissions.Parameter.ParameterFilterActionOperator,
                            rd.RolePermissions?.Permissions.Parameter.ParameterOutputActionCalculatedColumn,
                            rd.RolePermissions?.Permissions.Parameter.ParameterSortActionColumn
                        );
                    }

                    // The report group is the largest block, with 26 values appended in the order
                    // listed.
                    if (rd.RolePermissions?.Permissions.Report != null)
                    {
                        sb.AppendFormat(
                            "{0}{1}{2}{3}{4}{5}{6}{7}{8}{9}{10}{11}{12}{13}{14}{15}{16}{17}{18}{19}{20}{21}{22}{23}{24}{25}",
                            rd.RolePermissions?.Permissions.Report.CreateReport,
                            rd.RolePermissions?.Permissions.Report.CreateCalculatedColumn,
                            rd.RolePermissions?.Permissions.Report.CreateCalculatedField,
                            rd.RolePermissions?.Permissions.Report.CreateChart,
                            rd.RolePermissions?.Permissions.Report.CreateDashboard,
                            rd.RolePermissions?.Permissions.Report.CreateMasterAndMultiplePopup,
                            rd.RolePermissions?.Permissions.Report.CreateMasterAndSinglePopup,
                            rd.RolePermissions?.Permissions.Report.CreateMasterAndSubreport,
                            rd.RolePermissions?.Permissions.Report.CreateOlapStyleReport,
                            rd.RolePermissions?.Permissions.Report.CreateParameter,
                            rd.RolePermissions?.Permissions.Report.CreatePieSeriesChart,
                            rd.RolePermissions?.Permissions.Report.CreatePreAggregationCube,
                            rd.RolePermissions?.Permissions.Report.CreateReportIfMissingData,
                            rd.RolePermissions?.Permissions.Report.CreateRuntimeFilterGroup,
                            rd.RolePermissions?.Permissions.Report.CreateWebForm,
                            rd.RolePermissions?.Permissions.Report.FullReportAccess,
                            rd.RolePermissions?.Permissions.Report.PrintReport,
                            rd.RolePermissions?.Permissions.Report.RunAllReports,
                            rd.RolePermissions?.Permissions.Report.RunUnassignedReports,
                            rd.RolePermissions?.Permissions.Report.ScrollingResultAll,
                            rd.RolePermissions?.Permissions.Report.ScrollingResultFirst,
                            rd.RolePermissions?.Permissions.Report.UpdateResult,
                            rd.RolePermissions?.Permissions.Report.UseCalculatedColumn,
                            rd.RolePermissions?.Permissions.Report.UseCalculatedField,
                            rd.RolePermissions?.Permissions.Report.ViewRunTimeSql,
                            rd.RolePermissions?.Permissions.Report.ViewSystemDocumentation
                        );
                    }

                    if (rd.RolePermissions?.Permissions.DashboardParameter != null)
                    {
                        sb.AppendFormat(
                            "{0}{1}",
                            rd.RolePermissions?.Permissions.DashboardParameter.LoadAllParameter,
                            rd.RolePermissions?.Permissions.DashboardParameter.LoadWithOptionalParameter
                        );
                    }

                    // The dashboard group is the last one appended for each role.
                    if (rd.RolePermissions?.Permissions.Dashboard != null)
                    {
                        sb.AppendFormat(
                            "{0}{1}{2}{3}{4}{5}",
                            rd.RolePermissions?.Permissions.Dashboard.AutoUpdate,
                            rd.RolePermissions?.Permissions.Dashboard.DynamicPages,
                            rd.RolePermissions?.Permissions.Dashboard.DynamicReportDisplay,
                            rd.RolePermissions?.Permissions.Dashboard.DynamicReportDisplayScrollingResultAll,
                            rd.RolePermissions?.Permissions.Dashboard.DynamicReportDisplayScrollingResultFirst,
                            rd.RolePermissions?.Permissions.Dashboard.FullDashboardAccess
                        );
                    }
                }
            });

            // MD5 of the concatenated text. An empty role list hashes the empty string.
            return FieldUtil.GetMd5Hash(sb.ToString());
        }

        #region [ Role Setup ]

        /// <summary>
        /// The tenant comes from the current context rather than the request. The caller needs
        /// tenant access and at least one role setup permission before paging is delegated to
        /// rolePagedLogic.
        /// </summary>
        public RoleVirtualNode GetPartialCurrentRoles(RolePagedRequest param, AvailableRoleType type)
        {
            var tenantId = UserContext.Current.CurrentTenant?.Id;
            AuthorizationService.Authorize<TenantAccessHandlerContext, TenantAccessAuthorizeHandler>(new TenantAccessHandlerContext { Repository = this.Repository, TenantId = tenantId });
            AuthorizationService.RequirePermission(p => p.RoleSetup.HasAnyRoleSetupPermission());
            return rolePagedLogic.GetPartialCurrentRoles(param, type, false);
        }

        #endregion [ Role Setup ]

        /// <summary>
        /// The steps run in this order: authorize, load the tree checked for the role, apply the
        /// request's visible tree, record tree paging info, search by criteria, then page. A
        /// missing visible tree is treated as an empty list.
        /// </summary>
        public List<DataSourceItem> LoadPartialDataModelAccess(DataModelAccessPagedRequest pagedRequest, Dictionary<string, object> treePagingInfo)
        {
            AuthorizationService.Authorize<TenantAccessHandlerContext, TenantAccessAuthorizeHandler>(new TenantAccessHandlerContext { Repository = this.Repository, TenantId = pagedRequest.TenantId });
            AuthorizationService.RequirePermission(p => p.RoleSetup.HasAnyRoleSetupPermission());

            var result = this.GetDataModelAccessConnectionDetails(pagedRequest.TenantId, pagedRequest.RoleId, false);
            this.SetCheckedForItems(result, pagedRequest.VisibleQuerySourcesTree ?? new List<DataSourceItem>());
            // Paging info is gathered from the full tree before the search narrows it.
            ReportCommon.GetTreePagingInfo(result, treePagingInfo, false);

            result = this.SearchDataModelAccesses(result, pagedRequest.Criteria);

            // Tree paging works on IHierarchyComparable, so items are cast for it and cast back to
            // DataSourceItem afterwards.
            var finalResult = ReportCommon.PagingSpreadingTreeBaseHandler(pagedRequest, result.Cast<IHierarchyComparable>().ToList(), treePagingInfo);

            return finalResult.Cast<DataSourceItem>().ToList();
        }

        /// <summary>
        /// Returns the tenant's data model tree with the role's query sources and fields checked.
        /// </summary>
        public List<DataSourceItem> GetDataModelAccessConnectionDetails(Guid? tenantId, Guid? roleId, bool visibleOnly)
        {
            var result = new List<DataSourceItem>();

            // The cache call receives only tenantId. visibleOnly is used solely inside the factory
            // that builds the tenant's items.
            result = AppCache.Instance.GetOrAddDataModelAccessConnectionDetails(tenantId, () =>
            {
                var connections = this.BuildDataSourceItems(tenantId, visibleOnly);
                return connections;
            });

            // Role checks are set on the result of Clone rather than on the list returned from the
            // cache.
            result = result.Clone();
            this.SetupSelectedConnections(result, roleId);

            return result;
        }

        /// <summary>
        /// The text of the item's public property named memberName (matched ignoring case when
        /// asked), or null when its value is null; a missing property gives null, or throws when
        /// throwIfMissing is set.
        /// </summary>
        private string GetStringValueByMemberName<T>(T item, string memberName, bool ignoreCase, bool throwIfMissing)
        {
            var flags = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance;
            if (ignoreCase)
            {
                flags |= System.Reflection.BindingFlags.IgnoreCase;
            }
            // A null memberName is searched as the empty string, which matches no property, so the
            // result is null or an exception. Under IgnoreCase, names differing only by case raise
            // an AmbiguousMatchException.
            var property = typeof(T).GetProperty(memberName ?? string.Empty, flags);
            if (property == null)
            {
                if (throwIfMissing)
                {
                    throw new ArgumentException(memberName, nameof(memberName));
                }
                return null;
            }
            return property.GetValue(item)?.ToString();
        }

        /// <summary>
        /// Checks the query sources the role can see, and their visible fields, in the data model
        /// tree; with no role nothing is checked.
        /// </summary>
        private void SetupSelectedConnections(List<DataSourceItem> items, Guid? roleId)
        {
            // Without a role id, or with no visible sources on the role, the tree is left
            // unchanged. This method only sets Checked and never clears it.
            if (!roleId.HasValue) return;
            var role = this.Repository.GetRolesByRoleIds(new List<Guid> { roleId.Value }).FirstOrDefault();
            var visible = role?.VisibleQuerySources;
            if (visible == null) return;
            // Query sources with no field list contribute no field ids.
            var fieldIds = new HashSet<Guid>(visible.SelectMany(q => q.QuerySourceFields ?? new List<QuerySourceField>()).Select(f => f.Id));
            var sourceIds = new HashSet<Guid>(visible.Select(q => q.Id));
            // An explicit stack walks the whole tree depth-first, so a matching id is checked at
            // any depth whether it is a source or a field.
            var stack = new Stack<DataSourceItem>(items);
            while (stack.Count > 0)
            {
                var item = stack.Pop();
                if (sourceIds.Contains(item.Id) || fieldIds.Contains(item.Id))
                {
                    item.Checked = true;
                }
                (item.ChildNodes ?? new List<DataSourceItem>()).ForEach(stack.Push);
            }
        }
    }
}
