#region Using Directives

using System.Collections.Generic;
using System.Configuration.Provider;
using MelsaLor.Framework.Models.DBStructure;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;

#endregion
namespace MelsaLor.Framework.Models.CopyManagement
{
    /// <summary>
    /// The WorkspaceDetail class.
    /// </summary>
    public class WorkspaceDetail : Workspace
    {
        #region Attributes

        /// <summary>
        /// The _source connections
        /// </summary>
        private List<Connection> _sourceConnections;
        /// <summary>
        /// The _source reports
        /// </summary>
        private List<Category> _sourceReports;
        /// <summary>
        /// The _source templates
        /// </summary>
        private List<Category> _sourceTemplates;
        /// <summary>
        /// The _source dashboards
        /// </summary>
        private List<Category> _sourceDashboards;
        /// <summary>
        /// The _copied role
        /// </summary>
        private List<Guid> _copiedRole;
        /// <summary>
        /// The _copied role permission
        /// </summary>
        private List<Guid> _copiedRolePermission;
        /// <summary>
        /// The _all hashcodes
        /// </summary>
        private Dictionary<string,string> _allHashcodes;
        /// <summary>
        /// The json setting settings
        /// </summary>
        private static readonly JsonSerializerSettings JsonSettingSettings = new JsonSerializerSettings
        {
            DateTimeZoneHandling = DateTimeZoneHandling.Local,
            ContractResolver = new CamelCasePropertyNamesContractResolver()
        };
        /// <summary>
        /// The _workspace tenants
        /// </summary>
        private List<WorkspaceTenantDetail> _workspaceTenants;

        /// <summary>
        /// The _workspace mappings
        /// </summary>
        private List<WorkspaceMappingDetail> _workspaceMappings;

        /// <summary>
        /// The _copy option
        /// </summary>
        private Dictionary<Guid,bool> _copyOption;
        /// <summary>
        /// The _copy advanced setting option
        /// </summary>
        private Dictionary<Guid,bool> _copyAdvancedSettingOption;
        /// <summary>
        /// The _copy tenant permission option
        /// </summary>
        private Dictionary<Guid,bool> _copyTenantPermissionOption;
        /// <summary>
        /// The _copy role permission option
        /// </summary>
        private Dictionary<Guid,bool> _copyRolePermissionOption;
        /// <summary>
        /// The _copy report option
        /// </summary>
        private Dictionary<Guid, bool> _copyReportOption;
        /// <summary>
        /// The _copy dashboard option
        /// </summary>
        private Dictionary<Guid, bool> _copyDashboardOption;
        /// <summary>
        /// The _copy template option
        /// </summary>
        private Dictionary<Guid, bool> _copyTemplateOption;
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="WorkspaceDetail" /> class.
        /// </summary>
        public WorkspaceDetail()
        {
            // Each source and role list setter serialises its value into a JSON text field on the
            // base record. Assigning empty lists here means a new instance has "[]" in those
            // fields, not null, so later getters deserialise an empty list.
            SourceReports = new List<Category>();
            SourceTemplates = new List<Category>();
            SourceConnections = new List<Connection>();
            // SourceDashboards is not seeded here. Its getter writes "[]" to SourceDashboardModel
            // the first time it is read while that field is empty.
            CopiedRoles = new List<Guid>();
            CopiedRolePermission = new List<Guid>();
            WorkspaceTenants = new List<WorkspaceTenantDetail>();
            WorkspaceMappings = new List<WorkspaceMappingDetail>();
            // The report, dashboard and template option dictionaries are not created here and stay
            // null until someone assigns them.
            CopyOption = new Dictionary<Guid, bool>();
            CopyAdvancedSettingOption = new Dictionary<Guid, bool>();
            CopyTenantPermissionOption = new Dictionary<Guid, bool>();
            CopyRolePermissionOption = new Dictionary<Guid, bool>();
            // Setting this stores "{}" in TotalHashCode, so AllHashcodes reads back as an empty
            // dictionary rather than null.
            AllHashcodes = new Dictionary<string, string>();
        }

        #endregion

        #region Propperties

