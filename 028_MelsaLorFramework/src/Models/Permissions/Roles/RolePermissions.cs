/*
 * A plain tree of role settings with no behavior. RolePermissions holds the business-view and
 * data-model lists and one RolePermissionSet, which holds four bare flags, four lists of named
 * items and six grouped flag objects. The set's lists start empty, but every nested group object
 * and the three top-level members start null. A reader must null-check GeneratedContent or Report
 * before reading a flag, yet may enumerate Users at once.
 */
using System.Collections.Generic;

namespace MelsaLor.Framework.Models.Permissions
{
    /// <summary>
    /// A role's permissions by area, with its business views and data-model access, in the form
    /// the role permission hash code is built over.
    /// </summary>
    public class RolePermissions
    {
        /// <summary>
        /// Each entry pairs a business view name with ViewActivated; like DataModelAccess and
        /// Permissions, this list is null until assigned.
        /// </summary>
        public List<RoleBusinessViewAccess> RoleBusinessViews { get; set; }
        /// <summary>
        /// A list of items by short name, unlike the single Value flag of
        /// RoleSetup.DataModelAccess; nothing here keeps the short names unique.
        /// </summary>
        public List<RolePermissionItem> DataModelAccess { get; set; }
        public RolePermissionSet Permissions { get; set; }
    }

    /// <summary>A business view and whether the role has it activated.</summary>
    public class RoleBusinessViewAccess
    {
        public string RoleBusinessView { get; set; }
        public bool ViewActivated { get; set; }
    }

    /// <summary>One named item (by its short name) and whether the role is granted it.</summary>
    public class RolePermissionItem
    {
        public string ShortName { get; set; }
        public bool RolePermission { get; set; }
    }

    public class RolePermissionSet
    {
        public bool CreateModerateDataTools { get; set; }
        /// <summary>
        /// A separate flag from RoleReportPermissions.CreateParameter; setting one leaves the other
        /// unchanged.
        /// </summary>
        public bool CreateParameter { get; set; }
        public bool DeleteParameter { get; set; }
        public bool UpdateParameter { get; set; }
        /// <summary>
        /// Each list holds RolePermissionItem entries keyed by ShortName. An item may be absent,
        /// present with RolePermission false, or present more than once, since nothing here removes
        /// duplicates.
        /// </summary>
        public List<RolePermissionItem> Users { get; set; } = new List<RolePermissionItem>();
        public List<RolePermissionItem> ViewDataPreview { get; set; } = new List<RolePermissionItem>();
        public List<RolePermissionItem> EmailTemplate { get; set; } = new List<RolePermissionItem>();
        public List<RolePermissionItem> BusinessViews { get; set; } = new List<RolePermissionItem>();
        public RoleGeneratedContentPermissions GeneratedContent { get; set; }
        public RoleModerateDataPermissions ModerateData { get; set; }
        public RoleParameterPermissions Parameter { get; set; }
        public RoleReportPermissions Report { get; set; }
        public RoleDashboardParameterPermissions DashboardParameter { get; set; }
        public RoleDashboardPermissions Dashboard { get; set; }
    }

    /// <summary>
    /// Fifteen generated-content flags, all false by default, so a newly created group grants
    /// nothing until a flag is set.
    /// </summary>
    public class RoleGeneratedContentPermissions
    {
        public bool CreateNewColor { get; set; }
        public bool CreatePaths { get; set; }
        public bool CreateTemplate { get; set; }
        public bool Create { get; set; }
        public bool Delete { get; set; }
        public bool DisplaySettings { get; set; }
        public bool EnableEditLayout { get; set; }
        public bool Export { get; set; }
        public bool ParameterizeSource { get; set; }
        public bool Preview { get; set; }
        public bool Print { get; set; }
        public bool Properties { get; set; }
        public bool RowLevelSecurity { get; set; }
        public bool SaveAs { get; set; }
        /// <summary>
        /// Kept apart from RoleReportPermissions.UpdateResult; the two are set and read separately.
        /// </summary>
        public bool UpdateResult { get; set; }
    }

    /// <summary>
    /// ModerateApprove, ModerateEdit and ModerateReject are separate flags, and
    /// DeleteRejectedRecords is not implied by ModerateReject.
    /// </summary>
    public class RoleModerateDataPermissions
    {
        public bool DeleteRejectedRecords { get; set; }
        public bool ModerateApprove { get; set; }
        public bool ModerateEdit { get; set; }
        public bool ModerateReject { get; set; }
    }

    public class RoleParameterPermissions
    {
        public bool ParameterFilterActionColumn { get; set; }
        public bool ParameterFilterActionMultiselect { get; set; }
        public bool ParameterFilterActionOperator { get; set; }
        public bool ParameterOutputActionCalculatedColumn { get; set; }
        public bool ParameterSortActionColumn { get; set; }
    }

    public class RoleReportPermissions
    {
        public bool CreateReport { get; set; }
        public bool CreateCalculatedColumn { get; set; }
        public bool CreateCalculatedField { get; set; }
        public bool CreateChart { get; set; }
        public bool CreateDashboard { get; set; }
        public bool CreateMasterAndMultiplePopup { get; set; }
        public bool CreateMasterAndSinglePopup { get; set; }
        public bool CreateMasterAndSubreport { get; set; }
        public bool CreateOlapStyleReport { get; set; }
        public bool CreateParameter { get; set; }
        public bool CreatePieSeriesChart { get; set; }
        public bool CreatePreAggregationCube { get; set; }
        public bool CreateReportIfMissingData { get; set; }
        public bool CreateRuntimeFilterGroup { get; set; }
        public bool CreateWebForm { get; set; }
        /// <summary>
        /// FullReportAccess and FullDashboardAccess are flags of their own; nothing in these
        /// classes ties them to Permission.FullReportAndDashboardAccess.
        /// </summary>
        public bool FullReportAccess { get; set; }
        public bool PrintReport { get; set; }
        public bool RunAllReports { get; set; }
        public bool RunUnassignedReports { get; set; }
        /// <summary>
        /// ScrollingResultAll and ScrollingResultFirst are independent flags, and nothing here
        /// stops both being true.
        /// </summary>
        public bool ScrollingResultAll { get; set; }
        public bool ScrollingResultFirst { get; set; }
        public bool UpdateResult { get; set; }
        public bool UseCalculatedColumn { get; set; }
        public bool UseCalculatedField { get; set; }
        public bool ViewRunTimeSql { get; set; }
        public bool ViewSystemDocumentation { get; set; }
    }

    public class RoleDashboardParameterPermissions
    {
        public bool LoadAllParameter { get; set; }
        public bool LoadWithOptionalParameter { get; set; }
    }

    public class RoleDashboardPermissions
    {
        public bool AutoUpdate { get; set; }
        public bool DynamicPages { get; set; }
        public bool DynamicReportDisplay { get; set; }
        /// <summary>
        /// These dashboard scrolling flags share their names with the report ones but are set
        /// separately.
        /// </summary>
        public bool DynamicReportDisplayScrollingResultAll { get; set; }
        public bool DynamicReportDisplayScrollingResultFirst { get; set; }
        public bool FullDashboardAccess { get; set; }
    }
}
