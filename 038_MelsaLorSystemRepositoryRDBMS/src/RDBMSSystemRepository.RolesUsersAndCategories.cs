/*
 * Data-access methods for roles, users, categories, location lookups, dashboards, schedules and
 * security settings, as part of an abstract partial repository. Each method picks or builds a
 * query from Queries and runs it through the shared Execute and Query helpers, and most reads pass
 * unbuffered: true. Writes that touch several rows or tables run inside a TransactionScope, so
 * they commit together only when Complete is reached, and an exception before that rolls them all
 * back. Role updates read the current membership before the scope opens and then diff it against
 * the requested users. Category reads come back as flat rows, are reshaped into a tree, and can
 * gain a synthetic "none" entry keyed by Guid.Empty.
 */
using Dapper;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Dashboard;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.Setting;
using MelsaLor.Framework.Models.UserManagement;
using MelsaLor.Framework.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Transactions;

namespace MelsaLor.SystemRepository.RDBMS
{
    public abstract partial class RDBMSSystemRepository : ISystemRepository
    {
        #region Role

        /// <summary>
        /// Returns true when executing the generated delete statement reports at least one affected
        /// row, and false when nothing matched.
        /// </summary>
        public virtual bool DeleteRole(Guid roleId)
        {
            int rowCount = 0;

            var query = new StringBuilder();
            query.Append(Queries.GenerateDeleteRoleQuery(roleId));

            using (var transaction = new TransactionScope())
            {
                rowCount += this.Execute(query.ToString());
                transaction.Complete();
            }
            return rowCount > 0;
        }

        /// <summary>
        /// Defaults are applied before the scope opens. The role row is inserted before its user
        /// links so that each link refers to a role that already exists in the same transaction.
        /// </summary>
        public void InsertRole(RoleDetail roleDetail)
        {
            //// set Default value
            SetInsertDefaultValue(roleDetail);
            using (var scope = new TransactionScope())
            {
                InsertRoleDetail(roleDetail);

                // A null Users list is replaced with an empty list on the caller's object, so a
                // role with no members still gets inserted and the object no longer holds null
                // afterwards.
                roleDetail.Users = roleDetail.Users ?? new List<UserDetail>();
                foreach (var user in roleDetail.Users)
                {
                    // Each member gets its own link row with a fresh Guid and IsNew set to true.
                    // If any insert throws, Complete is skipped and neither the role nor any link
                    // is committed.
                    this.Execute(Queries.InsertRoleForUser, new { Id = Guid.NewGuid(), UserId = user.Id, RoleId = roleDetail.Id, IsNew = true });
                }

                scope.Complete();
            }
        }

        /// <summary>
        /// When syncUsers is false, only the role's own columns are updated and membership is left
        /// as stored.
        /// </summary>
        public void UpdateRole(RoleDetail roleDetail, bool syncUsers = true)
        {
            // set Default value
            SetUpdateDefaultValue(roleDetail);

            // Current membership is read before the transaction starts and becomes the baseline
            // for the diff below.
            var currentUserIds = this.GetUsersByRole(roleDetail.Id).Select(u => u.Id).ToList();

            using (var scope = new TransactionScope())
            {
                UpdateRoleDetail(roleDetail);

                if (syncUsers)
                {
                    // A null Users list is treated as empty, so syncing removes every current
                    // member. For example, current {A, B} and requested {B, C} yields remove {A}
                    // and add {C}, while B is left untouched.
                    var updatingUserIds = roleDetail.Users == null ? new List<Guid>() : roleDetail.Users.Select(u => u.Id).ToList();
                    var removeUserIds = currentUserIds.Where(i => !updatingUserIds.Contains(i)).ToList();
                    var addNewUserIds = updatingUserIds.Where(i => !currentUserIds.Contains(i)).ToList();
                    foreach (var userId in removeUserIds)
                    {
                        this.Execute(Queries.DeleteRoleForUser, new { UserId = userId, RoleId = roleDetail.Id });
                    }
                    foreach (var userId in addNewUserIds)
                    {
                        this.Execute(Queries.InsertRoleForUser, new { Id = Guid.NewGuid(), UserId = userId, RoleId = roleDetail.Id, IsNew = true });
                    }
                }

                scope.Complete();
            }
        }

