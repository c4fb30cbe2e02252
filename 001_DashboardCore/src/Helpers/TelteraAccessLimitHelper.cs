/*
 * Gives every Teltera role the same access-limits tree, in which each available role and each of
 * its users is checked. AssignUserAccessLimits reads all roles and the available roles through the
 * Teltera API and builds the tree from the available roles. AssignAccessLimitsToRoles then fetches
 * each role in full, replaces its tree and posts it back, sending one progress message per role.
 * An empty role list is logged but does not stop the run.
 */
using Dashboard.Core.Interfaces;
using Dashboard.Core.Logging;
using Dashboard.Core.Models;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Permissions;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace Dashboard.Core.Helpers
{
    /// <summary>
    /// Helper class for Teltera users and access limits.
    /// </summary>
    public class TelteraAccessLimitHelper : ITelteraAccessLimitHelper
    {
        /// <summary>
        /// Receives one progress message for each role while its rights are saved.
        /// </summary>
        private readonly IStatus _status;

        private readonly IVelreLorLogger _logger;

        /// <summary>
        /// Initializes a new instance of the <see cref="TelteraAccessLimitHelper"/> class.
        /// </summary>
        /// <param name="status">The statusManager</param>
        /// <param name="logger">The error logging manager</param>
        public TelteraAccessLimitHelper(IStatus status, IVelreLorLogger logger)
        {
            _status = status;
            _logger = logger;
        }

        /// <summary>
        /// Assigns access limits to all Teltera Users in all Roles.
        /// </summary>
        /// <param name="http">The HTTPClient used to call the Teltera API.</param>
        /// <param name="baseUrl">The base Teltera URL, including url path.</param>
        public async Task AssignUserAccessLimits(HttpClient http, string baseUrl)
        {
            TelteraAPI telteraAPI = new TelteraAPI(http, baseUrl, _logger);

            // 1. Assign all employees to each possible role
            RoleDetail[] roleList = await telteraAPI.TelteraAsyncGet<RoleDetail[]>("api/role/all").ConfigureAwait(false);
            // With no roles this is logged as an error, but the run carries on and the save loop
            // below has nothing to do.
            if (!roleList.Any())
            {
                string message = "No roles were found when assigning user Access Limits.";
                _logger.SendError(message);
                MobileDashboardEventSource.Log.Error(nameof(TelteraAccessLimitHelper), nameof(AssignUserAccessLimits), message);
            }

            // These roles, not roleList, become the nodes of the tree that every role receives.
            IEnumerable<RoleDetail> availableRoles = await telteraAPI.TelteraAsyncGet<IEnumerable<RoleDetail>>("api/role/availableRole/0").ConfigureAwait(false);
            // An empty result only warns, and every role is then saved with an empty access-limits
            // tree.
            if (!availableRoles.Any())
            {
                string message = "No available roles were found when assigning user Access Limits.";
                _logger.SendWarning(message);
                MobileDashboardEventSource.Log.Warning(nameof(TelteraAccessLimitHelper), nameof(AssignUserAccessLimits), message);
            }

            // Built once and shared by all roles: the ToList call in the loop gives each role its
            // own list, but the node objects in it are the same instances.
            IEnumerable<RoleVirtualNode> accessLimitsTree = CreateAccessLimitsTree(availableRoles);

            // 2. Save all roles with Access Limits
            await AssignAccessLimitsToRoles(http, baseUrl, roleList, accessLimitsTree).ConfigureAwait(false);
        }

        private async Task AssignAccessLimitsToRoles(HttpClient http, string baseUrl, RoleDetail[] roleList, IEnumerable<RoleVirtualNode> accessLimitsTree)
        {
            TelteraAPI telteraAPI = new TelteraAPI(http, baseUrl, _logger);

            foreach (RoleDetail role in roleList)
            {
                // The listed role is fetched again in full, so the post sends the role's whole
                // detail with only its tree replaced.
                RoleDetail roleDetail = await telteraAPI.TelteraAsyncGet<RoleDetail>($"api/role/{role.Id}").ConfigureAwait(false);
                _status.SendStatus("Updating User Access Rights: " + roleDetail.Name);
                Permission permission = roleDetail.Permission;
                permission.AccessLimitsTree = accessLimitsTree.ToList();
                roleDetail.Permission = permission;

                SavedRoleResult result = await telteraAPI.TelteraPostAsync<RoleDetail, SavedRoleResult>("api/role", roleDetail).ConfigureAwait(false);
                // A failed save is logged under the public method's name, and the loop goes on to
                // the next role, so one failure does not stop the others.
                if (!result.success)
                {
                    string message = "Problem updating access rights for role: \"" + roleDetail.Name + "\"";
                    _logger.SendError(message);
                    MobileDashboardEventSource.Log.Error(nameof(TelteraAccessLimitHelper), nameof(AssignUserAccessLimits), message);
                }
            }
        }
        
        /// <summary>
        /// Builds a two-level tree of role nodes with their users as children; for example, a role
        /// with three users gives one checked node with three checked child nodes.
        /// </summary>
        private IEnumerable<RoleVirtualNode> CreateAccessLimitsTree(IEnumerable<RoleDetail> availableRoles)
        {
            List<RoleVirtualNode> roleNodeList = new List<RoleVirtualNode>();
            foreach (RoleDetail availableRole in availableRoles)
            {
                RoleVirtualNode roleNode = new RoleVirtualNode()
                {
                    Id = availableRole.Id,
                    Name = availableRole.Name,
                    Checked = true,
                    Indeterminate = false,
                    IsVirtual = true,
                    ChildNodes = availableRole.Users.ConvertAll(UserDetailToRoleVirtualNode),
                };

                roleNodeList.Add(roleNode);
            }

            return roleNodeList;
        }

        /// <summary>
        /// User nodes are checked leaves, and IsVirtual keeps its default here, unlike the role
        /// nodes, where it is set to true.
        /// </summary>
        private static RoleVirtualNode UserDetailToRoleVirtualNode(UserDetail user)
        {
            RoleVirtualNode virtualNode = new RoleVirtualNode()
            {
                Id = user.Id,
                Name = user.UserName,
                Checked = true,
                Indeterminate = false,
            };
            return virtualNode;
        }
    }
}
