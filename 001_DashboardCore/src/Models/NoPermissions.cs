/*
 * Builds a Permission in which every section is newly created, with all feature flags false, all
 * lists empty and most TenantAccess values set to TenantAccessValue_YesAndCanModify. Because every
 * nested object exists once this constructor ends, derived role classes can switch single flags on
 * through plain paths such as Reports.Actions.Print without null checks. Each instance gets its
 * own objects and lists, so adding to one instance's AccessDefaults or replacing its categories
 * leaves every other instance unchanged. Several nested types share a simple name across the
 * imported permission namespaces, which is why they are written fully qualified.
 */
using MelsaLor.Framework.Models.Permissions;
using MelsaLor.Framework.Models.Permissions.Access;
using MelsaLor.Framework.Models.Permissions.DataSetup;
using MelsaLor.Framework.Models.Permissions.Emailing;
using MelsaLor.Framework.Models.Permissions.Exporting;
using MelsaLor.Framework.Models.Permissions.RoleSetup;
using MelsaLor.Framework.Models.Permissions.Scheduling;
using MelsaLor.Framework.Models.Permissions.SystemConfiguration;
using MelsaLor.Framework.Models.Permissions.Systemwide;
using MelsaLor.Framework.Models.Permissions.TenantSetup;
using MelsaLor.Framework.Models.Permissions.UserSetup;
using Dashboard.Core.Helpers;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Permissions.Dashboards;
using MelsaLor.Framework.Models.Permissions.Reports;
using System.Collections.Generic;
using DataModel = MelsaLor.Framework.Models.Permissions.DataSetup.DataModel;