        public List<UserDetail> GetUsersByRole(Guid roleId)
        {
            return this.Query<UserDetail>(Queries.GetUsersByRole, new { RoleId = roleId }, unbuffered: true);
        }

        #endregion

        #region User

        public UserDetail GetUserById(Guid userId)
        {
            // FirstOrDefault yields null when no user matches, and in that case roles are not
            // loaded and null is returned.
            UserDetail userDetail = this.Query<UserDetail>(Queries.GetUserById, new { Id = userId }, unbuffered: true).FirstOrDefault();

            if (userDetail != null)
            {
                userDetail.Roles = GetRolesByUser(userDetail.Id);
            }

            return userDetail;
        }

        #endregion

        public List<UserDetail> GetUsersByUserIds(List<Guid> userIds)
        {
            // A null or empty id list returns an empty list without querying, because the ids are
            // built into the query text.
            if (userIds == null || userIds.Count == 0) return new List<UserDetail>();
            return this.Query<UserDetail>(Queries.GetUsersByIds(userIds), unbuffered: true);
        }

        public List<RoleDetail> GetRolesByRoleIds(List<Guid> roleIds)
        {
            if (roleIds == null || roleIds.Count == 0) return new List<RoleDetail>();
            return this.Query<RoleDetail>(Queries.GetRolesByRoleIds(roleIds), unbuffered: true);
        }

        /// <summary>
        /// Loads the filtered categories and then has the root category attached for the given type
        /// and tenant.
        /// </summary>
        public List<Category> GetCategoryAsTreeSturcture(Guid? tenantId, CategoryType type, bool isGlobal = false, string name = "")
        {
            List<Category> categories = GetReportDashboardCategory(tenantId, type, isGlobal, name);
            return AppendRootCategoryToTree(categories, type, tenantId);
        }

        public List<Category> GetReportDashboardCategories(Guid? tenantId, CategoryType type, bool isGlobal = true)
        {
            List<Category> categoryList = new List<Category>();
            // A Report type selects the ReportDefinition table, and any other type selects
            // DashboardDefinition. The table name is formatted into the query template.
            var categoryDefinitionTable = (type == CategoryType.Report) ? "ReportDefinition" : "DashboardDefinition";
            if (isGlobal)
            {
                categoryList = this.Query<Category>(string.Format(Queries.GetGlobalReportDashboardCategories, categoryDefinitionTable), unbuffered: true);
            }
            else
            {
                categoryList = this.Query<Category>(string.Format(Queries.GetLocalReportDashboardCategories, categoryDefinitionTable), new { TenantId = tenantId }, unbuffered: true);
            }

            // The flat rows are regrouped into parent and child nodes before the "none" entry is
            // added, so that entry stays at the top level.
            categoryList = ReportDashboardCategoryUtil.ConvertCategoriesToTreeStructure(categoryList);

            if (isGlobal)
            {
                // For the global list, the "none" entry is added only when the count query returns
                // at least one row.
                var uncategorizedGlobalReportDashboard = this.Query<int>(Queries.CountUncategorizedGlobalReportDashboard(type), unbuffered: true);
                if (uncategorizedGlobalReportDashboard.Count > 0)
                {
                    categoryList.Add(new Category()
                    {
                        Id = Guid.Empty,
                        Name = Constant.NoneCategoryName,
                        Type = type,
                        IsGlobal = true
                    });
                }
            }
            else
            {
                // A tenant list always gets a "none" entry carrying the tenant id, even when no
                // uncategorized items exist.
                categoryList.Add(new Category()
                {
                    Id = Guid.Empty,
                    Name = Constant.NoneCategoryName,
                    Type = type,
                    TenantId = tenantId,
                    IsGlobal = false
                });
            }

            return categoryList;
        }

        public RoleDetail GetRoleDetailByRoleName(RoleDetail roleDetail)
        {
            // The whole roleDetail object is passed as the parameter source, so its properties
            // fill the query parameters. The first match is returned, or null when there is none.
            return this.Query<RoleDetail>(Queries.GetRoleDetailByRoleName, roleDetail, unbuffered: true).FirstOrDefault();
        }

        public List<Category> GetSystemCategoriesAndSubCategoriesUsedInTenant(Guid tenantId)
        {
            return this.Query<Category>(Queries.GetSystemCategoriesAndSubCategoriesUsedInTenant, new { TenantId = tenantId }, unbuffered: true);
        }

