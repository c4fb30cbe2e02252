/*
 * Declares the workspace entities. Workspace holds a workspace's name, tenant and owner, plus
 * flags choosing which parts are copied from SourceId. WorkspaceMapping pairs a from and to
 * server, database and object. WorkspaceMappingTenant ties a mapping to a tenant, and
 * WorkspaceTenant ties a workspace to a tenant with a status. The model and copied-data strings
 * are marked to stay out of both JavaScriptSerializer and Teltera JSON output, while the hash-code
 * strings next to them differ in whether they are sent.
 */
using Newtonsoft.Json;
using System;
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Models.Common;

namespace MelsaLor.Framework.Models.DBStructure
{
    public class Workspace : Entity
    {
        private string _name;

        /// <summary>
        /// Like Description, this returns null or a trimmed copy while storing the value unchanged.
        /// </summary>
        public string Name { get { return _name != null ? _name.Trim() : null; } set { _name = value; } }

        private string _description;

        public string Description { get { return _description != null ? _description.Trim() : null; } set { _description = value; } }

        public Guid? TenantId { get; set; }

        public string TenantName { get; set; }

        public Guid? OwnerId { get; set; }

        /// <summary>
        /// Each copy flag defaults to false on a new instance.
        /// </summary>
        public Boolean CopyRoles { get; set; }

        public Boolean CopyRolePermission { get; set; }

        public Boolean CopyAdvancedSettings { get; set; }

        public Boolean CopyDataModel { get; set; }

        public Boolean CopyReport { get; set; }

        public Boolean CopyDashboard { get; set; }

        public Boolean CopyTenantPermissions { get; set; }

        public Guid? SourceId { get; set; }

        public Boolean SelectAllTenants { get; set; }

        /// <summary>
        /// These fields are left out of both JavaScriptSerializer output and Teltera JSON output.
        /// They can only be set and read in server-side code.
        /// </summary>
        [System.Web.Script.Serialization.ScriptIgnore]
        [TelteraJsonIgnore]
        public string SourceDataModel { get; set; }

        [System.Web.Script.Serialization.ScriptIgnore]
        [TelteraJsonIgnore]
        public string SourceReportModel { get; set; }

        [System.Web.Script.Serialization.ScriptIgnore]
        [TelteraJsonIgnore]
        public string SourceTemplateModel { get; set; }

        [System.Web.Script.Serialization.ScriptIgnore]
        [TelteraJsonIgnore]
        public string SourceDashboardModel { get; set; }

        /// <summary>
        /// Unlike the source model strings around it, this one has no ignore attributes and is
        /// included in serialized output.
        /// </summary>
        public string SourceHashCode { get; set; }

        [System.Web.Script.Serialization.ScriptIgnore]
        [TelteraJsonIgnore]
        public string CopiedRolesData { get; set; }

        [System.Web.Script.Serialization.ScriptIgnore]
        [TelteraJsonIgnore]
        public string CopiedRolePermissionData { get; set; }
        [System.Web.Script.Serialization.ScriptIgnore]
        [TelteraJsonIgnore]
        public string TotalHashCode { get; set; }
    }

    public class WorkspaceMapping : Entity
    {
        public Guid? WorkspaceId { get; set; }

        public string FromServer { get; set; }

        public string ToServer { get; set; }

        public string FromDatabaseName { get; set; }

        public int Type { get; set; }

        public string FromObject { get; set; }

        public string ToDatabaseName { get; set; }

        public string ToObject { get; set; }

        public Boolean IsGlobal { get; set; }
    }

    public class WorkspaceMappingTenant : Entity
    {
        public Guid? WorkspaceMappingId { get; set; }

        /// <summary>
        /// This is non-nullable, so an unset TenantId reads as Guid.Empty, whereas an unset
        /// WorkspaceMappingId reads as null.
        /// </summary>
        public Guid TenantId { get; set; }
    }

    public class WorkspaceTenant : Entity
    {
        public Guid? WorkspaceId { get; set; }

        public Guid? TenantId { get; set; }

        public int Status { get; set; }

        [System.Web.Script.Serialization.ScriptIgnore]
        [TelteraJsonIgnore]
        public string PhysicalDataModel { get; set; }

        [System.Web.Script.Serialization.ScriptIgnore]
        [TelteraJsonIgnore]
        public string SourceDataModel { get; set; }

        /// <summary>
        /// This is included in serialized output, unlike the two model strings above it.
        /// </summary>
        public string DestinationHashCode { get; set; }
    }
}