namespace Dashboard.Core.Models
{
    internal class NoPermissions : Permission
    {
        public NoPermissions()
        {
            // Both top-level switches are off, so what a role may do comes only from the sections
            // below and from whatever a derived constructor turns on.
            this.SystemAdmin = false;
            this.FullReportAndDashboardAccess = false;
            // Scheduled instances are off. The type is written in full because its namespace has
            // the same name and would otherwise be matched first.
            this.SystemConfiguration = new MelsaLor.Framework.Models.Permissions.SystemConfiguration.SystemConfiguration
            {
                ScheduledInstances = new ScheduledInstances
                {
                    Value = false,
                    TenantAccess = TenantAccessLevel.TenantAccessValue_YesAndCanModify
                },
                TenantAccess = TenantAccessLevel.TenantAccessValue_YesAndCanModify
            };
            // DataModel here resolves through the using alias to the DataSetup type.
            // DashboardDesignerPermissions later sets DataSetup.DataModel.Value to true, which
            // depends on this object already existing.
            this.DataSetup = new DataSetup
            {
                AdvancedSettings = new AdvancedSettings
                {
                    Category = false,
                    Others = false,
                    TenantAccess = TenantAccessLevel.TenantAccessValue_YesAndCanModify
                },
                DataModel = new DataModel
                {
                    CustomView = new CustomView
                    {
                        Create = false,
                        Delete = false,
                        Edit = false,
                        TenantAccess = TenantAccessLevel.TenantAccessValue_YesAndCanModify
                    },
                    Value = false,
                    TenantAccess = TenantAccessLevel.TenantAccessValue_YesAndCanModify
                },
                TenantAccess = TenantAccessLevel.TenantAccessValue_YesAndCanModify
            };
            // User creation, editing, deletion and security options are off. UserRoleAssociation
            // is the only flag in this section that DashboardDesignerPermissions turns back on.
            this.UserSetup = new UserSetup
            {
                Actions = new MelsaLor.Framework.Models.Permissions.UserSetup.Actions
                {
                    ConfigureSecurityOptions = false,
                    Create = false,
                    Del = false,
                    Edit = false,
                    TenantAccess = TenantAccessLevel.TenantAccessValue_YesAndCanModify
                },
                UserRoleAssociation = new UserRoleAssociation
                {
                    Value = false,
                    TenantAccess = TenantAccessLevel.TenantAccessValue_YesAndCanModify
                },
                TenantAccess = TenantAccessLevel.TenantAccessValue_YesAndCanModify
            };
            // AppAdminPermissions, DashboardDesignerPermissions and DashboardUserPermissions all
            // leave RoleSetup alone, so every flag here stays off for each of them, including
            // granting a role full report and dashboard access.
            this.RoleSetup = new RoleSetup
            {
                Actions = new MelsaLor.Framework.Models.Permissions.RoleSetup.Actions
                {
                    Create = false,
                    Del = false,
                    Edit = false,
                    TenantAccess = TenantAccessLevel.TenantAccessValue_YesAndCanModify
                },
                DataModelAccess = new DataModelAccess
                {
                    Value = false,
                    TenantAccess = TenantAccessLevel.TenantAccessValue_YesAndCanModify
                },
                Permissions = new MelsaLor.Framework.Models.Permissions.RoleSetup.Permissions
                {
                    Value = false,
                    TenantAccess = TenantAccessLevel.TenantAccessValue_YesAndCanModify
                },
                GrantRoleWithFullReportAndDashboardAccess = new GrantRoleWithFullReportAndDashboardAccess
                {
                    Value = false,
                    TenantAccess = TenantAccessLevel.TenantAccessValue_YesAndCanModify
                },
                TenantAccess = TenantAccessLevel.TenantAccessValue_YesAndCanModify
            };
            // Every report feature starts off. The category list starts empty rather than null, so
            // a role that never assigns categories sees none instead of failing on a null list.
            // ReportCategoriesSubcategories gets no TenantAccess here and keeps its type's
            // default, while every other object in this section is set explicitly.
            this.Reports = new MelsaLor.Framework.Models.Permissions.Reports.Reports
            {
                CanCreateNewReport = new CanCreateNewReport
                {
                    Value = false,
                    TenantAccess = TenantAccessLevel.TenantAccessValue_YesAndCanModify
                },
                DataSources = new DataSources
                {
                    AdvancedDataSources = false,
                    SimpleDataSources = false,
                    TenantAccess = TenantAccessLevel.TenantAccessValue_YesAndCanModify
                },
                ReportPartTypes = new ReportPartTypes
                {
                    Chart = false,
                    Form = false,
                    Gauge = false,
                    Map = false,
                    TenantAccess = TenantAccessLevel.TenantAccessValue_YesAndCanModify
                },
                ReportCategoriesSubcategories = new ReportCategoriesSubcategories
                {
                    CanCreateNewCategory = new MelsaLor.Framework.Models.Permissions.Reports.CanCreateNewCategory
                    {
                        Value = false,
                        TenantAccess = TenantAccessLevel.TenantAccessValue_YesAndCanModify
                    },
                    CategoryAccessibility = new MelsaLor.Framework.Models.Permissions.Reports.CategoryAccessibility
                    {
                        Categories = new List<Category>(),
                        TenantAccess = TenantAccessLevel.TenantAccessValue_YesAndCanModify
                    }
                },
                FilterProperties = new FilterProperties
                {
                    CrossFiltering = false,
                    FilterLogic = false,
                    TenantAccess = TenantAccessLevel.TenantAccessValue_YesAndCanModify
                },
                FieldProperties = new FieldProperties
                {
                    CustomURL = false,
                    EmbeddedJavaScript = false,
                    Subreport = false,
                    TenantAccess = TenantAccessLevel.TenantAccessValue_YesAndCanModify
                },
                Actions = new MelsaLor.Framework.Models.Permissions.Reports.Actions
                {
                    Schedule = false,
                    Email = false,
                    ViewReportHistory = false,
                    Del = false,
                    RegisterForAlerts = false,
                    Print = false,
                    UnarchiveReportVersions = false,
                    OverwriteExistingReport = false,
                    Subscribe = false,
                    Exporting = false,
                    ConfigureAccessRights = false,
                    TenantAccess = TenantAccessLevel.TenantAccessValue_YesAndCanModify
                },
                TenantAccess = TenantAccessLevel.TenantAccessValue_YesAndCanModify
            };
            // Tenant creation, editing, deletion and tenant permissions are off, and none of the
            // three derived roles turns them on.
            this.TenantSetup = new TenantSetup
            {
                Actions = new MelsaLor.Framework.Models.Permissions.TenantSetup.Actions
                {
                    Create = false,
                    Del = false,
                    Edit = false,
                    TenantAccess = TenantAccessLevel.TenantAccessValue_YesAndCanModify
                },
                Permissions = new MelsaLor.Framework.Models.Permissions.TenantSetup.Permissions
                {
                    Value = false,
                    TenantAccess = TenantAccessLevel.TenantAccessValue_YesAndCanModify
                },
                TenantAccess = TenantAccessLevel.TenantAccessValue_YesAndCanModify
            };
            // Dashboards mirrors Reports, with three differences. CanCreateNewDashboard and
            // DashboardCategoriesSubcategories get no TenantAccess value, and Actions.Exporting is
            // not assigned, so each keeps its type's default. Both derived role classes that use
            // dashboards set Exporting themselves.
            this.Dashboards = new MelsaLor.Framework.Models.Permissions.Dashboards.Dashboards
            {
                CanCreateNewDashboard = new CanCreateNewDashboard
                {
                    Value = false
                },
                Actions = new MelsaLor.Framework.Models.Permissions.Dashboards.Actions
                {
                    Schedule = false,
                    Email = false,
                    Del = false,
                    Subscribe = false,
                    Print = false,
                    OverwriteExistingDashboard = false,
                    ConfigureAccessRights = false,
                    TenantAccess = TenantAccessLevel.TenantAccessValue_YesAndCanModify
                },
                DashboardCategoriesSubcategories = new DashboardCategoriesSubcategories
                {
                    CanCreateNewCategory = new MelsaLor.Framework.Models.Permissions.Dashboards.CanCreateNewCategory
                    {
                        Value = false,
                        TenantAccess = TenantAccessLevel.TenantAccessValue_YesAndCanModify
                    },
                    CategoryAccessibility = new MelsaLor.Framework.Models.Permissions.Dashboards.CategoryAccessibility
                    {
                        Categories = new List<Category>(),
                        TenantAccess = TenantAccessLevel.TenantAccessValue_YesAndCanModify
                    }
                },
                TenantAccess = TenantAccessLevel.TenantAccessValue_YesAndCanModify
            };
            // Both lists start empty for each instance. DashboardDesignerPermissions adds its
            // default entry to AccessDefaults.Value, so this list has to exist before any derived
            // constructor runs.
            this.Access = new Access
            {
                AccessDefaults = new AccessDefaults
                {
                    Value = new List<UserPermission>(),
                    TenantAccess = TenantAccessLevel.TenantAccessValue_YesAndCanModify
                },
                AccessLimits = new AccessLimits
                {
                    Value = new List<RoleDetail>(),
                    TenantAccess = TenantAccessLevel.TenantAccessValue_YesAndCanModify
                },
                TenantAccess = TenantAccessLevel.TenantAccessValue_YesAndCanModify
            };
            // Scheduling limits start empty, and neither external users nor system users are in
            // scheduling scope.
            this.Scheduling = new Scheduling
            {
                SchedulingLimits = new SchedulingLimits
                {
                    Value = new List<RoleDetail>(),
                    TenantAccess = TenantAccessLevel.TenantAccessValue_YesAndCanModify
                },
                SchedulingScope = new SchedulingScope
                {
                    ExternalUsers = false,
                    SystemUsers = false,
                    TenantAccess = TenantAccessLevel.TenantAccessValue_YesAndCanModify
                },
                TenantAccess = TenantAccessLevel.TenantAccessValue_YesAndCanModify
            };
            // No attachment format and no delivery method is enabled, and none of the derived
            // roles enables one.
            this.Emailing = new Emailing
            {
                AttachmentType = new AttachmentType
                {
                    Csv = false,
                    Excel = false,
                    Json = false,
                    Pdf = false,
                    Word = false,
                    Xml = false,
                    TenantAccess = TenantAccessLevel.TenantAccessValue_YesAndCanModify
                },
                DeliveryMethod = new DeliveryMethod
                {
                    Attachment = false,
                    EmbeddedHTML = false,
                    Link = false,
                    TenantAccess = TenantAccessLevel.TenantAccessValue_YesAndCanModify
                },
                TenantAccess = TenantAccessLevel.TenantAccessValue_YesAndCanModify
            };
            // Every format listed starts off. Definition is not assigned here and keeps its
            // default, and the designer and user roles each set it, along with turning on Excel,
            // Word and Pdf.
            this.Exporting = new Exporting
            {
                ExportingFormat = new ExportingFormat
                {
                    Csv = false,
                    Excel = false, Json = false,
                    Pdf = false,
                    QueryExecution = false,
                    Word = false,
                    Xml = false,
                    TenantAccess = TenantAccessLevel.TenantAccessValue_YesAndCanModify
                },
                TenantAccess = TenantAccessLevel.TenantAccessValue_YesAndCanModify
            };
            // System messages stay hidden for every role built on this base unless a derived class
            // turns CanSeeSystemMessages on.
            this.Systemwide = new Systemwide
            {
                CanSeeSystemMessages = new CanSeeSystemMessages
                {
                    Value = false,
                    TenantAccess = TenantAccessLevel.TenantAccessValue_YesAndCanModify
                },
                TenantAccess = TenantAccessLevel.TenantAccessValue_YesAndCanModify
            };
        }
    }
}