        public List<ReportDefinition> GetReportsByTenant(Guid? tenantId)
        {
            return this.Query<ReportDefinition>(Queries.GetReportsByTenant, new { TenantId = tenantId }, unbuffered: true);
        }

        /// <summary>
        /// Ids are queried in batches of 2000 to keep each generated query bounded. For example,
        /// 4500 ids run as 2000, 2000 and 500, and count moves from 0 to 2000, 4000 and then 6000,
        /// which ends the loop. Results are concatenated and duplicates across batches are kept.
        /// </summary>
        public List<Category> GetCategoriesAndSubCategoriesUsedByUsers(List<Guid> userIds)
        {
            List<Category> categoryList = new List<Category>();
            if (userIds == null || userIds.Count == 0)
            {
                return categoryList;
            }

            var count = 0;
            var take = 2000;

            while (count < userIds.Count)
            {
                var userIdsLimit = userIds.Skip(count).Take(take).ToList();
                var batchCategories = this.Query<Category>(Queries.GetCategoriesAndSubCategoriesUsedByUserIds(userIdsLimit), unbuffered: true);
                categoryList.AddRange(batchCategories);
                count += take;
            }

            return categoryList;
        }

        public List<Category> GetCategoriesAndSubCategoriesUsedByTenantId(Guid? tenantId)
        {
            return this.Query<Category>(Queries.GetCategoriesAndSubCategoriesUsedByTenantId, new { TenantId = tenantId }, unbuffered: true);
        }

        public List<Category> GetSystemCategoriesSubCategories()
        {
            return this.Query<Category>(Queries.GetSystemCategoriesSubCategories, unbuffered: true);
        }

        public List<City> GetCitiesInfo(List<String> searchKey, List<String> searchValue, String specifictCountry = null)
        {
            // The search keys and values shape the query text, while the country filter is bound
            // as a parameter and may be null.
            var query = Queries.GetCitiesInfo(searchKey, searchValue);
            return this.Query<City>(query, new { SpecificCountry = specifictCountry }, unbuffered: true);
        }

        public List<PostCode> GetPostalCodeInfo(List<String> searchKey, List<String> searchValue)
        {
            var query = Queries.GetPostalCodeInfo(searchKey, searchValue);
            return this.Query<PostCode>(query, unbuffered: true);
        }

        public List<CountryCode> GetCountryCodes()
        {
            return this.Query<CountryCode>(Queries.GetCountryCodes, unbuffered: true);
        }

        public List<City> GetCitiesInfo(List<Tuple<string, List<string>, List<string>>> searchCriterias)
        {
            // The query text and its parameter set are both built from the same criteria list.
            var query = Queries.GetCitiesInfo(searchCriterias);
            // generate parameters
            var parameters = BuildDynamicParameters(searchCriterias);
            return this.Query<City>(query, parameters, unbuffered: true);
        }

        public List<PostCode> GetPostalCodeInfo(List<Tuple<string, List<string>, List<string>>> searchCriterias)
        {
            var query = Queries.GetPostalCodeInfo(searchCriterias);
            var parameters = BuildDynamicParameters(searchCriterias);
            return this.Query<PostCode>(query, parameters, unbuffered: true);
        }

        public void InsertDashboard(DashboardDefinition dashboardDefinition)
        {
            // Both inserts share one ReadCommitted scope with Required option, so they join an
            // ambient transaction if one exists, and otherwise either both commit or neither does.
            MelsaLor.Framework.Utility.TransactionUtil.QueryUnderTransactionScope(() =>
            {
                this.Execute(Queries.InsertDashboardDefinition, dashboardDefinition);
                this.Execute(Queries.InsertDashboardPart, dashboardDefinition);
            }, System.Transactions.IsolationLevel.ReadCommitted, TransactionScopeOption.Required, enableLogging: true);

            // Filter fields are loaded into the definition only after the scope has finished,
            // outside the transaction.
            GetDashboardPartFilterFields(dashboardDefinition);
        }

        public bool UpdateUserActivationStatus(User user)
        {
            // True when at least one user row was updated.
            return this.Execute(Queries.UpdateUserActivationStatus, user) > 0;
        }

