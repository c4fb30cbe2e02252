/*
 * Permission keys are public string constants, mostly in a dotted Area.Group.Item form and grouped
 * by feature area in regions. A lazily created shared instance carries GetAllKeys, which uses
 * reflection to collect every public constant into a dictionary from the lower-cased key to its
 * exact spelling, so a caller can map any casing of a key back to the canonical text. The
 * dictionary is filled on the first call to GetAllKeys, and the same object is returned
 * afterwards. Adding a new const here is enough for it to appear in that dictionary.
 */
using System.Linq;
using System.Reflection;
using System.Collections.Generic;

namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Not a static class, because GetAllKeys is an instance method reading its own cache; with the
    /// implicit public constructor, a separately created object gets a separate, empty cache.
    /// </summary>
    public class PermissionKey
    {
        #region Base Permissions
        /// <summary>
        /// The only key without dots; like every other const, it is still gathered by GetAllKeys.
        /// </summary>
        public const string FullReportAndDashboardAccess = "FullReportAndDashboardAccess";
        #endregion

        #region System Configuration
        public const string SystemConfigurationScheduledInstancesValue= "SystemConfiguration.ScheduledInstances.Value";
        #endregion

        #region Data Setup
        public const string DataSetupDataModelValue = "DataSetup.DataModel.Value";
        public const string DataSetupAdvancedSettingsCategory = "DataSetup.AdvancedSettings.Category";
        public const string DataSetupAdvancedSettingsOthers = "DataSetup.AdvancedSettings.Others";
        #endregion

        #region User Setup
        public const string UserSetupUserRoleAssociationValue = "UserSetup.UserRoleAssociation.Value";
        public const string UserSetupActionsCreate = "UserSetup.Actions.Create";
        public const string UserSetupActionsEdit = "UserSetup.Actions.Edit";
        public const string UserSetupActionsDel = "UserSetup.Actions.Del";
        public const string UserSetupActionsConfigureSecurityOptions = "UserSetup.Actions.ConfigureSecurityOptions";
        #endregion

        #region Role Setup
        public const string RoleSetupActionsCreate = "RoleSetup.Actions.Create";
        public const string RoleSetupActionsEdit = "RoleSetup.Actions.Edit";
        public const string RoleSetupActionsDel = "RoleSetup.Actions.Del";
        public const string RoleSetupDataModelAccessValue = "RoleSetup.DataModelAccess.Value";
        public const string RoleSetupPermissionsValue = "RoleSetup.Permissions.Value";
        public const string RoleSetupGrantRoleWithFullReportAndDashboardAccessValue = "RoleSetup.GrantRoleWithFullReportAndDashboardAccess.Value";
        #endregion

        #region Reports
        public const string ReportsCanCreateNewReportValue = "Reports.CanCreateNewReport.Value";
        public const string ReportsDataSourcesSimpleDataSources = "Reports.DataSources.SimpleDataSources";
        public const string ReportsDataSourcesAdvancedDataSources = "Reports.DataSources.AdvancedDataSources";
        public const string ReportsReportPartTypesChart = "Reports.ReportPartTypes.Chart";
        public const string ReportsReportPartTypesForm = "Reports.ReportPartTypes.Form";
        public const string ReportsReportPartTypesGauge = "Reports.ReportPartTypes.Gauge";
        public const string ReportsReportPartTypesMap = "Reports.ReportPartTypes.Map";
        /// <summary>
        /// The constant name leaves out the ReportCategoriesSubcategories segment of its value, so
        /// key text cannot be rebuilt from constant names; the dashboards category key below does
        /// the same.
        /// </summary>
        public const string ReportsCanCreateNewCategoryValue = "Reports.ReportCategoriesSubcategories.CanCreateNewCategory.Value";
        public const string ReportsFilterPropertiesFilterLogic = "Reports.FilterProperties.FilterLogic";
        public const string ReportsFieldPropertiesCustomURL = "Reports.FieldProperties.CustomURL";
        public const string ReportsFieldPropertiesEmbeddedJavaScript = "Reports.FieldProperties.EmbeddedJavaScript";
        public const string ReportsFieldPropertiesSubreport = "Reports.FieldProperties.Subreport";
        public const string ReportsActionsSchedule = "Reports.Actions.Schedule";
        public const string ReportsActionsEmail = "Reports.Actions.Email";
        public const string ReportsActionsViewReportHistory = "Reports.Actions.ViewReportHistory";
        public const string ReportsActionsDel = "Reports.Actions.Del";
        public const string ReportsActionsRegisterForAlerts = "Reports.Actions.RegisterForAlerts";
        public const string ReportsActionsPrint = "Reports.Actions.Print";
        public const string ReportsActionsUnarchiveReportVersions = "Reports.Actions.UnarchiveReportVersions";
        public const string ReportsActionsOverwriteExistingReport = "Reports.Actions.OverwriteExistingReport";
        public const string ReportsActionsSubscribe = "Reports.Actions.Subscribe";
        public const string ReportsActionsExporting = "Reports.Actions.Exporting";
        public const string ReportsActionsConfigureAccessRights = "Reports.Actions.ConfigureAccessRights";
        #endregion

        #region Dashboards
        public const string DashboardsCanCreateNewDashboardValue = "Dashboards.CanCreateNewDashboard.Value";
        public const string DashboardsCanCreateNewCategoryValue = "Dashboards.DashboardCategoriesSubcategories.CanCreateNewCategory.Value";
        public const string DashboardsActionsSchedule = "Dashboards.Actions.Schedule";
        public const string DashboardsActionsEmail = "Dashboards.Actions.Email";
        public const string DashboardsActionsDel = "Dashboards.Actions.Del";
        public const string DashboardsActionsSubscribe = "Dashboards.Actions.Subscribe";
        public const string DashboardsActionsPrint = "Dashboards.Actions.Print";
        public const string DashboardsActionsExporting = "Dashboards.Actions.Exporting";
        public const string DashboardsActionsOverwriteExistingDashboard = "Dashboards.Actions.OverwriteExistingDashboard";
        public const string DashboardsActionsConfigureAccessRights = "Dashboards.Actions.ConfigureAccessRights";
        #endregion

        #region Scheduling
        public const string SchedulingSchedulingScopeSystemUsers = "Scheduling.SchedulingScope.SystemUsers";
        public const string SchedulingSchedulingScopeExternalUsers = "Scheduling.SchedulingScope.ExternalUsers";
        #endregion

        #region Emailing
        public const string EmailingDeliveryMethodLink = "Emailing.DeliveryMethod.Link";
        public const string EmailingDeliveryMethodEmbeddedHTML = "Emailing.DeliveryMethod.EmbeddedHTML";
        public const string EmailingDeliveryMethodAttachment = "Emailing.DeliveryMethod.Attachment";
        public const string EmailingAttachmentTypeWord = "Emailing.AttachmentType.Word";
        public const string EmailingAttachmentTypeExcel = "Emailing.AttachmentType.Excel";
        public const string EmailingAttachmentTypePdf = "Emailing.AttachmentType.Pdf";
        public const string EmailingAttachmentTypeCsv = "Emailing.AttachmentType.Csv";
        public const string EmailingAttachmentTypeXml = "Emailing.AttachmentType.Xml";
        public const string EmailingAttachmentTypeJson = "Emailing.AttachmentType.Json";
        public const string EmailingAttachmentTypeDefinition = "Emailing.AttachmentType.Definition";
        #endregion

        #region Exporting
        public const string ExportingExportingFormatWord = "Exporting.ExportingFormat.Word";
        public const string ExportingExportingFormatExcel = "Exporting.ExportingFormat.Excel";
        public const string ExportingExportingFormatPdf = "Exporting.ExportingFormat.Pdf";
        public const string ExportingExportingFormatCsv = "Exporting.ExportingFormat.Csv";
        public const string ExportingExportingFormatXml = "Exporting.ExportingFormat.Xml";
        public const string ExportingExportingFormatJson = "Exporting.ExportingFormat.Json";
        public const string ExportingExportingFormatDefinition = "Exporting.ExportingFormat.Definition";
        public const string ExportingExportingFormatQueryExecution = "Exporting.ExportingFormat.QueryExecution";
        #endregion

        /// <summary>
        /// Lies outside every region but is still a public const, so GetAllKeys includes it;
        /// regions have no effect on the reflection.
        /// </summary>
        public const string SystemwideCanSeeSystemMessagesValue = "Systemwide.CanSeeSystemMessages.Value";

        /// <summary>
        /// Holds the shared object; it stays null until Instance is first read.
        /// </summary>
        private static PermissionKey instance;
        /// <summary>
        /// Used only to serialize creation of the shared object, not by GetAllKeys.
        /// </summary>
        private static object syncRoot = new object();
        public static PermissionKey Instance
        {
            get
            {
                // Fast path: once the instance exists, reads return it without taking the lock.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // Checked again inside the lock because two threads can both see null
                        // above; without this check, the later thread would replace the instance,
                        // along with any cache the first caller had already filled.
                        if (instance == null)
                            instance = new PermissionKey();
                    }
                }
                return instance;
            }
            
        }

        /// <summary>
        /// Cache from lower-cased key to key text, filled by GetAllKeys; the method hands out this
        /// very dictionary, so any change a caller makes to the result is seen by every later call.
        /// </summary>
        private Dictionary<string, string> _fieldsValues = new Dictionary<string, string>();

        public Dictionary<string, string> GetAllKeys()
        {
            // An empty cache means it is not yet filled; with dozens of constants declared, one
            // pass leaves it non-empty, so later calls skip the reflection.
            if (_fieldsValues.Count == 0)
            {
                var type = GetType();
                // Public static fields of this type, which include its const fields;
                // FlattenHierarchy also adds public static members of base classes, and the only
                // base here is object.
                var fields = type.GetFields(BindingFlags.FlattenHierarchy | BindingFlags.Static | BindingFlags.Public);
                // IsLiteral keeps only const fields; a const is never IsInitOnly, so the second
                // test removes nothing from that set.
                var constList = fields.Where(x => x.IsLiteral && !x.IsInitOnly).ToList();

                foreach (var constValueField in constList)
                {
                    // For static fields the object argument is ignored; each value here is a
                    // string, so ToString returns the same text.
                    var value = constValueField.GetValue(this).ToString();
                    // Keyed by ToLower, so a lookup of "reports.actions.print" finds
                    // "Reports.Actions.Print"; because this uses the indexer rather than Add, two
                    // values differing only in case would keep the last one instead of throwing.
                    _fieldsValues[value.ToLower()] = value;
                }
            }

            // Returns the cached dictionary itself, not a copy.
            return _fieldsValues;
        }
    }
}
