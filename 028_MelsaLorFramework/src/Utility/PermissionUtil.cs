/*
 * Compares, narrows, widens and combines permission trees for roles and tenants, and trims the
 * category, role and query-source data that a permission points to. The subset checks test a child
 * tree against a parent one, section by section. In each section the parent's tenant group must
 * have TenantAccess Write, and no flag may be on in the child while it is off in the parent. The
 * Modify helpers work differently: they clamp the child in place, keeping a flag only when the
 * parent has it in a Write group, and UpdateFullReportDashboardPermission calls them after
 * switching every report and dashboard right on. Category helpers keep report and dashboard
 * categories under GlobalCategoryKey and LocalCategoryKey roots, insert savable entries and drop
 * entries that are no longer available, while Merge folds several permissions into one by
 * reflection. Many methods change the objects passed to them rather than copying them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Permissions;
using MelsaLor.Framework.Models.Permissions.Access;
using MelsaLor.Framework.Models.Permissions.Dashboards;
using MelsaLor.Framework.Models.Permissions.DataSetup;
using MelsaLor.Framework.Models.Permissions.Emailing;
using MelsaLor.Framework.Models.Permissions.Exporting;
using MelsaLor.Framework.Models.Permissions.Reports;
using MelsaLor.Framework.Models.Permissions.RoleSetup;
using MelsaLor.Framework.Models.Permissions.Scheduling;
using MelsaLor.Framework.Models.Permissions.SystemConfiguration;
using MelsaLor.Framework.Models.Permissions.Systemwide;
using MelsaLor.Framework.Models.Permissions.TenantSetup;
using MelsaLor.Framework.Models.Permissions.UserSetup;

namespace MelsaLor.Framework.Utility
{
    using SystemConfiguration = MelsaLor.Framework.Models.Permissions.SystemConfiguration.SystemConfiguration;
    using DataModel = MelsaLor.Framework.Models.Permissions.DataSetup.DataModel;

    public static partial class PermissionUtil
    {
        /// <summary>
        /// The full access permission.
        /// </summary>
        private static readonly Lazy<Permission> _fullAccess = new Lazy<Permission>(() => new Permission
        {
            // For de-serialize data from client (enum object -> undefined -> can not deserialize)
            SystemAdmin = false,
            FullReportAndDashboardAccess = false,
            DataSetup = new DataSetup
            {
                DataModel = new DataModel
                {
                    Value = false,
                    CustomView = new CustomView
                    {
                        Create = false,
                        Delete = false,
                        Edit = false,
                    }
                },
                AdvancedSettings = new AdvancedSettings
                {
                    Category = false,
                    Others = false,
                }
            },
            UserSetup = new UserSetup
            {
                Actions = new MelsaLor.Framework.Models.Permissions.UserSetup.Actions
                {
                    ConfigureSecurityOptions = false,
                    Create = false,
                    Del = false,
                    Edit = false
                },
                UserRoleAssociation = new UserRoleAssociation
                {
                    Value = false
                }
            },
            TenantSetup = new TenantSetup
            {
                Actions = new MelsaLor.Framework.Models.Permissions.TenantSetup.Actions
                {
                    Create = false,
                    Del = false,
                    Edit = false,
                },
                Permissions = new MelsaLor.Framework.Models.Permissions.TenantSetup.Permissions
                {
                    Value = false
                }
            },
            RoleSetup = new RoleSetup
            {
                Actions = new MelsaLor.Framework.Models.Permissions.RoleSetup.Actions
                {
                    Create = false,
                    Del = false,
                    Edit = false
                },
                DataModelAccess = new DataModelAccess
                {
                    Value = false
                },
                GrantRoleWithFullReportAndDashboardAccess = new GrantRoleWithFullReportAndDashboardAccess
                {
                    Value = false
                },
                Permissions = new MelsaLor.Framework.Models.Permissions.RoleSetup.Permissions
                {
                    Value = false
                }
            },
            Reports = new Reports
            {
                CanCreateNewReport = new CanCreateNewReport
                {
                    Value = false
                },
                DataSources = new DataSources
                {
                    AdvancedDataSources = false
                },
                ReportPartTypes = new ReportPartTypes
                {
                    Chart = false,
                    Form = false,
                    Gauge = false,
                    Map = false
                },
                ReportCategoriesSubcategories = new ReportCategoriesSubcategories
                {
                    CanCreateNewCategory = new MelsaLor.Framework.Models.Permissions.Reports.CanCreateNewCategory
                    {
                        Value = false
                    }
                },
                FieldProperties = new FieldProperties
                {
                    CustomURL = false,
                    EmbeddedJavaScript = false,
                    Subreport = false
                },
                FilterProperties = new FilterProperties
                {
                    FilterLogic = false,
                    CrossFiltering = false
                },
                Actions = new MelsaLor.Framework.Models.Permissions.Reports.Actions
                {
                    ConfigureAccessRights = false,
                    Del = false,
                    Email = false,
                    Exporting = false,
                    OverwriteExistingReport = false,
                    Print = false,
                    RegisterForAlerts = false,
                    Schedule = false,
                    Subscribe = false,
                    UnarchiveReportVersions = false,
                    ViewReportHistory = false
                }
            },
            Dashboards = new Dashboards
            {
                CanCreateNewDashboard = new CanCreateNewDashboard
                {
                    Value = false
                },
                DashboardCategoriesSubcategories = new DashboardCategoriesSubcategories
                {
                    CanCreateNewCategory = new MelsaLor.Framework.Models.Permissions.Dashboards.CanCreateNewCategory
                    {
                        Value = false
                    }
                },
                Actions = new MelsaLor.Framework.Models.Permissions.Dashboards.Actions
                {
                    ConfigureAccessRights = false,
                    Del = false,
                    Email = false,
                    OverwriteExistingDashboard = false,
                    Print = false,
                    Schedule = false,
                    Subscribe = false,
                    Exporting = false
                }
            },
            Scheduling = new Scheduling
            {
                SchedulingScope = new SchedulingScope
                {
                    ExternalUsers = false,
                    SystemUsers = false
                }
            },
            Emailing = new Emailing
            {
                AttachmentType = new AttachmentType
                {
                    Csv = false,
                    Excel = false,
                    Json = false,
                    Definition = false,
                    Pdf = false,
                    Word = false,
                    Xml = false
                },
                DeliveryMethod = new DeliveryMethod
                {
                    Attachment = false,
                    EmbeddedHTML = false,
                    Link = false
                }
            },
            Exporting = new Exporting
            {
                ExportingFormat = new ExportingFormat
                {
                    Csv = false,
                    Excel = false,
                    Xml = false,
                    Json = false,
                    Definition = false,
                    Pdf = false,
                    QueryExecution = false,
                    Word = false
                }
            },
            Systemwide = new Systemwide
            {
                CanSeeSystemMessages = new CanSeeSystemMessages
                {
                    Value = false
                }
            },
            SystemConfiguration = new SystemConfiguration
            {
                ScheduledInstances = new ScheduledInstances
                {
                    Value = false
                }
            }
        });

        /// <summary>
        /// Gets the full access permission.
        /// </summary>
        /// <value>
        /// The full access permission.
        /// </value>
        public static Permission FullAccess
        {
            get
            {
                // The tree is built once, on first read, by the Lazy wrapper, and every flag in it
                // is false. Each read returns that same instance, so any change made through it is
                // seen by all later readers.
                return _fullAccess.Value;
            }
        }

        /// <summary>
        /// Determines whether [is subset of] [the specified parent].
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="child">The child.</param>
        /// <returns>
        ///   <c>true</c> if [is subset of] [the specified parent]; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsSubsetOf(Permission parent, Permission child)
        {
            // A null argument is compared as a new, default Permission, so a null child is tested
            // like an empty one rather than rejected.
            parent = parent ?? new Permission();
            child = child ?? new Permission();
            // The section checks run left to right and the first failure ends the test. The last
            // two conditions require the parent's ScheduledInstances and CanSeeSystemMessages
            // groups to be Write, so a parent with any other TenantAccess there contains no child
            // at all, not even an empty one. Only the parent's TenantAccess values are read; the
            // child's are never compared.
            if (IsDataSetupSubset(parent, child) == false ||
                IsUserSetupSubset(parent, child) == false ||
                IsRoleSetupSubset(parent, child) == false ||
                IsReportsSubset(parent, child) == false ||
                IsDashboardsSubset(parent, child) == false ||
                IsSchedulingSubset(parent, child) == false ||
                IsEmailingSubset(parent, child) == false ||
                IsExportingSubset(parent, child) == false ||
                parent.SystemConfiguration.ScheduledInstances.TenantAccess != TenantAccess.Write ||
                parent.Systemwide.CanSeeSystemMessages.TenantAccess != TenantAccess.Write)
            {
                return false;
            }
            // The same rule applies to every single flag: parent false with child true fails, and
            // every other pair passes. For example, parent true with child false passes, and both
            // false passes.
            if (parent.SystemConfiguration.ScheduledInstances.Value == false && child.SystemConfiguration.ScheduledInstances.Value == true)
            {
                return false;
            }
            if (parent.Systemwide.CanSeeSystemMessages.Value == false && child.Systemwide.CanSeeSystemMessages.Value == true)
            {
                return false;
            }
            // Reached only when every section passed and neither top-level flag is on in the child
            // while off in the parent.
            return true;
        }

        /// <summary>
        /// Gets the accessible field ids.
        /// </summary>
        /// <param name="roles">The roles.</param>
        /// <returns></returns>
        public static List<Guid> GetAccessibleFieldIds(List<Role> roles)
        {
            // A null or empty role list gives an empty list rather than null.
            if (roles != null && roles.Any())
            {
                // Flattens every field of every query source of every role and keeps each field Id
                // once, in order of first appearance. For example, role A with source S1 {f1,f2}
                // and role B with S1 {f2,f3} give [f1,f2,f3].
                return roles.SelectMany(x => x.DeserializedQuerySources.SelectMany(y => y.QuerySourceFields)).Select(x => x.Id).Distinct().ToList();
            }

            return new List<Guid>();
        }

        /// <summary>
        /// Gets the accessible query source fields id.
        /// </summary>
        /// <param name="roles">The roles.</param>
        /// <returns></returns>
        public static Dictionary<Guid, List<Guid>> GetAccessibleQuerySourceFieldsId(List<Role> roles)
        {
            if (roles != null && roles.Any())
            {
                // Query sources are grouped by Id across all roles. Each Id maps to the distinct
                // field Ids of only those entries whose OriginalQuerySourceId is null. For
                // example, S1 from role A (OriginalQuerySourceId null, fields f1) and S1 from role
                // B (OriginalQuerySourceId set, fields f2) give S1 → [f1]. A source that only
                // appears with OriginalQuerySourceId set maps to an empty list.
                return roles.SelectMany(x => x.DeserializedQuerySources).GroupBy(x => x.Id).ToDictionary(x => x.Key, x => x.Where(y => y.OriginalQuerySourceId == null).SelectMany(y => y.QuerySourceFields).Select(y => y.Id).Distinct().ToList());
            }

            // No roles means no keys at all, which differs from a key that maps to an empty list.
            return new Dictionary<Guid, List<Guid>>();
        }

        /// <summary>
        /// Modifies the subset permission.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="child">The child.</param>
        /// <returns></returns>
        public static Permission ModifySubsetPermission(Permission parent, Permission child)
        {
            // Nulls become default Permissions; when child is null, the clamped result is a new
            // object rather than one the caller holds.
            parent = parent ?? new Permission();
            child = child ?? new Permission();
            // The flag survives only if the child has it, the parent has it and the parent's group
            // is Write. For example: child true, parent Value true, TenantAccess Write gives true;
            // parent Value false gives false whatever the access.
            child.SystemConfiguration.ScheduledInstances.Value = child.SystemConfiguration.ScheduledInstances.Value && (parent.SystemConfiguration.ScheduledInstances.Value != false ? parent.SystemConfiguration.ScheduledInstances.TenantAccess == TenantAccess.Write : false);
            // This line reads TenantAccess from CanSeeSystemMessages, as the check in IsSubsetOf
            // does.
            child.Systemwide.CanSeeSystemMessages.Value = child.Systemwide.CanSeeSystemMessages.Value && (parent.Systemwide.CanSeeSystemMessages.Value != false ? parent.Systemwide.CanSeeSystemMessages.TenantAccess == TenantAccess.Write : false);
            // Each section helper writes into the child's own nested objects and returns them, so
            // these assignments store the same objects back. The DataSetup helper also replaces a
            // null CustomView on the parent.
            child.DataSetup = ModifyDataSetupSubsetPermission(parent: parent, child: child);
            child.UserSetup = ModifyUserSetupSubsetPermission(parent: parent, child: child);
            child.RoleSetup = ModifyRoleSetupSubsetPermission(parent: parent, child: child);
            child.Reports = ModifyReportsSubsetPermission(parent: parent, child: child);
            child.Dashboards = ModifyDashboardsSubsetPermission(parent: parent, child: child);
            child.Scheduling = ModifySchedulingSubsetPermission(parent: parent, child: child);
            child.Emailing = ModifyEmailingSubsetPermission(parent: parent, child: child);
            child.Exporting = ModifyExportingSubsetPermission(parent: parent, child: child);
            // The child passed in is returned, now clamped; there is no separate copy.
            return child;
        }

        /// <summary>
        /// Updates the permission of report and dashboard.
        /// </summary>
        /// <param name="tenantPermission">The tenant permission.</param>
        /// <param name="rolePermission">The role permission.</param>
        public static Permission UpdateFullReportDashboardPermission(Permission tenantPermission, Permission rolePermission)
        {
            // A null role permission is replaced by a new default object, which is then returned
            // through the check below.
            rolePermission = rolePermission ?? new Permission();
            // Only a role flagged for full report and dashboard access is widened. Any other role
            // comes back exactly as passed, with no tenant clamp applied.
            if (!rolePermission.FullReportAndDashboardAccess)
            {
                return rolePermission;
            }
            // Report
            rolePermission.Reports.CanCreateNewReport.Value = true;
            // Every report right from here on is switched on whatever the role had before; only
            // the tenant clamp at the end can take any of them back.
            rolePermission.Reports.ReportPartTypes.Chart = true;
            rolePermission.Reports.ReportPartTypes.Form = true;
            rolePermission.Reports.ReportPartTypes.Gauge = true;
            rolePermission.Reports.ReportPartTypes.Map = true;
            rolePermission.Reports.ReportCategoriesSubcategories.CanCreateNewCategory.Value = true;
            rolePermission.Reports.FilterProperties.FilterLogic = true;
            rolePermission.Reports.FilterProperties.CrossFiltering = true;
            rolePermission.Reports.FieldProperties.CustomURL = true;
            rolePermission.Reports.FieldProperties.EmbeddedJavaScript = true;
            rolePermission.Reports.FieldProperties.Subreport = true;
            rolePermission.Reports.Actions.Schedule = true;
            rolePermission.Reports.Actions.Email = true;
            rolePermission.Reports.Actions.ViewReportHistory = true;
            rolePermission.Reports.Actions.Del = true;
            rolePermission.Reports.Actions.RegisterForAlerts = true;
            rolePermission.Reports.Actions.Print = true;
            rolePermission.Reports.Actions.Exporting = true;
            rolePermission.Reports.Actions.UnarchiveReportVersions = true;
            rolePermission.Reports.Actions.OverwriteExistingReport = true;
            rolePermission.Reports.Actions.Subscribe = true;
            rolePermission.Reports.Actions.ConfigureAccessRights = true;
            rolePermission.Reports.DataSources.AdvancedDataSources = true;

            // Dashboard
            rolePermission.Dashboards.CanCreateNewDashboard.Value = true;
            // Dashboard creation, category creation and the listed actions are forced on in the
            // same way as the report rights.
            rolePermission.Dashboards.DashboardCategoriesSubcategories.CanCreateNewCategory.Value = true;
            rolePermission.Dashboards.Actions.Schedule = true;
            rolePermission.Dashboards.Actions.Email = true;
            rolePermission.Dashboards.Actions.Del = true;
            rolePermission.Dashboards.Actions.Subscribe = true;
            rolePermission.Dashboards.Actions.Print = true;
            rolePermission.Dashboards.Actions.Exporting = true;
            rolePermission.Dashboards.Actions.OverwriteExistingDashboard = true;

            // Scheduling.
            rolePermission.Scheduling.SchedulingScope.SystemUsers = true;
            // Both scheduling scopes are opened, so the role may schedule for system and external
            // users unless the tenant clamp removes either one.
            rolePermission.Scheduling.SchedulingScope.ExternalUsers = true;

            // Emailing.
            rolePermission.Emailing.DeliveryMethod.Link = true;
            // All three delivery methods and, below, every attachment type are switched on.
            rolePermission.Emailing.DeliveryMethod.EmbeddedHTML = true;
            rolePermission.Emailing.DeliveryMethod.Attachment = true;
            rolePermission.Emailing.AttachmentType.Word = true;
            rolePermission.Emailing.AttachmentType.Excel = true;
            rolePermission.Emailing.AttachmentType.Pdf = true;
            rolePermission.Emailing.AttachmentType.Csv = true;
            rolePermission.Emailing.AttachmentType.Xml = true;
            rolePermission.Emailing.AttachmentType.Json = true;
            rolePermission.Emailing.AttachmentType.Definition = true;

            // Exporting
            rolePermission.Exporting.ExportingFormat.Word = true;
            // Every export format, including QueryExecution and Definition, is switched on.
            rolePermission.Exporting.ExportingFormat.Excel = true;
            rolePermission.Exporting.ExportingFormat.Pdf = true;
            rolePermission.Exporting.ExportingFormat.Csv = true;
            rolePermission.Exporting.ExportingFormat.Xml = true;
            rolePermission.Exporting.ExportingFormat.Json = true;
            rolePermission.Exporting.ExportingFormat.Definition = true;
            rolePermission.Exporting.ExportingFormat.QueryExecution = true;

            // Update tenant permission, for assure do not grant permission larger than tenant one.
            if (tenantPermission != null)
            {
                // Each helper ANDs the role's flags with the tenant's flags and requires the
                // tenant group to be Write, so each flag set above ends equal to the tenant's flag
                // in a Write group. For example, a tenant with Pdf export on but ExportingFormat
                // TenantAccess not Write leaves the role's Pdf false. With a null tenant, all the
                // flags set above stay true.
                rolePermission.Reports = ModifyReportsSubsetPermission(parent: tenantPermission, child: rolePermission);
                rolePermission.Dashboards = ModifyDashboardsSubsetPermission(parent: tenantPermission, child: rolePermission);
                rolePermission.Scheduling = ModifySchedulingSubsetPermission(parent: tenantPermission, child: rolePermission);
                rolePermission.Emailing = ModifyEmailingSubsetPermission(parent: tenantPermission, child: rolePermission);
                rolePermission.Exporting = ModifyExportingSubsetPermission(parent: tenantPermission, child: rolePermission);
            }

            // The same object is returned, widened and possibly clamped.
            return rolePermission;
        }
        /// <summary>
        /// Adds the savable reporting categories.
        /// </summary>
        /// <param name="permission">The permission.</param>
        /// <param name="insertingCategory">The inserting category.</param>
        /// <param name="savable">if set to <c>true</c> [savable].</param>
        /// <returns></returns>
        public static Permission AddSavableReportingCategories(Permission permission, Category insertingCategory, bool savable = true)
        {
            // A global category is always inserted as savable, even when the caller passes false.
            if (insertingCategory.IsGlobal)
                savable = true;
            // The Dashboard type selects the dashboard tree; any other type selects the report
            // tree.
            var categories = insertingCategory.Type == CategoryType.Dashboard ? permission.Dashboards.DashboardCategoriesSubcategories.CategoryAccessibility.Categories :
                permission.Reports.ReportCategoriesSubcategories.CategoryAccessibility.Categories;

            // InsertCategory changes this list in place and may add a root to it, so the
            // permission sees the change even though the returned reference is only kept in the
            // local variable.
            categories = InsertCategory(categories, insertingCategory, savable);
            // Returns the same instance that was passed in, now holding the inserted or upgraded
            // category.
            return permission;
        }

        /// <summary>
        /// Check Adding Savable Reporting Categories
        /// </summary>
        /// <param name="permission">The permission.</param>
        /// <param name="insertingCategory">The inserting category.</param>
        /// <param name="savable">if set to <c>true</c> [savable].</param>
        public static bool CheckNeedUpdateReportingCategories(Permission permission, Category insertingCategory, bool savable = true)
        {
            // This empty list is only a start value; one of the two branches below always replaces
            // it.
            var categories = new List<Category>();
            // A null permission is searched as a default one, so the answer depends only on what a
            // new Permission holds.
            permission = permission ?? new Permission();

            // The category type picks the tree to search, using the same split as
            // AddSavableReportingCategories.
            if (insertingCategory.Type == CategoryType.Dashboard)
            {
                categories = permission.Dashboards.DashboardCategoriesSubcategories.CategoryAccessibility.Categories;
            }
            else
            {
                categories = permission.Reports.ReportCategoriesSubcategories.CategoryAccessibility.Categories;
            }
            // check categoryID == Global or Local
            if (insertingCategory.IsGlobal)
            {
                // For a global category the search moves into the children of the
                // GlobalCategoryKey root. When that root is missing, the SubCategories of a new
                // Category are searched instead.
                categories = (categories.FirstOrDefault(x => x.Id == TelteraKey.GlobalCategoryKey) ?? new Category()).SubCategories;
            }
            else
            {
                // For a local category the search moves into the children of the LocalCategoryKey
                // root when that root exists. Otherwise the top-level list itself is searched, so
                // lists without roots still match.
                var tmpCategories = categories.FirstOrDefault(x => x.Id == TelteraKey.LocalCategoryKey);
                if (tmpCategories != null)
                {
                    categories = tmpCategories.SubCategories;
                }
            }

            // check exists category already
            if (insertingCategory.ParentId == null) // is  Parent Category
            {
                // A top-level category needs an update when it is absent from the searched level.
                var tmpCategoriesParent = categories.FirstOrDefault(x => x.Id == insertingCategory.Id);
                if (tmpCategoriesParent == null)
                {
                    return true;
                }
                // A present category needs an update only when savable is requested and the entry
                // is not yet savable. A request with savable false never triggers an update for an
                // entry that already exists.
                if (savable && !tmpCategoriesParent.Savable)
                {
                    return true;
                }
            }
            else // is subCategory
            {
                // A sub category with an empty Id is always reported as needing an update.
                if (insertingCategory.Id == Guid.Empty)
                {
                    return true;
                }
                // The parent is looked up one level below the root. When the parent is not found,
                // nothing is reported and the method falls through to false.
                var tmpCategoriesParent = categories.FirstOrDefault(x => x.Id == insertingCategory.ParentId);
               if(tmpCategoriesParent != null){
                    // Example: parent P holds sub categories [s1]. Inserting s2 under P gives
                    // true; inserting s1 with savable true gives true only if s1 is not yet
                    // savable.
                    var tmpSubCategories = tmpCategoriesParent.SubCategories.FirstOrDefault(x => x.Id == insertingCategory.Id);
                    if (tmpSubCategories == null)
                    {
                        return true;
                    }
                    // As for top-level entries, savable false never forces an update of an
                    // existing sub category.
                    if(savable){
                        if (!tmpSubCategories.Savable)
                        {
                            return true;
                        }
                    }
               }
       
            }

            // The category is already present at the required savable level, or its parent is
            // missing.
            return false;
        }

        /// <summary>
        /// Returns the permission unchanged when the check finds nothing to do; otherwise it
        /// returns the same instance after inserting the category.
        /// </summary>
        public static Permission UpdateSavableReportingCategories(Permission permission, Category updatingCategory, bool savable = true)
        {
            // When an update is needed, the insert is made with the savable value that was passed
            // for the check; a global category is still forced to savable inside
            // AddSavableReportingCategories.
            var needToReBuild = CheckNeedUpdateReportingCategories(permission, updatingCategory, savable);
            // The insert only happens when the check reports that the category is absent or not
            // savable enough.
            if (needToReBuild)
            {
                permission = AddSavableReportingCategories(permission, updatingCategory, savable);
            }

            // In both cases the object passed in is returned; the method never creates a new
            // Permission from a non-null one.
            return permission;
        }

        /// <summary>
        /// Removes the obsolete permission data.
        /// </summary>
        /// <param name="permission">The permission.</param>
        /// <param name="availableReportCategories">The available report categories.</param>
        /// <param name="availableDashboardCategories">The available dashboard categories.</param>
        /// <param name="availableRoleDetails">The available role details.</param>
        /// <returns></returns>
        public static Permission RemoveObsoletePermissionData(Permission permission, List<Category> availableReportCategories = null, List<Category> availableDashboardCategories = null, List<RoleDetail> availableRoleDetails = null)
        {
            // Every null argument becomes an empty value. With the default empty available lists,
            // the pruning below removes nearly every reference.
            permission = permission ?? new Permission();
            availableReportCategories = availableReportCategories ?? new List<Category>();
            availableDashboardCategories = availableDashboardCategories ?? new List<Category>();
            availableRoleDetails = availableRoleDetails ?? new List<RoleDetail>();

            // A null category list is treated as empty before pruning, and the result is written
            // back to the permission.
            var reportCategories = permission.Reports.ReportCategoriesSubcategories.CategoryAccessibility.Categories ?? new List<Category>();
            // BuildCategories first puts the list under a root and then drops categories whose Id
            // is not in the available list. With no available categories, every category under a
            // root is removed except those with an empty Id.
            permission.Reports.ReportCategoriesSubcategories.CategoryAccessibility.Categories = BuildCategories(availableCategories: availableReportCategories, permissionCategories: reportCategories);

            var dashboardCategories = permission.Dashboards.DashboardCategoriesSubcategories.CategoryAccessibility.Categories ?? new List<Category>();
            permission.Dashboards.DashboardCategoriesSubcategories.CategoryAccessibility.Categories = BuildCategories(availableCategories: availableDashboardCategories, permissionCategories: dashboardCategories);

            // The access limits keep only the roles found in availableRoleDetails, and within them
            // only the users that the matching available role still has.
            var accessLimits = permission.Access.AccessLimits.Value ?? new List<RoleDetail>();
            permission.Access.AccessLimits.Value = BuildRoleDetails(availableRoles: availableRoleDetails, permissionRoles: accessLimits);

            // Default access entries are filtered by available role Ids or user Ids, depending on
            // their AssignedType. Everyone entries always stay.
            var accessDefaults = permission.Access.AccessDefaults.Value ?? new List<UserPermission>();
            permission.Access.AccessDefaults.Value = BuildUserRight(availableRoles: availableRoleDetails, permissionUsers: accessDefaults);

            // The scheduling limits are pruned with the same role-and-user rule as the access
            // limits.
            var schedulingLimits = permission.Scheduling.SchedulingLimits.Value ?? new List<RoleDetail>();
            permission.Scheduling.SchedulingLimits.Value = BuildRoleDetails(availableRoles: availableRoleDetails, permissionRoles: schedulingLimits);

            // The permission passed in is changed in place and returned.
            return permission;
        }

        /// <summary>
        /// Runs the in admin context.
        /// </summary>
        /// <param name="action">The action.</param>
        public static void RunInAdminContext(Action action)
        {
            // The current principal is saved before the swap so that it can be put back
            // afterwards.
            var backupPrincipal = Thread.CurrentPrincipal;
            // The admin context carries only a user whose UserName is the system admin name; no
            // other user data is set.
            var userContext = new UserContext
            {
                CurrentUser = new User
                {
                    UserName = SystemUsers.AdminName
                }
            };
            // Thread.CurrentPrincipal applies to the calling thread, so the action sees the admin
            // identity while it runs there.
            Thread.CurrentPrincipal = userContext;
            // The try/finally pairs the swap with its restore, whatever the action does.
            try
            {
                action();
            }
            finally
            {
                // The saved principal is restored even when the action throws, and the exception
                // then continues to the caller.
                Thread.CurrentPrincipal = backupPrincipal;
            }
        }

        #region Private Functions
        #region Merge permission
        /// <summary>
        /// Merges the accesses.
        /// </summary>
        /// <param name="accesses">The accesses.</param>
        /// <returns></returns>
        private static Access MergeAccesses(List<Access> accesses)
        {
            // Builds a fresh Access from the limits and defaults of all the given accesses; the
            // input lists themselves are not merged in place.
            var mergedAccess = new Access();
            // Accesses whose AccessLimits list is null are skipped, and the remaining role detail
            // lists are merged by role Id.
            var accessLimits = accesses.Where(x => x.AccessLimits.Value != null).Select(x => x.AccessLimits.Value).ToList();
            mergedAccess.AccessLimits.Value = MergeRoleDetails(accessLimits);

            // This is a lazy query over every default entry; it runs once for the ForEach below
            // and again when the entries are split per accessor.
            var userPermissions = accesses.Where(x => x.AccessDefaults.Value != null).SelectMany(x => x.AccessDefaults.Value);
            // Everyone entries get a single Guid.Empty accessor so that all Everyone grants fall
            // into one group. This writes into the input objects, which keep that accessor after
            // the merge.
            userPermissions.Where(x => x.AssignedType == AssignedType.Everyone).ToList().ForEach(x => x.Accessors = new List<Guid> { Guid.Empty });

            // Each entry is split into one UserPermission per accessor. For example, an entry with
            // accessors [r1,r2] becomes two entries with the same rights. The split runs after the
            // ForEach, so Everyone entries appear with their Guid.Empty accessor.
            var accessorPermissions = userPermissions.SelectMany(x => x.Accessors.Select(accessor => new UserPermission
            {
                AssignedType = x.AssignedType,
                Accessors = new List<Guid> { accessor },
                ReportAccessRightId = x.ReportAccessRightId,
                DashboardAccessRightId = x.DashboardAccessRightId
            }));
            // Entries are grouped by accessor alone, so the AssignedType of the first entry for an
            // accessor is the one that is kept.
            var groupedPermissions = accessorPermissions.GroupBy(x => x.Accessors.First());
            var mergedPermissions = new List<UserPermission>();
            foreach (var group in groupedPermissions)
            {
                // The first entry of the group is the seed, and it is compared with itself first
                // without change. Because the split created new objects, changing the seed does
                // not touch the inputs.
                var mergedPermission = group.First();
                // The loop keeps, for each of the two rights, the one with the smallest Priority
                // value found in the group.
                foreach (var userPermission in group)
                {
                    if (userPermission.DashboardAccessRightId.HasValue)
                    {
                        // A seed without a right takes the first right found in a later entry.
                        if (!mergedPermission.DashboardAccessRightId.HasValue || DashboardAccessRight.Priority[userPermission.DashboardAccessRightId.Value] < DashboardAccessRight.Priority[mergedPermission.DashboardAccessRightId.Value])
                        {
                            mergedPermission.DashboardAccessRightId = userPermission.DashboardAccessRightId;
                        }
                    }

                    // An entry replaces the report right only when its Priority number is strictly
                    // lower, so ties keep the earlier right. For example, priorities 3 and then 1
                    // end with the right whose priority is 1.
                    if (userPermission.ReportAccessRightId.HasValue)
                    {
                        if (!mergedPermission.ReportAccessRightId.HasValue || ReportAccessRight.Priority[userPermission.ReportAccessRightId.Value] < ReportAccessRight.Priority[mergedPermission.ReportAccessRightId.Value])
                        {
                            mergedPermission.ReportAccessRightId = userPermission.ReportAccessRightId;
                        }
                    }
                }

                // One merged entry is added per accessor, in order of first appearance.
                mergedPermissions.Add(mergedPermission);
            }

            // The merged Everyone entry goes back to an empty Accessors list, the form in which
            // Everyone grants are stored.
            mergedPermissions.Where(x => x.AssignedType == AssignedType.Everyone).ToList().ForEach(x => x.Accessors = new List<Guid>());
            mergedAccess.AccessDefaults.Value = mergedPermissions;
            return mergedAccess;
        }

        /// <summary>
        /// Merges the categories.
        /// </summary>
        /// <param name="categoryLists">The category lists.</param>
        /// <returns></returns>
        private static List<Category> MergeCategories(List<List<Category>> categoryLists)
        {
            // A null list or one with no lists gives an empty result.
            if (categoryLists == null || categoryLists.Count == 0)
            {
                return new List<Category>();
            }

            // All lists are flattened, so roots and root-less entries from every role are merged
            // together.
            var categories = categoryLists.SelectMany(x => x).ToList();
            // Every GlobalCategoryKey root from any list is collected; their children are merged
            // below.
            var globalCategories = categories.Where(x => x.Id == TelteraKey.GlobalCategoryKey).ToList();
            var localCategories = categories.Where(x => x.Id == TelteraKey.LocalCategoryKey).ToList();
            // A synthetic local root collects every top-level entry that is neither root key, so
            // categories listed without a root are merged as local ones.
            localCategories.Add(new Category
            {
                Id = TelteraKey.LocalCategoryKey,
                IsGlobal = false,
                SubCategories = categories.Where(x => x.Id != TelteraKey.GlobalCategoryKey && x.Id != TelteraKey.LocalCategoryKey).ToList()
            });

            // The children of all roots with the same key are pooled before merging by Id.
            var globalSubCategories = globalCategories.SelectMany(x => x.SubCategories).ToList();
            var localSubCategories = localCategories.SelectMany(x => x.SubCategories).ToList();
            // The merged global children are marked global and the local ones not global,
            // including at deeper levels.
            globalSubCategories = MergeCategories(globalSubCategories, true);
            localSubCategories = MergeCategories(localSubCategories, false);

            var mergedCategories = new List<Category>();
            // A root is emitted only when it has children, and the global root always comes first.
            // For example, [Global{g1}] and [c1] give [Global{g1}, Local{c1}].
            if (globalSubCategories.Count > 0)
            {
                mergedCategories.Add(new Category
                {
                    Id = TelteraKey.GlobalCategoryKey,
                    IsGlobal = true,
                    SubCategories = globalSubCategories
                });
            }

            if (localSubCategories.Count > 0)
            {
                mergedCategories.Add(new Category
                {
                    Id = TelteraKey.LocalCategoryKey,
                    IsGlobal = false,
                    SubCategories = localSubCategories
                });
            }

            // Holds zero, one or two roots; empty roots are not kept.
            return mergedCategories;
        }

        /// <summary>
        /// Merges the sub categories of one root: entries with the same Id become one, savable if any of them is,
        /// and their own sub categories are merged the same way.
        /// </summary>
        /// <param name="categories">The categories.</param>
        /// <param name="isGlobal">if set to <c>true</c> [is global].</param>
        /// <returns></returns>
        private static List<Category> MergeCategories(List<Category> categories, bool isGlobal)
        {
            // Entries are grouped by Id, and groups keep the order in which each Id first appears.
            return categories.GroupBy(x => x.Id).Select(group =>
            {
                // The shallow copy takes every other field from the first entry. SubCategories is
                // replaced below, so the source list objects are not changed through it.
                var merged = (Category)group.First().ShallowCopy();
                merged.IsGlobal = isGlobal;
                // The merged entry is savable when any duplicate is. For example, c1 unsavable in
                // one role and savable in another gives a savable c1.
                merged.Savable = group.Any(x => x.Savable);
                // Null child lists count as empty. The recursion stops at entries that have no
                // children.
                merged.SubCategories = MergeCategories(group.SelectMany(x => x.SubCategories ?? new List<Category>()).ToList(), isGlobal);
                return merged;
            }).ToList();
        }

        /// <summary>
        /// Inserts the category under the Global or Local root of the list (the root is added to the same list
        /// when missing). A sub category goes under its parent and is skipped when the parent is absent.
        /// </summary>
        /// <param name="categories">The categories.</param>
        /// <param name="insertingCategory">The inserting category.</param>
        /// <param name="savable">if set to <c>true</c> [savable].</param>
        /// <returns></returns>
        private static List<Category> InsertCategory(List<Category> categories, Category insertingCategory, bool savable)
        {
            // The root is chosen by the inserting category's IsGlobal flag.
            var rootId = insertingCategory.IsGlobal ? TelteraKey.GlobalCategoryKey : TelteraKey.LocalCategoryKey;
            var root = categories.FirstOrDefault(x => x.Id == rootId);
            if (root == null)
            {
                // The new root copies Type and TenantId from the inserting category and is added
                // to the caller's own list.
                root = new Category { Id = rootId, IsGlobal = insertingCategory.IsGlobal, Type = insertingCategory.Type, TenantId = insertingCategory.TenantId };
                categories.Add(root);
            }

            var siblings = root.SubCategories;
            // A sub category is looked up only one level below the root; deeper parents are not
            // searched.
            if (insertingCategory.ParentId != null)
            {
                var parent = siblings.FirstOrDefault(x => x.Id == insertingCategory.ParentId);
                if (parent == null)
                {
                    // With no parent, nothing is inserted and no error is raised. A missing root
                    // may still have been added above.
                    return categories;
                }
                siblings = parent.SubCategories;
            }

            // An entry with the same Id at the target level is reused instead of being added a
            // second time.
            var existing = siblings.FirstOrDefault(x => x.Id == insertingCategory.Id);
            if (existing == null)
            {
                // The copy starts unsavable so that the line below alone sets its savable state.
                existing = (Category)insertingCategory.ShallowCopy();
                existing.Savable = false;
                siblings.Add(existing);
            }
            // The Savable flag is only ever raised, never lowered. For example, an existing
            // savable entry with savable false stays savable, and a new entry with savable false
            // stays unsavable.
            existing.Savable = existing.Savable || savable;
            return categories;
        }

        /// <summary>
        /// Merges the role details.
        /// </summary>
        /// <param name="roleDetailLists">The role detail lists.</param>
        /// <returns></returns>
        private static List<RoleDetail> MergeRoleDetails(List<List<RoleDetail>> roleDetailLists)
        {
            var mergedRoleDetails = new List<RoleDetail>();
            // Role detail lists are flattened across all sources before grouping.
            var roleDetails = roleDetailLists.SelectMany(x => x);
            // One merged role detail is produced per role Id, in order of first appearance.
            var groupedRoleDetails = roleDetails.GroupBy(x => x.Id);
            foreach (var group in groupedRoleDetails)
            {
                // The name is taken from the first entry with that Id; later names are ignored.
                var roleDetail = new RoleDetail
                {
                    Id = group.Key,
                    Name = group.First().Name
                };
                mergedRoleDetails.Add(roleDetail);

                // The users of every duplicate of the role are pooled.
                var users = group.ToList().SelectMany(x => x.Users);
                // Users are kept once per Id, with the first occurrence winning. For example,
                // [u1,u2] and [u2,u3] give [u1,u2,u3].
                roleDetail.Users = users.GroupBy(x => x.Id).Select(x => x.First()).ToList();
            }

            // A new list is returned; the role and user lists passed in are not changed.
            return mergedRoleDetails;
        }
        #endregion

        #region Is permission subset of others
        /// <summary>
        /// Determines whether [is data setup subset] [the specified parent].
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="child">The child.</param>
        /// <returns>
        ///   <c>true</c> if [is data setup subset] [the specified parent]; otherwise, <c>false</c>.
        /// </returns>
        private static bool IsDataSetupSubset(Permission parent, Permission child)
        {
            // The parent's three DataSetup groups must all have TenantAccess Write; otherwise no
            // child is a subset.
            if (parent.DataSetup.DataModel.TenantAccess != TenantAccess.Write ||
                parent.DataSetup.DataModel.CustomView.TenantAccess != TenantAccess.Write ||
                parent.DataSetup.AdvancedSettings.TenantAccess != TenantAccess.Write)
            {
                return false;
            }

            // check restrict authorize
            if (parent.DataSetup.DataModel.Value == false)
            {
                if (child.DataSetup.DataModel.Value == true)
                {
                    return false;
                }
            }

            // A null CustomView on either side is replaced with a default one and written back, so
            // this check changes the objects it is given.
            parent.DataSetup.DataModel.CustomView = parent.DataSetup.DataModel.CustomView ?? new CustomView();
            child.DataSetup.DataModel.CustomView = child.DataSetup.DataModel.CustomView ?? new CustomView();

            // Each flag follows the same rule: fail only when the parent has it off and the child
            // has it on.
            if (parent.DataSetup.DataModel.CustomView.Create == false)
            {
                if (child.DataSetup.DataModel.CustomView.Create == true)
                {
                    return false;
                }
            }

            if (parent.DataSetup.DataModel.CustomView.Edit == false)
            {
                if (child.DataSetup.DataModel.CustomView.Edit == true)
                {
                    return false;
                }
            }

            if (parent.DataSetup.DataModel.CustomView.Delete == false)
            {
                if (child.DataSetup.DataModel.CustomView.Delete == true)
                {
                    return false;
                }
            }

            if (parent.DataSetup.AdvancedSettings.Category == false)
            {
                if (child.DataSetup.AdvancedSettings.Category == true)
                {
                    return false;
                }
            }

            if (parent.DataSetup.AdvancedSettings.Others == false)
            {
                if (child.DataSetup.AdvancedSettings.Others == true)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Determines whether [is user setup subset] [the specified parent].
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="child">The child.</param>
        /// <returns>
        ///   <c>true</c> if [is user setup subset] [the specified parent]; otherwise, <c>false</c>.
        /// </returns>
        private static bool IsUserSetupSubset(Permission parent, Permission child)
        {
            // Both UserSetup groups of the parent must be Write before any flag is compared.
            if (parent.UserSetup.Actions.TenantAccess != TenantAccess.Write ||
                parent.UserSetup.UserRoleAssociation.TenantAccess != TenantAccess.Write)
            {
                return false;
            }

            // Create, Edit, Del, ConfigureSecurityOptions and the role association are each
            // compared with the same off-versus-on rule.
            if (parent.UserSetup.Actions.Create == false)
            {
                if (child.UserSetup.Actions.Create == true)
                {
                    return false;
                }
            }

            if (parent.UserSetup.Actions.Edit == false)
            {
                if (child.UserSetup.Actions.Edit == true)
                {
                    return false;
                }
            }

            if (parent.UserSetup.Actions.Del == false)
            {
                if (child.UserSetup.Actions.Del == true)
                {
                    return false;
                }
            }

            if (parent.UserSetup.Actions.ConfigureSecurityOptions == false)
            {
                if (child.UserSetup.Actions.ConfigureSecurityOptions == true)
                {
                    return false;
                }
            }

            if (parent.UserSetup.UserRoleAssociation.Value == false)
            {
                if (child.UserSetup.UserRoleAssociation.Value == true)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Determines whether [is tenant setup subset] [the specified parent].
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="child">The child.</param>
        /// <returns>
        ///   <c>true</c> if [is tenant setup subset] [the specified parent]; otherwise, <c>false</c>.
        /// </returns>
        private static bool IsTenantSetupSubset(Permission parent, Permission child)
        {
            // Unlike the other section checks, this one reads no TenantAccess and only compares
            // the four flags.
            if (parent.TenantSetup.Actions.Create == false)
            {
                if (child.TenantSetup.Actions.Create == true)
                {
                    return false;
                }
            }

            if (parent.TenantSetup.Actions.Edit == false)
            {
                if (child.TenantSetup.Actions.Edit == true)
                {
                    return false;
                }
            }

            if (parent.TenantSetup.Actions.Del == false)
            {
                if (child.TenantSetup.Actions.Del == true)
                {
                    return false;
                }
            }

            if (parent.TenantSetup.Permissions.Value == false)
            {
                if (child.TenantSetup.Permissions.Value == true)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Determines whether [is role setup subset] [the specified parent].
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="child">The child.</param>
        /// <returns>
        ///   <c>true</c> if [is role setup subset] [the specified parent]; otherwise, <c>false</c>.
        /// </returns>
        private static bool IsRoleSetupSubset(Permission parent, Permission child)
        {
            // All four RoleSetup groups of the parent must be Write.
            if (parent.RoleSetup.Actions.TenantAccess != TenantAccess.Write ||
                parent.RoleSetup.DataModelAccess.TenantAccess != TenantAccess.Write ||
                parent.RoleSetup.Permissions.TenantAccess != TenantAccess.Write ||
                parent.RoleSetup.GrantRoleWithFullReportAndDashboardAccess.TenantAccess != TenantAccess.Write)
            {
                return false;
            }

            // The Actions, DataModelAccess, Permissions and full-access grant flags each use the
            // off-versus-on rule.
            if (parent.RoleSetup.Actions.Create == false)
            {
                if (child.RoleSetup.Actions.Create == true)
                {
                    return false;
                }
            }

            if (parent.RoleSetup.Actions.Edit == false)
            {
                if (child.RoleSetup.Actions.Edit == true)
                {
                    return false;
                }
            }

            if (parent.RoleSetup.Actions.Del == false)
            {
                if (child.RoleSetup.Actions.Del == true)
                {
                    return false;
                }
            }

            if (parent.RoleSetup.DataModelAccess.Value == false)
            {
                if (child.RoleSetup.DataModelAccess.Value == true)
                {
                    return false;
                }
            }

            if (parent.RoleSetup.Permissions.Value == false)
            {
                if (child.RoleSetup.Permissions.Value == true)
                {
                    return false;
                }
            }

            if (parent.RoleSetup.GrantRoleWithFullReportAndDashboardAccess.Value == false)
            {
                if (child.RoleSetup.GrantRoleWithFullReportAndDashboardAccess.Value == true)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Determines whether [is reports subset] [the specified parent].
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="child">The child.</param>
        /// <returns>
        ///   <c>true</c> if [is reports subset] [the specified parent]; otherwise, <c>false</c>.
        /// </returns>
        private static bool IsReportsSubset(Permission parent, Permission child)
        {
            // The parent's seven Reports groups must all be Write before any report flag is
            // compared.
            if (parent.Reports.ReportPartTypes.TenantAccess != TenantAccess.Write ||
                parent.Reports.FilterProperties.TenantAccess != TenantAccess.Write ||
                parent.Reports.FieldProperties.TenantAccess != TenantAccess.Write ||
                parent.Reports.Actions.TenantAccess != TenantAccess.Write ||
                parent.Reports.CanCreateNewReport.TenantAccess != TenantAccess.Write ||
                parent.Reports.ReportCategoriesSubcategories.CanCreateNewCategory.TenantAccess != TenantAccess.Write ||
                parent.Reports.DataSources.TenantAccess != TenantAccess.Write)
            {
                return false;
            }

            // From here on, every report flag uses the rule that a child may not have a right the
            // parent lacks.
            if (parent.Reports.CanCreateNewReport.Value == false)
            {
                if (child.Reports.CanCreateNewReport.Value == true)
                {
                    return false;
                }
            }

            if (parent.Reports.ReportPartTypes.Chart == false)
            {
                if (child.Reports.ReportPartTypes.Chart == true)
                {
                    return false;
                }
            }

            if (parent.Reports.ReportPartTypes.Form == false)
            {
                if (child.Reports.ReportPartTypes.Form == true)
                {
                    return false;
                }
            }

            if (parent.Reports.ReportPartTypes.Gauge == false)
            {
                if (child.Reports.ReportPartTypes.Gauge == true)
                {
                    return false;
                }
            }

            if (parent.Reports.ReportPartTypes.Map == false)
            {
                if (child.Reports.ReportPartTypes.Map == true)
                {
                    return false;
                }
            }

            if (parent.Reports.ReportCategoriesSubcategories.CanCreateNewCategory.Value == false)
            {
                if (child.Reports.ReportCategoriesSubcategories.CanCreateNewCategory.Value == true)
                {
                    return false;
                }
            }

            if (parent.Reports.FilterProperties.FilterLogic == false)
            {
                if (child.Reports.FilterProperties.FilterLogic == true)
                {
                    return false;
                }
            }

            if (parent.Reports.FilterProperties.CrossFiltering == false)
            {
                if (child.Reports.FilterProperties.CrossFiltering == true)
                {
                    return false;
                }
            }

            if (parent.Reports.FieldProperties.CustomURL == false)
            {
                if (child.Reports.FieldProperties.CustomURL == true)
                {
                    return false;
                }
            }

            if (parent.Reports.FieldProperties.EmbeddedJavaScript == false)
            {
                if (child.Reports.FieldProperties.EmbeddedJavaScript == true)
                {
                    return false;
                }
            }

            if (parent.Reports.FieldProperties.Subreport == false)
            {
                if (child.Reports.FieldProperties.Subreport == true)
                {
                    return false;
                }
            }

            if (parent.Reports.Actions.Schedule == false)
            {
                if (child.Reports.Actions.Schedule == true)
                {
                    return false;
                }
            }

            if (parent.Reports.Actions.Email == false)
            {
                if (child.Reports.Actions.Email == true)
                {
                    return false;
                }
            }

            if (parent.Reports.Actions.ViewReportHistory == false)
            {
                if (child.Reports.Actions.ViewReportHistory == true)
                {
                    return false;
                }
            }

            if (parent.Reports.Actions.Del == false)
            {
                if (child.Reports.Actions.Del == true)
                {
                    return false;
                }
            }

            if (parent.Reports.Actions.RegisterForAlerts == false)
            {
                if (child.Reports.Actions.RegisterForAlerts == true)
                {
                    return false;
                }
            }

            if (parent.Reports.Actions.Print == false)
            {
                if (child.Reports.Actions.Print == true)
                {
                    return false;
                }
            }

            if (parent.Reports.Actions.UnarchiveReportVersions == false)
            {
                if (child.Reports.Actions.UnarchiveReportVersions == true)
                {
                    return false;
                }
            }

            if (parent.Reports.Actions.OverwriteExistingReport == false)
            {
                if (child.Reports.Actions.OverwriteExistingReport == true)
                {
                    return false;
                }
            }

            if (parent.Reports.Actions.Subscribe == false)
            {
                if (child.Reports.Actions.Subscribe == true)
                {
                    return false;
                }
            }

            if (parent.Reports.Actions.ConfigureAccessRights == false)
            {
                if (child.Reports.Actions.ConfigureAccessRights == true)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Determines whether [is dashboards subset] [the specified parent].
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="child">The child.</param>
        /// <returns>
        ///   <c>true</c> if [is dashboards subset] [the specified parent]; otherwise, <c>false</c>.
        /// </returns>
        private static bool IsDashboardsSubset(Permission parent, Permission child)
        {
            // The parent's three Dashboards groups must all be Write.
            if (parent.Dashboards.Actions.TenantAccess != TenantAccess.Write ||
                parent.Dashboards.CanCreateNewDashboard.TenantAccess != TenantAccess.Write ||
                parent.Dashboards.DashboardCategoriesSubcategories.CanCreateNewCategory.TenantAccess != TenantAccess.Write)
            {
                return false;
            }

            if (parent.Dashboards.CanCreateNewDashboard.Value == false)
            {
                if (child.Dashboards.CanCreateNewDashboard.Value == true)
                {
                    return false;
                }
            }

            if (parent.Dashboards.DashboardCategoriesSubcategories.CanCreateNewCategory.Value == false)
            {
                if (child.Dashboards.DashboardCategoriesSubcategories.CanCreateNewCategory.Value == true)
                {
                    return false;
                }
            }

            if (parent.Dashboards.Actions.Schedule == false)
            {
                if (child.Dashboards.Actions.Schedule == true)
                {
                    return false;
                }
            }

            // This is the same rule written as a single condition.
            if (parent.Dashboards.Actions.Email == false && child.Dashboards.Actions.Email == true)
            {
                return false;
            }

            if (parent.Dashboards.Actions.Del == false)
            {
                if (child.Dashboards.Actions.Del == true)
                {
                    return false;
                }
            }

            if (parent.Dashboards.Actions.Subscribe == false && child.Dashboards.Actions.Subscribe == true)
            {
                return false;
            }

            if (parent.Dashboards.Actions.Print == false)
            {
                if (child.Dashboards.Actions.Print == true)
                {
                    return false;
                }
            }

            if (parent.Dashboards.Actions.OverwriteExistingDashboard == false)
            {
                if (child.Dashboards.Actions.OverwriteExistingDashboard == true)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Determines whether [is scheduling subset] [the specified parent].
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="child">The child.</param>
        /// <returns>
        ///   <c>true</c> if [is scheduling subset] [the specified parent]; otherwise, <c>false</c>.
        /// </returns>
        private static bool IsSchedulingSubset(Permission parent, Permission child)
        {
            // The scheduling scope group must be Write before its two flags are compared.
            if (parent.Scheduling.SchedulingScope.TenantAccess != TenantAccess.Write)
            {
                return false;
            }

            if (parent.Scheduling.SchedulingScope.SystemUsers == false)
            {
                if (child.Scheduling.SchedulingScope.SystemUsers == true)
                {
                    return false;
                }
            }

            if (parent.Scheduling.SchedulingScope.ExternalUsers == false)
            {
                if (child.Scheduling.SchedulingScope.ExternalUsers == true)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Determines whether [is emailing subset] [the specified parent].
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="child">The child.</param>
        /// <returns>
        ///   <c>true</c> if [is emailing subset] [the specified parent]; otherwise, <c>false</c>.
        /// </returns>
        private static bool IsEmailingSubset(Permission parent, Permission child)
        {
            // The delivery method and attachment type groups are each required to be Write.
            if (parent.Emailing.DeliveryMethod.TenantAccess != TenantAccess.Write ||
                parent.Emailing.AttachmentType.TenantAccess != TenantAccess.Write)
            {
                return false;
            }

            if (parent.Emailing.DeliveryMethod.Link == false)
            {
                if (child.Emailing.DeliveryMethod.Link == true)
                {
                    return false;
                }
            }

            if (parent.Emailing.DeliveryMethod.EmbeddedHTML == false)
            {
                if (child.Emailing.DeliveryMethod.EmbeddedHTML == true)
                {
                    return false;
                }
            }

            if (parent.Emailing.DeliveryMethod.Attachment == false)
            {
                if (child.Emailing.DeliveryMethod.Attachment == true)
                {
                    return false;
                }
            }

            if (parent.Emailing.AttachmentType.Word == false)
            {
                if (child.Emailing.AttachmentType.Word == true)
                {
                    return false;
                }
            }

            if (parent.Emailing.AttachmentType.Excel == false)
            {
                if (child.Emailing.AttachmentType.Excel == true)
                {
                    return false;
                }
            }

            if (parent.Emailing.AttachmentType.Pdf == false)
            {
                if (child.Emailing.AttachmentType.Pdf == true)
                {
                    return false;
                }
            }

            if (parent.Emailing.AttachmentType.Csv == false)
            {
                if (child.Emailing.AttachmentType.Csv == true)
                {
                    return false;
                }
            }

            if (parent.Emailing.AttachmentType.Xml == false)
            {
                if (child.Emailing.AttachmentType.Xml == true)
                {
                    return false;
                }
            }

            if (parent.Emailing.AttachmentType.Json == false)
            {
                if (child.Emailing.AttachmentType.Json == true)
                {
                    return false;
                }
            }

            if (parent.Emailing.AttachmentType.Definition == false)
            {
                if (child.Emailing.AttachmentType.Definition == true)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Determines whether [is exporting subset] [the specified parent].
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="child">The child.</param>
        /// <returns>
        ///   <c>true</c> if [is exporting subset] [the specified parent]; otherwise, <c>false</c>.
        /// </returns>
        private static bool IsExportingSubset(Permission parent, Permission child)
        {
            // The export format group must be Write before any format flag is compared.
            if (parent.Exporting.ExportingFormat.TenantAccess != TenantAccess.Write)
            {
                return false;
            }

            if (parent.Exporting.ExportingFormat.Word == false)
            {
                if (child.Exporting.ExportingFormat.Word == true)
                {
                    return false;
                }
            }

            if (parent.Exporting.ExportingFormat.Excel == false)
            {
                if (child.Exporting.ExportingFormat.Excel == true)
                {
                    return false;
                }
            }

            if (parent.Exporting.ExportingFormat.Pdf == false)
            {
                if (child.Exporting.ExportingFormat.Pdf == true)
                {
                    return false;
                }
            }

            if (parent.Exporting.ExportingFormat.Csv == false)
            {
                if (child.Exporting.ExportingFormat.Csv == true)
                {
                    return false;
                }
            }

            if (parent.Exporting.ExportingFormat.Xml == false)
            {
                if (child.Exporting.ExportingFormat.Xml == true)
                {
                    return false;
                }
            }

            if (parent.Exporting.ExportingFormat.Json == false)
            {
                if (child.Exporting.ExportingFormat.Json == true)
                {
                    return false;
                }
            }

            if (parent.Exporting.ExportingFormat.QueryExecution == false)
            {
                if (child.Exporting.ExportingFormat.QueryExecution == true)
                {
                    return false;
                }
            }

            return true;
        }
        #endregion

        #region Modify subset permission
        /// <summary>
        /// Modifies the data setup subset permission.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="child">The child.</param>
        /// <returns></returns>
        private static DataSetup ModifyDataSetupSubsetPermission(Permission parent, Permission child)
        {
            // These flags are true when the tenant group is Write, and each field is kept only
            // when the flag is true, matching the Write test used for Value fields. For
            // example a ReadOnly tenant group clears Create even when both child and parent have it.
            bool modelCustomTenantReadOnly = (parent.DataSetup.DataModel.CustomView.TenantAccess == TenantAccess.Write);
            // The advanced settings flags are kept only when this tenant group is Write.
            bool advancedSetting = (parent.DataSetup.AdvancedSettings.TenantAccess == TenantAccess.Write);
            // The DataModel flag is kept only when child and parent both have it and the parent's
            // DataModel group is Write. For example, a child with true under a parent with false
            // ends false.
            child.DataSetup.DataModel.Value = child.DataSetup.DataModel.Value && (parent.DataSetup.DataModel.Value != false ? parent.DataSetup.DataModel.TenantAccess == TenantAccess.Write : false);
            // Default CustomView objects are written onto both parent and child when they are
            // null, before their flags are read.
            parent.DataSetup.DataModel.CustomView = parent.DataSetup.DataModel.CustomView ?? new CustomView();
            child.DataSetup.DataModel.CustomView = child.DataSetup.DataModel.CustomView ?? new CustomView();
            // All three CustomView actions share the parent's CustomView TenantAccess. For
            // example, child Create true and parent Create true in a Write group stay true.
            child.DataSetup.DataModel.CustomView.Create = child.DataSetup.DataModel.CustomView.Create && parent.DataSetup.DataModel.CustomView.Create && modelCustomTenantReadOnly;
            child.DataSetup.DataModel.CustomView.Delete = child.DataSetup.DataModel.CustomView.Delete && parent.DataSetup.DataModel.CustomView.Delete && modelCustomTenantReadOnly;
            child.DataSetup.DataModel.CustomView.Edit = child.DataSetup.DataModel.CustomView.Edit && parent.DataSetup.DataModel.CustomView.Edit && modelCustomTenantReadOnly;
            child.DataSetup.AdvancedSettings.Category = child.DataSetup.AdvancedSettings.Category && parent.DataSetup.AdvancedSettings.Category && advancedSetting;
            child.DataSetup.AdvancedSettings.Others = child.DataSetup.AdvancedSettings.Others && parent.DataSetup.AdvancedSettings.Others && advancedSetting;

            return child.DataSetup;
        }

        /// <summary>
        /// Modifies the user setup subset permission.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="child">The child.</param>
        /// <returns></returns>
        private static UserSetup ModifyUserSetupSubsetPermission(Permission parent, Permission child)
        {
            // As in DataSetup, the actions and role association survive only when the tenant group
            // is Write.
            bool actionTenant = (parent.UserSetup.Actions.TenantAccess == TenantAccess.Write);
            // The role association has its own tenant group, separate from the actions.
            bool userRoleAssociationTenant = (parent.UserSetup.UserRoleAssociation.TenantAccess == TenantAccess.Write);
            // Each user action survives only when the child and the parent both have it and the
            // Actions group is Write.
            child.UserSetup.Actions.Create = child.UserSetup.Actions.Create && parent.UserSetup.Actions.Create && actionTenant;
            child.UserSetup.Actions.Edit = child.UserSetup.Actions.Edit && parent.UserSetup.Actions.Edit && actionTenant;
            child.UserSetup.Actions.Del = child.UserSetup.Actions.Del && parent.UserSetup.Actions.Del && actionTenant;
            child.UserSetup.Actions.ConfigureSecurityOptions = child.UserSetup.Actions.ConfigureSecurityOptions && parent.UserSetup.Actions.ConfigureSecurityOptions && actionTenant;
            child.UserSetup.UserRoleAssociation.Value = child.UserSetup.UserRoleAssociation.Value && parent.UserSetup.UserRoleAssociation.Value && userRoleAssociationTenant;
            return child.UserSetup;
        }

        /// <summary>
        /// Modifies the role setup subset permission.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="child">The child.</param>
        /// <returns></returns>
        private static RoleSetup ModifyRoleSetupSubsetPermission(Permission parent, Permission child)
        {
            // Create, Edit and Del survive only when tenant Actions are Write. The Value fields
            // below need Write as well.
            bool actionTenant = (parent.RoleSetup.Actions.TenantAccess == TenantAccess.Write);
            // Child role actions that the parent lacks are switched off.
            child.RoleSetup.Actions.Create = child.RoleSetup.Actions.Create && parent.RoleSetup.Actions.Create && actionTenant;
            child.RoleSetup.Actions.Edit = child.RoleSetup.Actions.Edit && parent.RoleSetup.Actions.Edit && actionTenant;
            child.RoleSetup.Actions.Del = child.RoleSetup.Actions.Del && parent.RoleSetup.Actions.Del && actionTenant;
            // These Value flags follow the same ternary as DataModel: a parent with the flag off
            // removes it, and with it on the parent's group must be Write.
            child.RoleSetup.DataModelAccess.Value = child.RoleSetup.DataModelAccess.Value && (parent.RoleSetup.DataModelAccess.Value != false ? parent.RoleSetup.DataModelAccess.TenantAccess == TenantAccess.Write : false);
            child.RoleSetup.Permissions.Value = child.RoleSetup.Permissions.Value && (parent.RoleSetup.Permissions.Value != false ? parent.RoleSetup.Permissions.TenantAccess == TenantAccess.Write : false);
            child.RoleSetup.GrantRoleWithFullReportAndDashboardAccess.Value = child.RoleSetup.GrantRoleWithFullReportAndDashboardAccess.Value && (parent.RoleSetup.GrantRoleWithFullReportAndDashboardAccess.Value != false ? parent.RoleSetup.GrantRoleWithFullReportAndDashboardAccess.TenantAccess == TenantAccess.Write : false);
            return child.RoleSetup;
        }

        /// <summary>
        /// A child right survives only if the parent has it and the parent group's TenantAccess is Write.
        /// </summary>
        private static bool KeepRight(bool child, bool parent, int parentTenantAccess)
        {
            // Example: (true, true, Write) gives true, while (true, false, Write) and (true, true,
            // any other access) give false. A child that is false stays false.
            return child && parent && parentTenantAccess == TenantAccess.Write;
        }

        /// <summary>
        /// Modifies the reports subset permission.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="child">The child.</param>
        /// <returns></returns>
        private static Reports ModifyReportsSubsetPermission(Permission parent, Permission child)
        {
            // p and c refer to the nested objects themselves, so writes through c change
            // child.Reports directly.
            Reports p = parent.Reports, c = child.Reports;
            // Each report right uses the TenantAccess of its own parent group, so one group being
            // Write does not open another.
            c.CanCreateNewReport.Value = KeepRight(c.CanCreateNewReport.Value, p.CanCreateNewReport.Value, p.CanCreateNewReport.TenantAccess);
            c.ReportCategoriesSubcategories.CanCreateNewCategory.Value = KeepRight(c.ReportCategoriesSubcategories.CanCreateNewCategory.Value, p.ReportCategoriesSubcategories.CanCreateNewCategory.Value, p.ReportCategoriesSubcategories.CanCreateNewCategory.TenantAccess);
            c.ReportPartTypes.Chart = KeepRight(c.ReportPartTypes.Chart, p.ReportPartTypes.Chart, p.ReportPartTypes.TenantAccess);
            c.ReportPartTypes.Form = KeepRight(c.ReportPartTypes.Form, p.ReportPartTypes.Form, p.ReportPartTypes.TenantAccess);
            c.ReportPartTypes.Gauge = KeepRight(c.ReportPartTypes.Gauge, p.ReportPartTypes.Gauge, p.ReportPartTypes.TenantAccess);
            c.ReportPartTypes.Map = KeepRight(c.ReportPartTypes.Map, p.ReportPartTypes.Map, p.ReportPartTypes.TenantAccess);
            c.FilterProperties.FilterLogic = KeepRight(c.FilterProperties.FilterLogic, p.FilterProperties.FilterLogic, p.FilterProperties.TenantAccess);
            c.FilterProperties.CrossFiltering = KeepRight(c.FilterProperties.CrossFiltering, p.FilterProperties.CrossFiltering, p.FilterProperties.TenantAccess);
            c.FieldProperties.CustomURL = KeepRight(c.FieldProperties.CustomURL, p.FieldProperties.CustomURL, p.FieldProperties.TenantAccess);
            c.FieldProperties.EmbeddedJavaScript = KeepRight(c.FieldProperties.EmbeddedJavaScript, p.FieldProperties.EmbeddedJavaScript, p.FieldProperties.TenantAccess);
            c.FieldProperties.Subreport = KeepRight(c.FieldProperties.Subreport, p.FieldProperties.Subreport, p.FieldProperties.TenantAccess);
            c.DataSources.AdvancedDataSources = KeepRight(c.DataSources.AdvancedDataSources, p.DataSources.AdvancedDataSources, p.DataSources.TenantAccess);
            c.Actions.Schedule = KeepRight(c.Actions.Schedule, p.Actions.Schedule, p.Actions.TenantAccess);
            c.Actions.Email = KeepRight(c.Actions.Email, p.Actions.Email, p.Actions.TenantAccess);
            c.Actions.ViewReportHistory = KeepRight(c.Actions.ViewReportHistory, p.Actions.ViewReportHistory, p.Actions.TenantAccess);
            c.Actions.Del = KeepRight(c.Actions.Del, p.Actions.Del, p.Actions.TenantAccess);
            c.Actions.RegisterForAlerts = KeepRight(c.Actions.RegisterForAlerts, p.Actions.RegisterForAlerts, p.Actions.TenantAccess);
            c.Actions.Print = KeepRight(c.Actions.Print, p.Actions.Print, p.Actions.TenantAccess);
            c.Actions.Exporting = KeepRight(c.Actions.Exporting, p.Actions.Exporting, p.Actions.TenantAccess);
            c.Actions.UnarchiveReportVersions = KeepRight(c.Actions.UnarchiveReportVersions, p.Actions.UnarchiveReportVersions, p.Actions.TenantAccess);
            c.Actions.OverwriteExistingReport = KeepRight(c.Actions.OverwriteExistingReport, p.Actions.OverwriteExistingReport, p.Actions.TenantAccess);
            c.Actions.Subscribe = KeepRight(c.Actions.Subscribe, p.Actions.Subscribe, p.Actions.TenantAccess);
            c.Actions.ConfigureAccessRights = KeepRight(c.Actions.ConfigureAccessRights, p.Actions.ConfigureAccessRights, p.Actions.TenantAccess);
            // Returns the child's own Reports object after clamping.
            return c;
        }

        /// <summary>
        /// Modifies the dashboards subset permission.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="child">The child.</param>
        /// <returns></returns>
        private static Dashboards ModifyDashboardsSubsetPermission(Permission parent, Permission child)
        {
            // The dashboard rights are clamped in place through c, like the report rights.
            Dashboards p = parent.Dashboards, c = child.Dashboards;
            c.CanCreateNewDashboard.Value = KeepRight(c.CanCreateNewDashboard.Value, p.CanCreateNewDashboard.Value, p.CanCreateNewDashboard.TenantAccess);
            c.DashboardCategoriesSubcategories.CanCreateNewCategory.Value = KeepRight(c.DashboardCategoriesSubcategories.CanCreateNewCategory.Value, p.DashboardCategoriesSubcategories.CanCreateNewCategory.Value, p.DashboardCategoriesSubcategories.CanCreateNewCategory.TenantAccess);
            c.Actions.Schedule = KeepRight(c.Actions.Schedule, p.Actions.Schedule, p.Actions.TenantAccess);
            c.Actions.Email = KeepRight(c.Actions.Email, p.Actions.Email, p.Actions.TenantAccess);
            c.Actions.Del = KeepRight(c.Actions.Del, p.Actions.Del, p.Actions.TenantAccess);
            c.Actions.Subscribe = KeepRight(c.Actions.Subscribe, p.Actions.Subscribe, p.Actions.TenantAccess);
            c.Actions.Print = KeepRight(c.Actions.Print, p.Actions.Print, p.Actions.TenantAccess);
            c.Actions.Exporting = KeepRight(c.Actions.Exporting, p.Actions.Exporting, p.Actions.TenantAccess);
            c.Actions.OverwriteExistingDashboard = KeepRight(c.Actions.OverwriteExistingDashboard, p.Actions.OverwriteExistingDashboard, p.Actions.TenantAccess);
            c.Actions.ConfigureAccessRights = KeepRight(c.Actions.ConfigureAccessRights, p.Actions.ConfigureAccessRights, p.Actions.TenantAccess);
            // The child's Dashboards object is returned, now limited to the parent's rights in
            // Write groups.
            return c;
        }

        /// <summary>
        /// Modifies the scheduling subset permission.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="child">The child.</param>
        /// <returns></returns>
        private static Scheduling ModifySchedulingSubsetPermission(Permission parent, Permission child)
        {
            // Only SchedulingScope is clamped; any other scheduling data on the child is left as
            // it was.
            SchedulingScope p = parent.Scheduling.SchedulingScope, c = child.Scheduling.SchedulingScope;
            c.SystemUsers = KeepRight(c.SystemUsers, p.SystemUsers, p.TenantAccess);
            c.ExternalUsers = KeepRight(c.ExternalUsers, p.ExternalUsers, p.TenantAccess);
            // The same Scheduling object is returned, with its scope narrowed in place.
            return child.Scheduling;
        }

        /// <summary>
        /// Modifies the emailing subset permission.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="child">The child.</param>
        /// <returns></returns>
        private static Emailing ModifyEmailingSubsetPermission(Permission parent, Permission child)
        {
            // Delivery methods use the DeliveryMethod group's TenantAccess, independent of the
            // attachment types.
            DeliveryMethod pd = parent.Emailing.DeliveryMethod, cd = child.Emailing.DeliveryMethod;
            cd.Link = KeepRight(cd.Link, pd.Link, pd.TenantAccess);
            cd.EmbeddedHTML = KeepRight(cd.EmbeddedHTML, pd.EmbeddedHTML, pd.TenantAccess);
            cd.Attachment = KeepRight(cd.Attachment, pd.Attachment, pd.TenantAccess);
            // Attachment types use their own group's TenantAccess. A Pdf attachment can therefore
            // survive while every delivery method is cleared.
            AttachmentType pa = parent.Emailing.AttachmentType, ca = child.Emailing.AttachmentType;
            ca.Word = KeepRight(ca.Word, pa.Word, pa.TenantAccess);
            ca.Excel = KeepRight(ca.Excel, pa.Excel, pa.TenantAccess);
            ca.Pdf = KeepRight(ca.Pdf, pa.Pdf, pa.TenantAccess);
            ca.Csv = KeepRight(ca.Csv, pa.Csv, pa.TenantAccess);
            ca.Xml = KeepRight(ca.Xml, pa.Xml, pa.TenantAccess);
            ca.Json = KeepRight(ca.Json, pa.Json, pa.TenantAccess);
            ca.Definition = KeepRight(ca.Definition, pa.Definition, pa.TenantAccess);
            // The child's Emailing object is returned after both groups have been clamped.
            return child.Emailing;
        }

        /// <summary>
        /// Modifies the exporting subset permission.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="child">The child.</param>
        /// <returns></returns>
        private static Exporting ModifyExportingSubsetPermission(Permission parent, Permission child)
        {
            // All export formats share the ExportingFormat group's TenantAccess.
            ExportingFormat p = parent.Exporting.ExportingFormat, c = child.Exporting.ExportingFormat;
            c.Word = KeepRight(c.Word, p.Word, p.TenantAccess);
            c.Excel = KeepRight(c.Excel, p.Excel, p.TenantAccess);
            c.Pdf = KeepRight(c.Pdf, p.Pdf, p.TenantAccess);
            c.Csv = KeepRight(c.Csv, p.Csv, p.TenantAccess);
            c.Xml = KeepRight(c.Xml, p.Xml, p.TenantAccess);
            c.Json = KeepRight(c.Json, p.Json, p.TenantAccess);
            c.QueryExecution = KeepRight(c.QueryExecution, p.QueryExecution, p.TenantAccess);
            c.Definition = KeepRight(c.Definition, p.Definition, p.TenantAccess);
            // The child's Exporting object is returned after clamping.
            return child.Exporting;
        }
        #endregion

        #region Build Category
        /// <summary>
        /// Builds the categories.
        /// </summary>
        /// <param name="availableCategories">The available categories.</param>
        /// <param name="permissionCategories">The permission categories.</param>
        /// <returns></returns>
        private static List<Category> BuildCategories(List<Category> availableCategories, List<Category> permissionCategories)
        {
            // A root-less list is first wrapped in a single LocalCategoryKey root, so pruning
            // always works on the children of roots.
            permissionCategories = BuildGlobalCategories(permissionCategories);
            if (permissionCategories.Count > 0)
            {
                var index = 0;
                // Each root is visited, and only its children and grandchildren are pruned.
                while (index < permissionCategories.Count)
                {
                    // The loop runs backwards so that RemoveAt does not shift entries that have
                    // not been visited yet.
                    for (var jndex = (permissionCategories[index].SubCategories.Count - 1); jndex >= 0; jndex = jndex - 1)
                    {
                        var currentSubCategory = permissionCategories[index].SubCategories[jndex];
                        // Entries with an empty Id are kept, and their children are not pruned.
                        if (currentSubCategory.Id != Guid.Empty)
                        {
                            // Children of a root are matched only against the top level of the
                            // flat available list. For example, root children [c1,c2] with
                            // available [c1] leave [c1].
                            var matchedCategory = availableCategories.FirstOrDefault(x => x.Id == currentSubCategory.Id);
                            if (matchedCategory == null)
                            {
                                // An entry with no available match is removed along with its whole
                                // subtree.
                                permissionCategories[index].SubCategories.RemoveAt(jndex);
                                continue;
                            }

                            // Null child lists are replaced on both sides, which also writes into
                            // the caller's available categories.
                            currentSubCategory.SubCategories = currentSubCategory.SubCategories ?? new List<Category>();
                            matchedCategory.SubCategories = matchedCategory.SubCategories ?? new List<Category>();

                            // A grandchild stays only if the matched available category has a
                            // child with the same Id. Levels below that are not inspected.
                            for (var kndex = (currentSubCategory.SubCategories.Count - 1); kndex >= 0; kndex--)
                            {
                                var currentSubSubCategory = currentSubCategory.SubCategories[kndex];
                                var matchedSubCategory = matchedCategory.SubCategories.FirstOrDefault(x => x.Id == currentSubSubCategory.Id);
                                if (matchedSubCategory == null)
                                {
                                    currentSubCategory.SubCategories.RemoveAt(kndex);
                                }
                            }
                        }

                    }

                    index += 1;
                }
            }
            // This may be the wrapper list created by BuildGlobalCategories rather than the list
            // the caller passed in.
            return permissionCategories;
        }

        /// <summary>
        /// Builds the role details.
        /// </summary>
        /// <param name="availableRoles">The available roles.</param>
        /// <param name="permissionRoles">The permission roles.</param>
        /// <returns></returns>
        private static List<RoleDetail> BuildRoleDetails(List<RoleDetail> availableRoles, List<RoleDetail> permissionRoles)
        {
            // An empty list returns at once; otherwise it is pruned in place.
            if (permissionRoles.Count > 0)
            {
                // The loop runs backwards so that RemoveAt is safe while iterating.
                for (var index = (permissionRoles.Count - 1); index >= 0; index--)
                {
                    var currentRoleDetail = permissionRoles[index];
                    var matchedRoleDetail = availableRoles.FirstOrDefault(x => x.Id == currentRoleDetail.Id);
                    if (matchedRoleDetail == null)
                    {
                        permissionRoles.RemoveAt(index);
                        continue;
                    }

                    // Null user lists become empty lists, on the available roles as well.
                    currentRoleDetail.Users = currentRoleDetail.Users ?? new List<UserDetail>();
                    matchedRoleDetail.Users = matchedRoleDetail.Users ?? new List<UserDetail>();
                    // Users not in the matching available role are removed. For example, r1
                    // [u1,u2] against an available r1 [u1] leaves [u1]. A role left with no users
                    // is kept.
                    for (var jndex = (currentRoleDetail.Users.Count - 1); jndex >= 0; jndex--)
                    {
                        var currentUserDetail = currentRoleDetail.Users[jndex];
                        var matchedUserDetail = matchedRoleDetail.Users.FirstOrDefault(x => x.Id == currentUserDetail.Id);
                        if (matchedUserDetail == null)
                        {
                            currentRoleDetail.Users.RemoveAt(jndex);
                        }
                    }
                }
            }

            // The same list is returned, pruned in place.
            return permissionRoles;
        }

        /// <summary>
        /// Builds the user right.
        /// </summary>
        /// <param name="availableRoles">The available roles.</param>
        /// <param name="permissionUsers">The permission users.</param>
        /// <returns></returns>
        private static List<UserPermission> BuildUserRight(List<RoleDetail> availableRoles, List<UserPermission> permissionUsers)
        {
            if (permissionUsers.Count > 0)
            {
                // Valid role Ids are the Ids of the available roles.
                var availableRole = availableRoles.Select(x => x.Id).ToList();
                // Valid user Ids are the users of every available role combined, without regard to
                // which role holds them.
                var availableUser = availableRoles.SelectMany(x => x.Users).Select(x => x.Id).ToList();
                for (var index = (permissionUsers.Count - 1); index >= 0; index--)
                {
                    var currentUserPermission = permissionUsers[index];
                    // A null Accessors list becomes empty, and this is done for Everyone entries
                    // as well.
                    currentUserPermission.Accessors = currentUserPermission.Accessors ?? new List<Guid>();
                    // Everyone entries are kept whatever their accessors are.
                    if (currentUserPermission.AssignedType == AssignedType.Everyone)
                    {
                        continue;
                    }

                    if (currentUserPermission.AssignedType == AssignedType.UsersOrRolesWithTheseRights)
                    {
                        // For this type the accessors are limited to available role Ids. For
                        // example, [r1,r9] with only r1 available gives [r1].
                        currentUserPermission.Accessors = currentUserPermission.Accessors.Where(availableRole.Contains).ToList();
                    }

                    if (currentUserPermission.AssignedType == AssignedType.UsersExceptTheseUsers)
                    {
                        // For this type the accessors are limited to user Ids found in any
                        // available role.
                        currentUserPermission.Accessors = currentUserPermission.Accessors.Where(availableUser.Contains).ToList();
                    }

                    // Any non-Everyone entry left without accessors is removed. This includes
                    // types not filtered above whose list was already empty.
                    if (currentUserPermission.Accessors.Count == 0)
                    {
                        permissionUsers.RemoveAt(index);
                    }
                }
            }
            // The same list is returned, pruned in place.
            return permissionUsers;
        }

        /// <summary>
        /// Gets the accessible query sources.
        /// </summary>
        /// <param name="roles">The roles.</param>
        /// <returns></returns>
        public static List<Guid> GetAccessibleQuerySources(List<Role> roles)
        {
            // Null or empty roles give an empty list.
            if (roles != null && roles.Any())
            {
                // Each query source Id is kept once across all roles, in order of first
                // appearance.
                return roles.SelectMany(x => x.DeserializedQuerySources).Select(x => x.Id).Distinct().ToList();
            }

            return new List<Guid>();
        }

        #endregion
        /// <summary>
        /// Makes sure a category list has the root that a new category needs. The list passed in is
        /// returned, with at most one root added, except when it holds no root keys; then a list of
        /// new wrapper roots is returned.
        /// </summary>
        public static List<Category> BuildGlobalCategories(List<Category> categories, Category newCategory)
        {
            // A null or empty list becomes a new list holding one empty root, chosen by
            // newCategory.IsGlobal.
            if (categories == null || categories.Count == 0)
            {
                categories = new List<Category>();
                // A global new category gets a GlobalCategoryKey root marked IsGlobal true.
                if (newCategory.IsGlobal)
                {
                    categories.Add(new Category()
                    {
                        Id = TelteraKey.GlobalCategoryKey,
                        SubCategories = new List<Category>(),
                        IsGlobal = true,
                    });
                }
                // A non-global new category gets a LocalCategoryKey root, which is also created
                // with IsGlobal true.
                if (!newCategory.IsGlobal)
                {
                    categories.Add(new Category()
                    {
                        Id = TelteraKey.LocalCategoryKey,
                        SubCategories = new List<Category>(),
                        IsGlobal = true
                    });
                }
                return categories;
            }
            // The variable globalCategory holds the LocalCategoryKey entry and localCategory holds
            // the GlobalCategoryKey entry, and the branches below test these variables.
            var globalCategory = categories.FirstOrDefault(x => x.Id.Equals(TelteraKey.LocalCategoryKey));
            var localCategory = categories.FirstOrDefault(x => x.Id.Equals(TelteraKey.GlobalCategoryKey));
            var rootCategoryList = new List<Category>();
            // This branch handles lists that hold neither root key.
            if (globalCategory == null && localCategory == null)
            {
                // Every existing entry is marked non-global, which changes the caller's objects.
                categories.ForEach(x =>
                {
                    x.IsGlobal = false;
                });
                // A global new category adds an Id-less category marked global, so that a global
                // group exists.
                if (newCategory.IsGlobal)
                {
                    categories.Add(new Category()
                    {
                        SubCategories = new List<Category>(),
                        IsGlobal = true,
                    });
                }
                // Entries are grouped by IsGlobal, with true first, and each group is wrapped in a
                // Category with no Id set. For example, three entries with a non-global new
                // category give one group and one non-global root holding all three.
                categories.GroupBy(x => x.IsGlobal, (key, items) => new { Key = key, Values = items.ToList() })
                    .OrderByDescending(x => x.Key).ToList()
                    .ForEach(
                        listRootCat => {
                            // Each wrapper takes the group's fresh list, so clearing a wrapper's
                            // list does not touch the input list.
                            rootCategoryList.Add(new Category
                            {
                                IsGlobal = listRootCat.Key,
                                SubCategories = listRootCat.Values
                            });
                                }
                    );
                // With two groups the first one, the placeholder's global group, has its list
                // cleared, so the placeholder is dropped and the non-global group keeps its
                // children.
                if (rootCategoryList.Count == 2)
                {
                    rootCategoryList.ElementAt(0).SubCategories.Clear();
                }
                // A new list of wrapper roots is returned, not the input list.
                return rootCategoryList;
            }
            else if (globalCategory != null && localCategory == null)
            {
                // When only the LocalCategoryKey entry exists and the new category is global, a
                // GlobalCategoryKey root is appended.
                if (newCategory.IsGlobal)
                {
                    categories.Add(new Category()
                    {
                        Id = TelteraKey.GlobalCategoryKey,
                        SubCategories = new List<Category>(),
                        IsGlobal = true
                    });
                }
            }
            else if (globalCategory == null && localCategory != null)
            {
                // When only the GlobalCategoryKey entry exists and the new category is local, a
                // LocalCategoryKey root marked IsGlobal true is appended.
                if (!newCategory.IsGlobal)
                {
                    categories.Add(new Category()
                    {
                        Id = TelteraKey.LocalCategoryKey,
                        SubCategories = new List<Category>(),
                        IsGlobal = true
                    });
                }
            }
            // When both keys are present, or no branch added anything, the input list is returned
            // as it is.
            return categories;
        }
        /// <summary>
        /// Normalizes an existing category list so that its entries sit under a root, without
        /// taking any new category into account.
        /// </summary>
        public static List<Category> BuildGlobalCategories(List<Category> categories)
        {
            // A null list is returned as null rather than as an empty list.
            if (categories == null)
            {
                return categories;
            }
            // As in the other overload, the variable globalCategory holds the LocalCategoryKey
            // entry and localCategory holds the GlobalCategoryKey entry.
            Category globalCategory = categories.FirstOrDefault(x => x.Id.Equals(TelteraKey.LocalCategoryKey));
            Category localCategory = categories.FirstOrDefault(x => x.Id.Equals(TelteraKey.GlobalCategoryKey));
            List<Category> rootCategoryList = new List<Category>();

            // A list with neither key is wrapped instead of being changed.
            if (globalCategory == null && localCategory == null)
            {
                // The root takes the given list object itself as its children, without a copy, and
                // is savable when any child is.
                globalCategory = new Category()
                {
                    Id = TelteraKey.LocalCategoryKey,
                    SubCategories = categories,
                    IsGlobal = true,
                    Savable = categories.Any(x => x.Savable)
                };
                rootCategoryList.Add(globalCategory);

                return rootCategoryList;
            }

            // When roots exist, their IsGlobal flags are set from the key variables: the
            // LocalCategoryKey entry gets true and the GlobalCategoryKey entry gets false.
            if (globalCategory != null)
            {
                globalCategory.IsGlobal = true;
            }
            if (localCategory != null)
            {
                localCategory.IsGlobal = false;
            }
            // The input list is returned, with only its root flags changed.
            return categories;

        }
        #endregion
        /// <summary>
        /// The permission the roles give together: a right is granted when any role grants it, the
        /// widest tenant access and number win, and lists hold the entries of every role once.
        /// </summary>
        public static Permission Merge(List<Permission> permissions)
        {
            // The result starts as a new Permission, so a right is set only if some input sets it.
            // With no inputs, the result is that default object. Null entries in the list are
            // skipped.
            var result = new Permission();
            (permissions ?? new List<Permission>()).Where(p => p != null).ToList().ForEach(p => MergeInto(result, p));
            return result;
        }

        /// <summary>
        /// Folds source into target one property at a time. Source is read through the target's
        /// PropertyInfo, so it must be of the same type as target.
        /// </summary>
        private static void MergeInto(object target, object source)
        {
            // Only readable and writable properties without an index are merged; other properties
            // keep the target's value.
            foreach (var property in target.GetType().GetProperties().Where(x => x.CanRead && x.CanWrite && x.GetIndexParameters().Length == 0))
            {
                // The declared type picks the bool and int rules, while the list rule looks at the
                // runtime values.
                var type = property.PropertyType;
                var sourceValue = property.GetValue(source);
                var targetValue = property.GetValue(target);
                // Booleans are ORed. For example, false in the target and true in the source give
                // true, so any permission that grants a right grants it in the result.
                if (type == typeof(bool))
                {
                    property.SetValue(target, (bool)targetValue || (bool)sourceValue);
                }
                else if (type == typeof(int))
                {
                    // Integers such as TenantAccess keep the larger number. For example, 1 and 3
                    // give 3.
                    property.SetValue(target, Math.Max((int)targetValue, (int)sourceValue));
                }
                else if (sourceValue is System.Collections.IList && targetValue is System.Collections.IList)
                {
                    // This branch is taken only when both lists are non-null; a null list on
                    // either side falls through to the branches below.
                    var list = (System.Collections.IList)targetValue;
                    foreach (var item in (System.Collections.IList)sourceValue)
                    {
                        // Entity items count as duplicates when their Id matches; any other item
                        // is compared with Contains, which uses Equals.
                        var entity = item as Models.Common.Entity;
                        // This check compares each source item with the target items only, so
                        // duplicates already present in the target are left in place.
                        var present = entity != null
                            ? list.OfType<Models.Common.Entity>().Any(x => x.Id == entity.Id)
                            : list.Contains(item);
                        if (!present)
                        {
                            // The source's item object is added itself, not a copy, so the result
                            // shares it with the source permission.
                            list.Add(item);
                        }
                    }
                }
                else if (type.IsClass && type != typeof(string) && !type.IsArray && sourceValue != null && targetValue != null
                    && type.Namespace != null && type.Namespace.StartsWith("MelsaLor.Framework.Models.Permissions"))
                {
                    // Nested objects from the permission model namespaces, including
                    // sub-namespaces, are merged recursively when both sides are non-null.
                    MergeInto(targetValue, sourceValue);
                }
                else if (targetValue == null && sourceValue != null)
                {
                    // Any other property keeps the target's value unless that value is null, in
                    // which case the source's reference is taken. For example, a null list in the
                    // target takes the source's list object, and later merges then add items into
                    // that same object.
                    property.SetValue(target, sourceValue);
                }
            }
        }
    }
}