        /// <summary>
        /// Gets or sets the workspace tenants.
        /// </summary>
        /// <value>The workspace tenants.</value>
        public List<WorkspaceTenantDetail> WorkspaceTenants
        {
            get { return _workspaceTenants; }
            set { _workspaceTenants = value; }
        }
        /// <summary>
        /// Gets or sets the workspace mappings.
        /// </summary>
        /// <value>The workspace mappings.</value>
        public List<WorkspaceMappingDetail> WorkspaceMappings
        {
            get { return _workspaceMappings; }
            set { _workspaceMappings = value; }
        }

        /// <summary>
        /// Gets or sets the copy option.
        /// </summary>
        /// <value>The copy option.</value>
        public Dictionary<Guid, bool> CopyOption
        {
            get { return _copyOption; }
            set { _copyOption = value; }
        }
        /// <summary>
        /// Gets or sets the copy advanced setting option.
        /// </summary>
        /// <value>The copy advanced setting option.</value>
        public Dictionary<Guid, bool> CopyAdvancedSettingOption
        {
            get { return _copyAdvancedSettingOption; }
            set { _copyAdvancedSettingOption = value; }
        }
        /// <summary>
        /// Gets or sets the copy tenant permission option.
        /// </summary>
        /// <value>The copy tenant permission option.</value>
        public Dictionary<Guid, bool> CopyTenantPermissionOption
        {
            get { return _copyTenantPermissionOption; }
            set { _copyTenantPermissionOption = value; }
        }
        /// <summary>
        /// Gets or sets the copy role permission option.
        /// </summary>
        /// <value>The copy role permission option.</value>
        public Dictionary<Guid, bool> CopyRolePermissionOption
        {
            get { return _copyRolePermissionOption; }
            set { _copyRolePermissionOption = value; }
        }
        /// <summary>
        /// Gets or sets the copy report option.
        /// </summary>
        /// <value>The copy report option.</value>
        public Dictionary<Guid, bool> CopyReportOption
        {
            get { return _copyReportOption; }
            set { _copyReportOption = value; }
        }
        /// <summary>
        /// Gets or sets the copy dashboard option.
        /// </summary>
        /// <value>The copy dashboard option.</value>
        public Dictionary<Guid, bool> CopyDashboardOption
        {
            get { return _copyDashboardOption; }
            set { _copyDashboardOption = value; }
        }
        /// <summary>
        /// Gets or sets the copy template option.
        /// </summary>
        /// <value>The copy template option.</value>
        public Dictionary<Guid, bool> CopyTemplateOption
        {
            get { return _copyTemplateOption; }
            set { _copyTemplateOption = value; }
        }
        /// <summary>
        /// Gets or sets the source connections.
        /// </summary>
        /// <value>The source connections.</value>
        public List<Connection> SourceConnections
        {
            // The list is deserialised from SourceDataModel on first read and cached. Changes made
            // to the returned list are not written back to SourceDataModel unless the list is
            // assigned again.
            get
            {
                if (_sourceConnections == null)
                {
                    // If SourceDataModel is null or empty, deserialisation gives null, so the
                    // getter can return null and tries again on the next read.
                    _sourceConnections = string.IsNullOrEmpty(this.SourceDataModel) ? null : JsonConvert.DeserializeObject<List<Connection>>(this.SourceDataModel);
                }
                return _sourceConnections;
            }
            set
            {
                // Assigning null is ignored, so the stored JSON and the cache are left unchanged.
                // A list can only be cleared by assigning an empty one.
                if (value == null) return;
                // The JSON uses camelCase property names and local time zone handling. Json.NET
                // matches property names without regard to case when reading, so the getter still
                // reads it back.
                SourceDataModel = JsonConvert.SerializeObject(value, JsonSettingSettings);
                // Clearing the cache makes the next read deserialise the stored JSON, so the
                // caller's list is not shared with this object.
                _sourceConnections = null;
            }
        }
        /// <summary>
        /// Gets or sets the source reports.
        /// </summary>
        /// <value>The source reports.</value>
        public List<Category> SourceReports
        {
            get
            {
                if (_sourceReports == null)
                {
                    // An empty model is replaced with "[]" before deserialising, so this getter
                    // never returns null. Note that it also writes to the underlying record while
                    // reading.
                    if (string.IsNullOrEmpty(this.SourceReportModel)) SourceReportModel = "[]";
                    _sourceReports = JsonConvert.DeserializeObject<List<Category>>(this.SourceReportModel);
                }
                return _sourceReports;
            }
            set
            {
                if (value == null) return;
                SourceReportModel = JsonConvert.SerializeObject(value, JsonSettingSettings);
                _sourceReports = null;
            }
        }

