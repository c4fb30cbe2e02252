/*
 * Saves dashboard definitions and prepares them for storage. InsertDashboard and
 * UpdateDashboardDefinition run the same pipeline: stamp the current user, assign subscription
 * owners, apply security filters, validate, link child rows to the dashboard, pass any
 * subscriptions to the alert-module check, write through Repository, then update category sharing
 * permissions from the accesses. EnsureDashboardCategory turns category and subcategory names into
 * ids, finding a matching category or creating one when the user holds the create permission.
 * Helpers build the messages used when a dashboard name already exists in its category.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Framework.Models.Dashboard;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Permissions;
using MelsaLor.Framework.Models.Permissions.Dashboards;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Utility;
using MelsaLor.Logic.Authorization;
using MelsaLor.Logic.Contracts;
using MelsaLor.Resource;

namespace MelsaLor.Logic.Dashboard
{
    public partial class DashboardLogic : BusinessLogicBase, IDashboardLogic
    {
        /// <summary>
        /// Reads the filter fields of a report's filter. Any exception from the repository read is
        /// swallowed, so a failed read, a missing report or a report with no filter all yield an
        /// empty list and callers never receive null.
        /// </summary>
        private List<ReportFilterField> GetReportFilterFields(Guid reportId)
        {
            var filterFields = new List<ReportFilterField>();
            try
            {
                var report = Repository.GetReport(reportId, ReportProperty.ReportFilter, null, null, ReportExtraProperty.ReportSchedule);
                filterFields = report.ReportFilter?.FilterFields ?? new List<ReportFilterField>();
            }
            catch { }

            return filterFields;
        }

        /// <summary>
        /// insert a Dashboard to system repository
        /// </summary>
        /// <param name="dashboardDefinition"></param>
        public void InsertDashboard(DashboardDefinition dashboardDefinition)
        {
            // With no user context all four audit fields end up null.
            var currentUser = UserContext.Current?.CurrentUser;
            dashboardDefinition.CreatedBy = currentUser?.FullName;
            dashboardDefinition.CreatedById = currentUser?.Id;
            dashboardDefinition.ModifiedBy = currentUser?.FullName;
            dashboardDefinition.ModifiedById = currentUser?.Id;
            dashboardDefinition.State = EntityState.Added;
            // An owner sent by the caller is kept; only a missing OwnerId falls back to the
            // current user.
            if (dashboardDefinition.OwnerId == null)
            {
                dashboardDefinition.Owner = currentUser?.FullName;
                dashboardDefinition.OwnerId = currentUser?.Id;
            }

            AssignSubscriptionOwners(dashboardDefinition);
            ApplySecurityFilters(dashboardDefinition);
            // Validation runs after owners and security filters are applied, and EnsureChildIds
            // runs after validation, just before the repository call, so every access,
            // subscription, common filter field and part carries this dashboard's id when stored.
            ValidateDashboardBeforeSaving(dashboardDefinition);
            EnsureChildIds(dashboardDefinition);

            // The alert-module check is skipped for a null or empty subscription list.
            if (dashboardDefinition.Subscriptions != null && dashboardDefinition.Subscriptions.Count > 0)
            {
                subscriptionLogic.RemoveAlertSubscriptionWhenNotHavingAlertModule(dashboardDefinition.Subscriptions);
            }

            Repository.InsertDashboard(dashboardDefinition);
            // Sharing permissions are updated only after the repository write, so if the insert
            // throws they are left untouched.
            UpdateSharingCategoriesPermission(dashboardDefinition.Accesses, dashboardDefinition.CategoryId, dashboardDefinition.SubCategoryId, CategoryType.Dashboard, dashboardDefinition.TenantId, dashboardDefinition.IsGlobal);
        }

        /// <summary>
        /// Update a Dashboard.
        /// </summary>
        /// <param name="dashboardDefinition"></param>
        /// <param name="notifyUpdatedDate"></param>
        private void UpdateDashboardDefinition(DashboardDefinition dashboardDefinition, bool notifyUpdatedDate)
        {
            // Unlike insert, this sets no creator fields, no State and no fallback owner; owner
            // names are loaded instead, and notifyUpdatedDate goes straight to the repository.
            var currentUser = UserContext.Current?.CurrentUser;
            dashboardDefinition.ModifiedBy = currentUser?.FullName;
            dashboardDefinition.ModifiedById = currentUser?.Id;
            LoadDashboardOwnerNames(dashboardDefinition);
            AssignSubscriptionOwners(dashboardDefinition);
            ApplySecurityFilters(dashboardDefinition);
            ValidateDashboardBeforeSaving(dashboardDefinition);
            EnsureChildIds(dashboardDefinition);

            if (dashboardDefinition.Subscriptions != null)
            {
                if (dashboardDefinition.Subscriptions.Count > 0)
                {
                    subscriptionLogic.RemoveAlertSubscriptionWhenNotHavingAlertModule(dashboardDefinition.Subscriptions);
                }
            }

            Repository.UpdateDashboard(dashboardDefinition, notifyUpdatedDate);
            UpdateSharingCategoriesPermission(dashboardDefinition.Accesses, dashboardDefinition.CategoryId, dashboardDefinition.SubCategoryId, CategoryType.Dashboard, dashboardDefinition.TenantId, dashboardDefinition.IsGlobal);
        }

        /// <summary>
        /// Applies change tracking to three child collections; the lambda names the nested
        /// collection handled with each item (subscription filter fields, part filters). Common
        /// filter fields are not included.
        /// </summary>
        private void UpdateDashboardEntities(DashboardDefinition entity, bool trackChanges = true)
        {
            EntityUtil.UpdateEntity(entity.Accesses, trackChanges);
            EntityUtil.UpdateEntity(entity.Subscriptions, s => s.SubscriptionFilterFields, trackChanges);
            EntityUtil.UpdateEntity(entity.DashboardParts, dp => dp.Filters, trackChanges);
        }

        /// <summary>
        /// Chooses the most specific level: a subcategory wins over a category, and with neither
        /// the message carries only the dashboard name. A missing display name is looked up by id,
        /// e.g. SubCategoryId set and SubCategoryName empty reads the Category row for that id.
        /// </summary>
        private string BuildExistsMessage(DashboardDefinition dashboard)
        {
            var message = "";
            if (dashboard.SubCategoryId != null)
            {
                var subCategoryName = string.IsNullOrEmpty(dashboard.SubCategoryName) ? Repository.Select<Framework.Models.Category>(dashboard.SubCategoryId.Value).Name : dashboard.SubCategoryName;
                message = string.Format(Messages.DashboardExistsInSubCategory, dashboard.Name, subCategoryName);
            }
            else if (dashboard.CategoryId != null)
            {
                var categoryName = string.IsNullOrEmpty(dashboard.CategoryName) ? Repository.Select<Framework.Models.Category>(dashboard.CategoryId.Value).Name : dashboard.CategoryName;
                message = string.Format(Messages.DashboardExistsInCategory, dashboard.Name, categoryName);
            }
            else
            {
                message = string.Format(Messages.DashboardExistsWithoutCategorization, dashboard.Name);
            }

            return message;
        }

        /// <summary>
        /// An id already present is kept and its name ignored. A subcategory is resolved only when
        /// a category id exists, given or just created, and is looked up under that category as
        /// parent. Example: CategoryId null, CategoryName "Sales", SubCategoryName "Q1" first
        /// resolves "Sales", then "Q1" with ParentId set to that new id.
        /// </summary>
        public void EnsureDashboardCategory(DashboardDefinition dashboardDefinition)
        {
            if (!dashboardDefinition.CategoryId.HasValue)
            {
                if (!string.IsNullOrEmpty(dashboardDefinition.CategoryName))
                {
                    dashboardDefinition.CategoryId = GetOrCreateCategory(new Category
                    {
                        Type = CategoryType.Dashboard,
                        Name = dashboardDefinition.CategoryName,
                        TenantId = dashboardDefinition.TenantId,
                        IsGlobal = dashboardDefinition.IsGlobal,
                    }).Id;
                }
            }

            if (dashboardDefinition.CategoryId.HasValue)
            {
                if (!dashboardDefinition.SubCategoryId.HasValue)
                {
                    if (!string.IsNullOrEmpty(dashboardDefinition.SubCategoryName))
                    {
                        dashboardDefinition.SubCategoryId = GetOrCreateCategory(new Category
                        {
                            Type = CategoryType.Dashboard,
                            Name = dashboardDefinition.SubCategoryName,
                            ParentId = dashboardDefinition.CategoryId,
                            TenantId = dashboardDefinition.TenantId,
                            IsGlobal = dashboardDefinition.IsGlobal,
                        }).Id;
                    }
                }
            }
        }

        /// <summary>
        /// Subcategories are matched by parent and name; top-level categories by tenant, name, type
        /// and the global flag. An existing match is returned without any permission check.
        /// </summary>
        private Category GetOrCreateCategory(Category category)
        {
            var dashCategory = category.ParentId != null
                ? Repository.GetSubCategory(category.ParentId, category.Name)
                : Repository.GetCategory(category.TenantId, category.Name, category.Type, category.IsGlobal);

            // Creating a category requires full report and dashboard access or the create-category
            // permission; without either, the call throws before anything is stored.
            if (dashCategory == null)
            {
                // Auth
                if (!AuthorizationService.HasPermission<Permission>(t => t.FullReportAndDashboardAccess || t.Dashboards.DashboardCategoriesSubcategories.CanCreateNewCategory.Value))
                {
                    throw new TelteraException(Messages.Unauthorized);
                }

                // The new category gets a fresh Guid and is stored through AddReportingCategory
                // before being returned, so the caller can use its Id at once.
                dashCategory = new Category
                {
                    Id = Guid.NewGuid(),
                    Name = category.Name,
                    Type = category.Type,
                    TenantId = category.TenantId,
                    ParentId = category.ParentId,
                    IsGlobal = category.IsGlobal
                };
                AddReportingCategory(dashCategory);
            }
            return dashCategory;
        }

        /// <summary>
        /// Every child collection is stamped with the dashboard's id. A null collection is left as
        /// it is.
        /// </summary>
        /// <summary>
        /// A dashboard saved as new keeps none of the ids its children were sent with, so
        /// EnsureChildIds gives every part, part filter, common filter, access and subscription a
        /// new row instead of touching the rows of the dashboard it came from.
        /// </summary>
        private void SetNullIds(DashboardDefinition dashboard)
        {
            dashboard.Accesses?.ForEach(a => a.Id = Guid.Empty);
            // The null check here covers subscription items only; the other collections are walked
            // without one.
            dashboard.Subscriptions?.ForEach(s => { if (s != null) s.Id = Guid.Empty; });
            dashboard.CommonFilterFields?.ForEach(c => c.Id = Guid.Empty);
            dashboard.DashboardParts?.ForEach(dp =>
            {
                dp.Id = Guid.Empty;
                dp.Filters?.ForEach(f => f.Id = Guid.Empty);
            });
        }

        /// <summary>
        /// Each EnsureId callback sets the child's DashboardId from the dashboard. The nested loops
        /// for subscription filter fields and part filters read their parent's Id, so they run only
        /// after EnsureId has handled the parent collection.
        /// </summary>
        private void EnsureChildIds(DashboardDefinition dashboard)
        {
            if (dashboard.Accesses != null)
            {
                EntityUtil.EnsureId(dashboard, dashboard.Accesses, (d, access) => access.DashboardId = d.Id);
            }

            if (dashboard.Subscriptions != null)
            {
                EntityUtil.EnsureId(dashboard, dashboard.Subscriptions, (d, sub) => sub.DashboardId = d.Id);
                dashboard.Subscriptions.ForEach(sub =>
                {
                    // Null subscription entries are skipped by the null-conditional call.
                    sub?.SubscriptionFilterFields.ForEach(f => { f.SubscriptionId = sub.Id; });
                });
            }

            if (dashboard.CommonFilterFields != null)
            {
                EntityUtil.EnsureId(dashboard, dashboard.CommonFilterFields, (d, field) => field.DashboardId = d.Id);
            }

            if (dashboard.DashboardParts != null)
            {
                EntityUtil.EnsureId(dashboard, dashboard.DashboardParts, (d, dp) => dp.DashboardId = d.Id);
                dashboard.DashboardParts.ForEach(dp => { dp?.Filters.ForEach(f => { f.DashboardPartId = dp.Id; }); });
            }
        }

        /// <summary>
        /// The name check comes first; the category check then uses CategoryId, falling back to
        /// SubCategoryId, and fails only when both are null.
        /// </summary>
        private void ValidateDashboardNameAndUniqueness(DashboardDefinition dashboard)
        {
            var modelErrors = new ModelErrors();
            if (string.IsNullOrWhiteSpace(dashboard.Name))
            {
                modelErrors.AddError(() => dashboard.Name, Messages.InvalidDashboarName);
                throw new TelteraModelException(modelErrors);
            }

            var categoryId = dashboard.CategoryId ?? dashboard.SubCategoryId;
            if (categoryId == null)
            {
                modelErrors.AddError(() => dashboard.Name, String.Format(Messages.DashboardAlreadyExist, ExceptionUtil.KeywordString, ExceptionUtil.KeywordString));
                throw new TelteraModelException(modelErrors);
            }

            // Names come from the dashboard when set, otherwise from the first Category row with
            // the matching id.
            var categoryName = !string.IsNullOrEmpty(dashboard.CategoryName) ? dashboard.CategoryName : Repository.SelectByField<Category>(c => c.Id, dashboard.CategoryId).FirstOrDefault().Name;
            var subCategoryName = dashboard.SubCategoryId == null
                ? string.Empty 
                : !string.IsNullOrEmpty(dashboard.SubCategoryName) 
                    ? dashboard.SubCategoryName
                    : Repository.SelectByField<Category>(c => c.Id, dashboard.SubCategoryId).FirstOrDefault().Name;

            // The message names the subcategory when SubCategoryId is set, otherwise the category.
            var existMessage = dashboard.SubCategoryId == null ? 
                string.Format(Messages.DashboardAlreadyExist, categoryName, ExceptionUtil.KeywordString) 
                : string.Format(Messages.DashboardAlreadyExist, subCategoryName, ExceptionUtil.KeywordString);

            // This method always throws: an empty name, a missing category and an existing name
            // each end in a TelteraModelException carrying a single error on Name.
            modelErrors.AddError(() => dashboard.Name, existMessage);
            throw new TelteraModelException(modelErrors);
        }
    }
}
