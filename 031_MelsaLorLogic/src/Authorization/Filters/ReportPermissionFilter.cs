/*
 * Decides whether reports may be seen and with what right. Filtering first checks for the
 * FullReportAndDashboardAccess permission, which hands the list back untouched; otherwise a
 * DataModelAccessFilter over a DataPermissionFilter removes or marks reports, and the
 * single-report checks go through the same path. Per-user rights come from UserPermission entries,
 * loaded from the repository into the report's Accesses unless the current user owns it, then
 * resolved by creator, role and everyone assignments in that order. Both validators throw
 * TelteraException with a permission-denied message instead of returning false.
 */
using MelsaLor.Core.Factories;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Permissions;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Logic.Authorization;
using MelsaLor.Logic.Authorization.Filters.DataPermission;
using MelsaLor.Logic.Contracts;
using MelsaLor.Resource;
using MelsaLor.SystemRepository;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace MelsaLor.Logic.Authorization.Filters
{
    public partial class ReportPermissionFilter
    {
        public static bool IsAccessibleReport(ReportDefinition report, ISystemRepository repository, IExtensibilityFactory extensibility, UserContext userContext = null)
        {
            var accessibleReport = FilterReport(new List<ReportDefinition>() { report }, repository, extensibility, userContext);
            // FilterReport returns either the same one-item list or a filtered one, so a non-null
            // first element means the report passed.
            return accessibleReport.FirstOrDefault() != null; ;
        }
        
        public static void ValidateAccessibleReport(ReportDefinition report, ISystemRepository repository, IExtensibilityFactory extensibility, UserContext userContext = null)
        {
            if (!IsAccessibleReport(report, repository, extensibility, userContext))
            {
                throw new TelteraException(Messages.ReportHasNoDataModelAccessPermission, Messages.PermissionDenied);
            }
        }

        public static void ValidateViewingReportAccessRight(ReportDefinition report, ISystemRepository repository)
        {
            // Unlike ValidateAccessibleReport, this checks the user's access entries on the
            // report, not data-model access.
            var accessRight = GetReportAccessRight(report, repository);
            if (accessRight == ReportAccessRight.NoAccess)
            {
                throw new TelteraException(Messages.ReportHasNoDataModelAccessPermission, Messages.PermissionDenied);
            }
        }

        public static List<ReportDefinition> FilterReport(List<ReportDefinition> reports, ISystemRepository repository,
            IExtensibilityFactory extensibility, UserContext userContext = null, bool markInaccessibleInsteadOfRemove = false, bool useCache = true)
        {
            // Builds p => p.FullReportAndDashboardAccess at run time; holders of that permission
            // get the input list back unchanged, with no data-model checks at all.
            ParameterExpression fareTable = Expression.Parameter(typeof(Permission), "p");
            MemberExpression pType = Expression.Property(fareTable, typeof(Permission).GetMethod("get_FullReportAndDashboardAccess"));
            ParameterExpression[] farerulesParams = new ParameterExpression[] { fareTable };
            var expression = Expression.Lambda<Func<Permission, bool>>(pType, farerulesParams);
            if (AuthorizationService.HasPermission(expression))
            {
                return reports;
            }

            // markInaccessibleInsteadOfRemove switches the call to MarkAccessible instead of
            // Filter; useCache is passed on to the access filter.
            var filter = new DataModelAccessFilter(extensibility, repository, new DataPermissionFilter(), useCache);
            if (markInaccessibleInsteadOfRemove)
                return filter.MarkAccessible(reports, userContext);

            return filter.Filter(reports, userContext);
        }

        public static List<ReportDefinition> FilterGlobalReports(List<ReportDefinition> reports, ISystemRepository repository,
            IExtensibilityFactory extensibility, UserContext userContext = null)
        {
            // Global reports skip the full-access shortcut and use a visibility filter wrapped
            // around the data-permission filter.
            IDataPermissionFilter filter = new DataPermissionFilter();
            filter = new DataModelVisibilityFilter(repository, filter, extensibility);

            return filter.Filter(reports, userContext);
        }
        
        public static Guid GetReportAccessRight(List<UserPermission> accessRights, Guid? userId)
        {
            if (accessRights == null || accessRights.Count == 0)
            {
                return ReportAccessRight.NoAccess;
            }

            var resultRight = ReportAccessRight.NoAccess;
            // Roles come from the current user context even when userId names a different user.
            var userRoles = UserContext.Current?.Roles ?? new List<Role>();

            // default accessors and AccessorNames to empty list
            accessRights.ForEach(x =>
            {
                // Null lists are replaced on the caller's own entries, so the caller sees this
                // change afterwards.
                x.Accessors = x.Accessors ?? new List<Guid>();
                x.AccessorNames = x.AccessorNames ?? new List<string>();
            });

            // A creator entry naming this user wins outright, and the first such entry's right is
            // returned.
            var createdByUserPermissions = accessRights.Where(x => x.AssignedType == AssignedType.CreatedByUser && userId.HasValue && x.Accessors.Contains(userId.Value)).ToList();
            if (createdByUserPermissions.Count > 0)
            {
                return createdByUserPermissions[0].AccessRightId.Value;
            }

            // Once any role entries exist, the result comes only from them: an Everyone entry is
            // then ignored, and if none of the user's roles match, NoAccess is returned.
            var rolePermissions = accessRights.Where(x => x.AssignedType == AssignedType.Role).ToList();
            if (rolePermissions.Count > 0)
            {
                foreach (var rp in rolePermissions)
                {
                    // A smaller Priority value is the stronger right; a matching entry replaces
                    // the held right only when it ranks lower, starting from NoAccess. With two
                    // matching entries ranked 2 and 1, both below NoAccess, the rank-1 right wins
                    // in either order.
                    if (userRoles.Any(r => rp.Accessors.Contains(r.Id)) && ReportAccessRight.Priority[resultRight] > ReportAccessRight.Priority[rp.AccessRightId.Value])
                    {
                        resultRight = rp.AccessRightId.Value;
                    }
                }

                return resultRight;
            }

            // Reached only when there are no matching creator entries and no role entries.
            var everyonePermission = accessRights.FirstOrDefault(x => x.AssignedType == AssignedType.Everyone);
            if (everyonePermission != null)
            {
                return everyonePermission.AccessRightId.Value;
            }

            return resultRight;
        }

        /// <summary>
        /// Whether the report belongs to the user, by default the current one.
        /// </summary>
        public static bool IsReportOwner(ReportDefinition report, Guid? userId = null)
        {
            userId = userId ?? UserContext.Current?.CurrentUser?.Id;
            // False when the report is null or no user id is known, so an anonymous caller is
            // never an owner.
            return report != null && userId.HasValue && report.OwnerId == userId;
        }

        /// <summary>
        /// The current user's right on the report, from the accesses it carries.
        /// </summary>
        public static Guid GetReportAccessRight(ReportDefinition report)
        {
            return GetReportAccessRight(report.Accesses, UserContext.Current?.CurrentUser?.Id);
        }

        /// <summary>
        /// The current user's right on the report: full for its owner, else from its stored accesses
        /// (deleted ones too when asked), or from those it carries when no repository is given.
        /// </summary>
        public static Guid GetReportAccessRight(ReportDefinition report, ISystemRepository repository, bool includedDeleted = false)
        {
            // Owners get FullAccess before any stored entries are read.
            if (IsReportOwner(report))
            {
                return ReportAccessRight.FullAccess;
            }

            if (repository != null)
            {
                // Overwrites the report's Accesses with the stored rows, so the report object
                // carries them after this call.
                report.Accesses = repository.SelectByField<UserPermission>(x => x.ReportId, report.Id, includedDeleted);
            }

            // Resolves the right for the current user's id from the Accesses now on the report.
            return GetReportAccessRight(report);
        }
    }
}