        /// <summary>
        /// Gets or sets the source templates.
        /// </summary>
        /// <value>The source templates.</value>
        public List<Category> SourceTemplates
        {
            get
            {
                if (_sourceTemplates == null)
                {
                    if (string.IsNullOrEmpty(this.SourceTemplateModel)) SourceTemplateModel = "[]";
                    _sourceTemplates = JsonConvert.DeserializeObject<List<Category>>(this.SourceTemplateModel);
                }
                return _sourceTemplates;
            }
            set
            {
                if (value == null) return;
                SourceTemplateModel = JsonConvert.SerializeObject(value, JsonSettingSettings);
                _sourceTemplates = null;
            }
        }
        /// <summary>
        /// Gets or sets the source dashboards.
        /// </summary>
        /// <value>The source dashboards.</value>
        public List<Category> SourceDashboards
        {
            get
            {
                if (_sourceDashboards == null)
                {
                    // This also covers the case where the constructor never set this list. The
                    // first read stores "[]".
                    if (string.IsNullOrEmpty(this.SourceDashboardModel)) SourceDashboardModel = "[]";
                    _sourceDashboards = JsonConvert.DeserializeObject<List<Category>>(this.SourceDashboardModel);
                }
                return _sourceDashboards;
            }
            set
            {
                if (value == null) return;
                SourceDashboardModel = JsonConvert.SerializeObject(value, JsonSettingSettings);
                _sourceDashboards = null;
            }
        }

        /// <summary>
        /// Gets or sets the copied roles.
        /// </summary>
        /// <value>The copied roles.</value>
        public List<Guid> CopiedRoles
        {
            get
            {
                if (_copiedRole == null)
                {
                    // This can return null when CopiedRolesData is empty, since unlike the report
                    // getters it has no "[]" fallback.
                    _copiedRole = string.IsNullOrEmpty(this.CopiedRolesData) ? null : JsonConvert.DeserializeObject<List<Guid>>(this.CopiedRolesData);
                }
                return _copiedRole;
            }
            set
            {
                if (value == null) return;
                CopiedRolesData = JsonConvert.SerializeObject(value, JsonSettingSettings);
                _copiedRole = null;
            }
        }
        /// <summary>
        /// Gets or sets the copied role permission.
        /// </summary>
        /// <value>The copied role permission.</value>
        public List<Guid> CopiedRolePermission
        {
            get
            {
                if (_copiedRolePermission == null)
                {
                    _copiedRolePermission = string.IsNullOrEmpty(this.CopiedRolePermissionData) ? null : JsonConvert.DeserializeObject<List<Guid>>(this.CopiedRolePermissionData);
                }
                return _copiedRolePermission;
            }
            set
            {
                if (value == null) return;
                this.CopiedRolePermissionData = JsonConvert.SerializeObject(value, JsonSettingSettings);
                _copiedRolePermission = null;
            }
        }

        /// <summary>
        /// Hashcode of all details
        /// </summary>
        public Dictionary<string, string> AllHashcodes
        {
            get
            {
                if (_allHashcodes == null)
                {
                    // TotalHashCode holds the dictionary as a JSON object. An empty or null value
                    // makes this return null.
                    _allHashcodes = string.IsNullOrEmpty(TotalHashCode) ? null : JsonConvert.DeserializeObject<Dictionary<string, string>>(TotalHashCode);
                }
                return _allHashcodes;
            }
            set
            {
                if (value == null) return;
                TotalHashCode = JsonConvert.SerializeObject(value);
                _allHashcodes = null;
            }
        }
        #endregion
        public bool ReuseExistCategory { get; set; }
        public bool Deleted { get; set; }
    }
}
