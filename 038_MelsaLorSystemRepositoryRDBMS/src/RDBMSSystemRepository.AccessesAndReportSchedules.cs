/*
 * Builds paged, filtered search results and does single-row lookups for this partial repository
 * class. SearchAccesses takes the permissions already carried in the request. It resolves their
 * accessor ids to role or user names and their access-right ids to names, fills the display
 * strings, then filters the list in memory before paging. LoadReportSchedules queries the
 * schedules of a report and lays the request's own subscriptions over them by id. It then filters
 * by criteria and by creator, and pages the result. The other two members return the first
 * matching row or null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Utility;

namespace MelsaLor.SystemRepository.RDBMS
{
    /// <summary>
    /// RDBMS System Repository
    /// </summary>
    public abstract partial class RDBMSSystemRepository : ISystemRepository
    {
        #region Access

        /// <summary>
        /// Search accesses
        /// </summary>
        /// <param name="accessPagedRequest">Access Paged Request</param>
        /// <returns>Paged result</returns>
        public PagedResult<List<UserPermission>> SearchAccesses(AccessPagedRequest accessPagedRequest)
        {
            var accesses = accessPagedRequest.Accesses;
            // A null or empty list returns an empty page at once, without running any query.
            if (accesses == null || accesses.Count == 0)
            {
                accesses = new List<UserPermission>();
                return accesses.CreatePageResult(accessPagedRequest);
            }

            var users = new List<User>();
            var roles = new List<Role>();

            var accessRights = this.SelectAll<AccessRight>();
            // Only user-type entries add ids here, because role names are resolved against the
            // full role list loaded below.
            var accessorIds = accesses.Where(x => x.AssignedType == AssignedType.User).SelectMany(x => x.Accessors).ToList();
            // Within the IN-clause limit, one query fetches just those users; above it, every user
            // is loaded so that no oversized IN list is sent.
            if (accessorIds.Count <= RDBMSSystemRepositoryConstant.InClauseLimitation.DefaultLimitation)
            {
                users = this.Query<User>(Queries.GetUsersByIds(accessorIds));
            }
            else
            {
                users = this.SelectAll<User>();
            }

            // Roles are always loaded in full, so both name resolution and trimming below work on
            // the complete set.
            roles = this.Query<Role>(Queries.GetRoles);

            foreach (var userPermission in accesses)
            {
                userPermission.Accessors = userPermission.Accessors ?? new List<Guid>();
                userPermission.AccessorNames = userPermission.AccessorNames ?? new List<string>();

                if (userPermission.AssignedType == AssignedType.Role)
                {
                    // Names already supplied by the caller are kept; otherwise they come from
                    // roles whose id is in Accessors, sorted alphabetically, and ids with no
                    // matching role yield no name.
                    if (userPermission.AccessorNames.Count == 0)
                    {
                        userPermission.AccessorNames = roles.Where(x => userPermission.Accessors.Contains(x.Id))
                                 .Select(x => x.Name)
                                 .OrderBy(x => x)
                                 .ToList();
                    }

                    string permission;
                    if (!accessPagedRequest.IsGlobal)
                    {
                        // Only non-global requests with more accessors than the IN-clause limit
                        // are trimmed; global ones keep their lists as given.
                        if (userPermission.Accessors.Count > RDBMSSystemRepositoryConstant.InClauseLimitation.DefaultLimitation)
                        {
                            var roleIds = userPermission.Accessors;
                            // roleIds is the same list object as Accessors, so ids with no
                            // matching role are removed from the request's list in place.
                            roleIds.RemoveAll(x => !roles.Any(y => y.Id == x));

                            // Filter roles by current Id and sort
                            var remainingRoles = roles.Where(x => roleIds.Contains(x.Id))
                                                .OrderBy(x => x.Name)
                                                .ToList();

                            // Both lists are rebuilt from the same name-sorted roles, so Accessors
                            // and AccessorNames stay aligned index by index.
                            userPermission.Accessors = remainingRoles.Select(x => x.Id).ToList();
                            userPermission.AccessorNames = remainingRoles.Select(x => x.Name).ToList();
                        }
                    }

                    // For example, names Admin and Sales become "Admin, Sales", which is placed
                    // with the type name into the Result format.
                    permission = string.Join(", ", userPermission.AccessorNames);
                    userPermission.ShareWith = string.Format(RDBMSSystemRepositoryConstant.AccessResult.Result, AssignedType.Role.ToString(), permission);
                }
                else if (userPermission.AssignedType == AssignedType.User)
                {
                    // User entries are trimmed above the limit whether or not the request is
                    // global.
                    if (userPermission.Accessors.Count > RDBMSSystemRepositoryConstant.InClauseLimitation.DefaultLimitation)
                    {
                        var userIds = userPermission.Accessors;
                        userIds.RemoveAll(x => !users.Any(y => y.Id == x));

                        // Filter users by current Id and sort
                        var remainingUsers = users.Where(x => userIds.Contains(x.Id))
                                            .OrderBy(x => x.UserName)
                                            .ToList();

                        userPermission.Accessors = remainingUsers.Select(x => x.Id).ToList();
                        userPermission.AccessorNames = remainingUsers.Select(x => x.UserName).ToList();
                    }

                    // The display string is built from the loaded users rather than from
                    // AccessorNames, so an id with no loaded user is left out of it.
                    var userNames = string.Join(", ", users.Where(x => userPermission.Accessors.Contains(x.Id))
                                                 .Select(x => x.UserName)
                                                 .OrderBy(x => x));

                    userPermission.ShareWith = string.Format(RDBMSSystemRepositoryConstant.AccessResult.Result, AssignedType.User.ToString(), userNames);
                }
                else
                {
                    // Any assigned type other than Role or User is shown as the name of All.
                    userPermission.ShareWith = AssignedType.All.ToString();
                }

                // An id with no matching access right falls back to the constant
                // DefaultValue.Empty.
                userPermission.AccessRight = accessRights.FirstOrDefault(x => x.Id == userPermission.AccessRightId)?.Name ?? RDBMSSystemRepositoryConstant.DefaultValue.Empty;
                userPermission.DashboardAccessRights = accessRights.FirstOrDefault(x => x.Id == userPermission.DashboardAccessRightId)?.Name ?? RDBMSSystemRepositoryConstant.DefaultValue.Empty;
                userPermission.ReportAccessRights = accessRights.FirstOrDefault(x => x.Id == userPermission.ReportAccessRightId)?.Name ?? RDBMSSystemRepositoryConstant.DefaultValue.Empty;

                // These four fields are made non-null so that the Contains filters below can be
                // called on them.
                userPermission.ShareWith = userPermission.ShareWith ?? string.Empty;
                userPermission.AccessRight = userPermission.AccessRight ?? string.Empty;
                userPermission.DashboardAccessRights = userPermission.DashboardAccessRights ?? string.Empty;
                userPermission.ReportAccessRights = userPermission.ReportAccessRights ?? string.Empty;
            }

            // Each criterion narrows the result of the previous one, so criteria combine as AND.
            // Keys are compared ignoring case, but values are matched with string.Contains, which
            // is case-sensitive.
            foreach (var searchCriteria in accessPagedRequest.Criteria)
            {
                if (searchCriteria.Key.Equals(RDBMSSystemRepositoryConstant.AccessCriteriaKey.ReportName, StringComparison.CurrentCultureIgnoreCase))
                {
                    accesses = accesses.Where(x => x.ReportName.Contains(searchCriteria.Value)).ToList();
                    continue;
                }

                if (searchCriteria.Key.Equals(RDBMSSystemRepositoryConstant.AccessCriteriaKey.AccessRight, StringComparison.CurrentCultureIgnoreCase))
                {
                    accesses = accesses.Where(x => x.AccessRight.Contains(searchCriteria.Value)).ToList();
                    continue;
                }

                if (searchCriteria.Key.Equals(RDBMSSystemRepositoryConstant.AccessCriteriaKey.DashboardAccessRight, StringComparison.CurrentCultureIgnoreCase))
                {
                    accesses = accesses.Where(x => x.DashboardAccessRights.Contains(searchCriteria.Value)).ToList();
                    continue;
                }

                if (searchCriteria.Key.Equals(RDBMSSystemRepositoryConstant.AccessCriteriaKey.ReportAccessRight, StringComparison.CurrentCultureIgnoreCase))
                {
                    accesses = accesses.Where(x => x.ReportAccessRights.Contains(searchCriteria.Value)).ToList();
                    continue;
                }

                // Any key not matched above filters on ShareWith; for example, a value of "Sales"
                // keeps entries whose ShareWith contains "Sales".
                accesses = accesses.Where(x => x.ShareWith.Contains(searchCriteria.Value)).ToList();
            }

            // Paging runs after filtering, so the page and its totals reflect only the filtered
            // entries.
            return accesses.CreatePageResult(accessPagedRequest);
        }

        #endregion

        #region Reports

        /// <summary>
        /// Load report schedules according to criteria of ReportSubscriptionSearch model
        /// </summary>
        /// <param name="subscriptionPagedRequest">The search</param>
        /// <returns>The list of populated report subscription</returns>
        public PagedResult<List<Subscription>> LoadReportSchedules(SubscriptionPagedRequest subscriptionPagedRequest)
        {
            // Without a ReportId, nothing is queried and only subscriptions from the request can
            // appear.
            var queryResult = new List<Subscription>();

            if (subscriptionPagedRequest.ReportId.HasValue)
            {
                queryResult = Query<Subscription>(Queries.GetReportSchedulesByReportId, new { reportId = subscriptionPagedRequest.ReportId });
            }

            // For report subscription: append updated subscriptions to the query result to avoid
            // missing subscriptions due to possible cache
            if (subscriptionPagedRequest.Subscriptions != null)
            {
                // Saved subscriptions (non-empty Id) replace queried rows with the same id, and
                // unsaved ones (Guid.Empty) are appended. For example, queried A and B with
                // request B' and new N give A, B' and N.
                var ids = subscriptionPagedRequest.Subscriptions.Where(x => x.Id != Guid.Empty).Select(x => x.Id).ToList();
                var unsaved = subscriptionPagedRequest.Subscriptions.Where(x => x.Id == Guid.Empty).ToList();

                queryResult.RemoveAll(r => ids.Contains(r.Id));
                // The edited versions from the request take their place.
                queryResult.AddRange(subscriptionPagedRequest.Subscriptions.Where(x => x.Id != Guid.Empty));
                queryResult.AddRange(unsaved);
            }

            // Both the field and the value are lowercased, so matching ignores case, and keys not
            // listed in the switch are ignored.
            foreach (var filter in subscriptionPagedRequest.Criteria)
            {
                var searchValue = filter.Value.ToLower();

                switch (filter.Key)
                {
                    case SearchCriteriaKeys.ReportName:
                        queryResult = queryResult.Where(x => x.ReportDashboardName.ToLower().Contains(searchValue)).ToList();
                        break;
                    case SearchCriteriaKeys.Recipients:
                        queryResult = queryResult.Where(x => x.Recipients.ToLower().Contains(searchValue)).ToList();
                        break;
                    case SearchCriteriaKeys.Frequency:
                        queryResult = queryResult.Where(x => x.Frequency.ToLower().Contains(searchValue)).ToList();
                        break;
                    case SearchCriteriaKeys.Format:
                        queryResult = queryResult.Where(x => x.ExportFileType.ToLower().Contains(searchValue)).ToList();
                        break;
                    case SearchCriteriaKeys.Status:
                        queryResult = queryResult.Where(x => x.Status.ToLower().Contains(searchValue)).ToList();
                        break;
                    case SearchCriteriaKeys.LastScheduledRun:
                        // The LastScheduledRun key is matched against the LastSuccessfulRun field.
                        queryResult = queryResult.Where(x => x.LastSuccessfulRun.ToLower().Contains(searchValue)).ToList();
                        break;
                    case SearchCriteriaKeys.NextScheduledRun:
                        queryResult = queryResult.Where(x => x.NextScheduledRun.ToLower().Contains(searchValue)).ToList();
                        break;
                }
            }

            var filteredSubscriptions = new List<Subscription>();
            // A reporting owner sees every subscription; anyone else sees only those created by
            // CreatedById; with neither set, the list stays empty and an empty page is returned.
            if (subscriptionPagedRequest.IsReportingOwner)
            {
                filteredSubscriptions = queryResult;
            }
            else if (subscriptionPagedRequest.CreatedById.HasValue)
            {
                filteredSubscriptions = queryResult.Where(x => x.CreatedById == subscriptionPagedRequest.CreatedById.Value).ToList();
            }

            var pagedSubscription = filteredSubscriptions.CreatePageResult(subscriptionPagedRequest);
            if (subscriptionPagedRequest.ReportId.HasValue)
            {
                // Only unsaved subscriptions on the current page, and only when a ReportId was
                // given, are passed to LoadReportSubscriptionFilterFields.
                LoadReportSubscriptionFilterFields(pagedSubscription.Result.Where(x => x.Id == Guid.Empty).ToList());
            }

            return pagedSubscription;
        }

        #endregion

        #region Users

        /// <summary>
        /// Get user By UserName
        /// </summary>
        /// <param name="userName">UserName</param>
        /// <returns>User</returns>
        public UserDetail GetUserByUserName(string userName)
        {
            // SelectByField can return several rows for the user name; the first is returned, or
            // null if none matches.
            return this.SelectByField<UserDetail>(x => x.UserName, userName).FirstOrDefault();
        }

        #endregion

        #region Categories

        /// <summary>
        /// Get report or template of category by name
        /// </summary>
        /// <param name="report">report</param>
        /// <returns>Report</returns>
        public Report GetReportOrTemplateOfCategoryByName(Report report)
        {
            // Name, CategoryId and SubCategoryId go to the query as named parameters; the first
            // matching report is returned, or null when none matches.
            return Query<Report>(Queries.GetReportOrTemplateOfCategoryByName, new { report.Name, report.CategoryId, report.SubCategoryId }).FirstOrDefault();
        }

        #endregion
    }
}