        public int ResetPassword(Guid userId)
        {
            // Only Id is set on the parameter object, so the reset is keyed on the user alone.
            return this.Execute(Queries.ResetPassword, new User { Id = userId });
        }

        public int ResetQuestionSecurity(Guid userId)
        {
            return this.Execute(Queries.ResetSecurityQuestion, new UserSecurityQuestion { UserId = userId });
        }

        public int SavePassword(User user)
        {
            return this.Execute(Queries.SavePassword, user);
        }

        public SecurityQuestion GetSecurityQuestion(SecurityQuestion securityQuestion)
        {
            // Only Question and TenantId are copied into a fresh object, so other properties of
            // the argument never reach the query.
            return this.Query<SecurityQuestion>(Queries.GetSecurityQuestion, new SecurityQuestion()
            {
                Question = securityQuestion.Question,
                TenantId = securityQuestion.TenantId
            }, unbuffered: true).FirstOrDefault();
        }

        public List<string> GetReportDashboardNames(Guid? tenantId, ReportingType reportingType = ReportingType.None)
        {
            return this.Query<string>(Queries.GetReportDashboardNames, new { TenantId = tenantId, ReportingType = reportingType }, unbuffered: true);
        }

        public List<string> GetScheduleRecipients(Guid? tenantId)
        {
            return this.Query<string>(Queries.GetScheduleRecipients, new { TenantId = tenantId }, unbuffered: true);
        }

        public List<string> GetRoleNames(Guid? tenantId)
        {
            return this.Query<string>(Queries.GetRoleNames, new { TenantId = tenantId }, unbuffered: true);
        }

        public List<string> GetScheduleCreators(Guid? tenantId)
        {
            var creators = this.Query<string>(Queries.GetScheduleCreators, new { TenantId = tenantId }, unbuffered: true);
            // Blank or whitespace-only creator names are dropped from the result.
            return creators.Where(c => !string.IsNullOrWhiteSpace(c)).ToList();
        }

        public virtual bool DeleteSchedulesByIds(List<Guid> scheduleIds)
        {
            // A null or empty list returns false without touching the database. Otherwise the
            // result is true whatever the affected row count.
            if (scheduleIds == null || scheduleIds.Count == 0)
            {
                return false;
            }

            // Wrapped in transaction scope: delete the subscription and the notification filter field, things must happen under the same transaction.
            using (var transaction = new TransactionScope())
            {
                // Subscriptions and their filter fields are removed by one generated statement
                // within the same transaction.
                this.Execute(Queries.DeleteSubscriptionsAndRelatedSubscriptionFilterFields(scheduleIds));
                transaction.Complete();
            }

            return true;
        }

        public virtual void DeleteRelatedObjectWhenDeleteUser(Guid userId)
        {
            // The combined delete statement is built before the transaction opens, and it runs as
            // a single Execute call.
            var deleteQuery = GenerateDeleteRelatedObjectQueryOfDeletedUser(userId);
            using (var scope = new TransactionScope())
            {
                this.Execute(deleteQuery);
                scope.Complete();
            }
        }

        public List<Category> GetReportDashboardCategoriesByIds(List<Guid> categoryIds)
        {
            // The ids are built into the query text rather than bound as parameters.
            return this.Query<Category>(Queries.GetReportDashboardCategoriesByIds(categoryIds), unbuffered: true);
        }

        public bool ResetLastTimeAccessed(User user)
        {
            // Only the user name, tenant and access time are copied into the parameter object, and
            // the result is true when at least one row changed.
            return this.Execute(Queries.ResetLastTimeAccessed, new UserDetail { UserName = user.UserName, LastTimeAccessed = user.LastTimeAccessed, TenantId = user.TenantId }) > 0;
        }

        public List<UserSecurityQuestion> GetSecurityQuestionByUserId(Guid userId)
        {
            return this.Query<UserSecurityQuestion>(Queries.GetSecurityQuestionByUserId, new { UserId = userId }, unbuffered: true);
        }

        public SecurityPolicy GetSecurityPolicy()
        {
            // The first stored policy is returned. When the table is empty, a new default
            // SecurityPolicy is returned, so callers never receive null.
            var securityPoliciesInDB = this.SelectAll<SecurityPolicy>().FirstOrDefault();
            if (securityPoliciesInDB != null)
            {
                return securityPoliciesInDB;
            }

            return new SecurityPolicy();
        }
    }
}
