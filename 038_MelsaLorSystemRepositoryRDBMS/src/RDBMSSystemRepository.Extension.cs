/*
 * Adds queries for users and roles, tenant permissions, category trees and report and dashboard
 * access rights to the partial repository class. Most methods pass a query text from Queries to
 * Query or Execute. GetUserAndRole instead goes through QueryParentChild, which opens its own
 * connection and groups each parent row with its child rows. Category nesting and role grouping
 * are built in memory after the rows come back.
 */
using System;
using System.Data;
using System.Collections.Generic;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Permissions;
using MelsaLor.Framework.Models.Setting;
using MelsaLor.Framework.Utility;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using MelsaLor.Utility;

namespace MelsaLor.SystemRepository.RDBMS
{
    public abstract partial class RDBMSSystemRepository
    {
        public virtual List<UserDetail> GetUserAndRole(Guid? tenantId)
        {
            // Deleted users and deleted roles are dropped, while every user-role link row is kept.
            var data = QueryParentChild<UserDetail, Role, UserRole>(Queries.GetUserAndRoles, tenantId, u => u.Id, u => u.Roles, u => !u.IsDeletedInDB,
                r => !r.IsDeletedInDB, ur => true);
            return data.OrderBy(u => u.UserName).ToList();
        }

        public virtual List<TParent> QueryParentChild<TParent, TChild, TSubChild>(
            string sql,
            Guid? tenantId,
            Func<TParent, Guid> parentKeySelector,
            Func<TParent, IList<TChild>> childSelector,
            Func<TParent, bool> filterParent,
            Func<TChild, bool> filterChildren,
            Func<TSubChild, bool> filterSubChildren,
            object param = null,
            IDbTransaction transaction = null,
            bool buffered = true,
            string splitOn = "Id",
            int? commandTimeout = null,
            CommandType? commandType = null)
        {
            // A null timeout falls back to the configured repository timeout.
            commandTimeout = commandTimeout ?? SystemRepoSettings.CommandTimeout;
            using (var con = OpenConnection())
            {
                // When no param is given, tenantId becomes the only named parameter. splitOn "Id"
                // marks where each row's columns move on to the next type. ToList runs inside the
                // using block so all rows are read before the connection is disposed.
                return con.QueryParentChild(sql, parentKeySelector, childSelector, filterParent, filterChildren, filterSubChildren, param ?? new { tenantId }, transaction, buffered, splitOn, commandTimeout, commandType).ToList();
            }
        }

        public List<UserPermission> GetReportListAccessRights(List<Guid> reportIds, Guid? userId)
        {
            // A null or empty id list returns an empty list without touching the database.
            if (reportIds == null || reportIds.Count == 0)
            {
                return new List<UserPermission>();
            }
            // The query text is a format string whose placeholder receives userId, and a null
            // userId formats as an empty string.
            string sql = String.Format(Queries.GetReportListAccessRights(reportIds), userId);
            return Query<UserPermission>(sql);
        }

        public List<UserPermission> GetDashboardListAccessRights(List<Guid> dashboardIds, Guid? userId)
        {
            if (dashboardIds == null || dashboardIds.Count == 0)
            {
                return new List<UserPermission>();
            }
            string sql = String.Format(Queries.GetDashboardListAccessRights(dashboardIds), userId);
            return Query<UserPermission>(sql);
        }

        public void UnlockUserWhenActivating(Guid userId)
        {
            Execute(Queries.UnlockUserWhenActivating, new { Id = userId });
        }

        public List<Tenants> GetAllTenantsPermissions()
        {
            return Query<Tenants>(Queries.GetAllTenantsPermissions);
        }

        public List<Category> GetAllAvailableCategoriesAndSubCategories(Guid? tenantId)
        {
            var categories = Query<Category>(Queries.GetAllCategoriesAndSubCategories, new { tenantId });
            // Only two levels are built: roots get their direct children. For example, with A as a
            // root, B under A and C under B, A.SubCategories is [B], and C does not appear in the
            // returned tree.
            var categoryTree = categories.Where(c => c.ParentId == null).ToList();
            foreach (var category in categoryTree)
            {
                category.SubCategories = new List<Category>();
                category.SubCategories.AddRange(categories.Where(c => c.ParentId == category.Id));
            }
            return categoryTree;
        }

        public List<RoleDetail> GetAllAvailableRoleDetails(Guid? tenantId)
        {
            var roles = new List<RoleDetail>();
            var results = Query<dynamic>(Queries.GetAllRolesAndUsers, new { tenantId });
            // RoleId and Id come back untyped and go through Guid.Parse, so they must be GUID
            // strings. A row with a null user Id adds no user, so a role without users still
            // appears with an empty Users list.
            var rolesAndUsers = results.GroupBy(r => r.RoleId);
            foreach (var roleAndUser in rolesAndUsers)
            {
                var role = new RoleDetail()
                {
                    Id = Guid.Parse(roleAndUser.Key),
                    Users = new List<UserDetail>()
                };
                foreach (var u in roleAndUser)
                {
                    if (u.Id != null)
                    {
                        role.Users.Add(new UserDetail()
                        {
                            Id = Guid.Parse(u.Id),
                            UserName = u.UserName
                        });
                    }
                }

                roles.Add(role);
            }

            return roles;
        }

        public virtual void UpdateTenantPermission(Tenants tenant)
        {
            // A null tenant is ignored and nothing is written.
            if (tenant == null)
                return;

            Execute(Queries.UpdateTenantPermission, new { tenant.Id, Permission = tenant.PermissionData });
        }
    }
}
