/*
 * Implements IPrincipal over per-request user data: the signed-in user, tenant, roles,
 * permissions, license modules and culture. Current returns whatever UserContext is attached to
 * Thread.CurrentPrincipal, so that principal must be set on the thread before Current is read.
 * Identity and the role checks are derived from CurrentUser and Roles.
 */
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Permissions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Principal;
using System.Threading;

namespace MelsaLor.Framework.Models.Contexts
{
    public class UserContext : IPrincipal
    {
        /// <summary>
        /// Identity fills this on its first read and then reuses it, so later changes to
        /// CurrentUser do not replace it.
        /// </summary>
        public IIdentity identity;

        public User CurrentUser { get; set; }
        public Tenants CurrentTenant { get; set; }
        public Guid RequestId { get; set; }
        public string RequestSource { get; set; } = "Unspecified";
        public List<Role> Roles { get; set; }
        public List<Role> AllSystemRoles { get; set; }
        public Permission Permissions { get; set; }
        public List<string> LicenseModules { get; set; }
        public string Culture { get; set; }
        public static UserContext Current
        {
            get
            {
                // Yields null when the thread has no principal or its principal is of another
                // type.
                return Thread.CurrentPrincipal as UserContext;
            }
        }
        public IIdentity Identity
        {
            get
            {
                if (this.identity == null)
                {
                    this.identity = new GenericIdentity(this.CurrentUser.UserName);
                }
                return this.identity;
            }
        }

        public bool IsInRole(string role)
        {
            // The name comparison uses ==, so it is an exact, case-sensitive match.
            return Roles.Any(x => x.Name == role);
        }
        public bool HasFullReportAndDashboardAccessRole()
        {
            if (Roles == null)
            {
                return false;
            }

            return Roles.Any(x => x.HasFullReportAndDashboardAccess());
        }
    }
}
