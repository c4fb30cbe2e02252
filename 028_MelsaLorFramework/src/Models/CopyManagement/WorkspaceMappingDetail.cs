using System;
using System.Collections.Generic;
using MelsaLor.Framework.Models.DBStructure;

namespace MelsaLor.Framework.Models.CopyManagement
{
    /// <summary>
    /// The WorkspaceMappingDetail class.
    /// </summary>
    public class WorkspaceMappingDetail : WorkspaceMapping
    {
        /// <summary>
        /// The _from connection
        /// </summary>
        private Connection _fromConnection;
        /// <summary>
        /// The _to connection
        /// </summary>
        private Connection _toConnection;
        /// <summary>
        /// The _from schema
        /// </summary>
        private QuerySourceCategory _fromSchema;
        /// <summary>
        /// The _to schema
        /// </summary>
        private QuerySourceCategory _toSchema;
        /// <summary>
        /// The _workspace mapping tenants
        /// </summary>
        private List<MelsaLor.Framework.Models.DBStructure.WorkspaceMappingTenant> _workspaceMappingTenants;
        /// <summary>
        /// The _error type
        /// </summary>
        private int _errorType;
        /// <summary>
        /// Initializes a new instance of the <see cref="WorkspaceMappingDetail" /> class.
        /// </summary>
        public WorkspaceMappingDetail()
        {
            // Only the tenant list is created here. The connections and schemas stay null until
            // they are assigned.
            WorkspaceMappingTenants = new List<MelsaLor.Framework.Models.DBStructure.WorkspaceMappingTenant>();
        }
        /// <summary>
        /// Gets or sets from connection.
        /// </summary>
        /// <value>From connection.</value>
        public Connection FromConnection
        {
            get { return _fromConnection; }
            set { _fromConnection = value; }
        }
        /// <summary>
        /// Gets or sets to connection.
        /// </summary>
        /// <value>To connection.</value>
        public Connection ToConnection
        {
            get { return _toConnection; }
            set { _toConnection = value; }
        }
        /// <summary>
        /// Gets or sets from schema.
        /// </summary>
        /// <value>From schema.</value>
        public QuerySourceCategory FromSchema
        {
            get { return _fromSchema; }
            set { _fromSchema = value; }
        }
        /// <summary>
        /// Gets or sets to schema.
        /// </summary>
        /// <value>To schema.</value>
        public QuerySourceCategory ToSchema
        {
            get { return _toSchema; }
            set { _toSchema = value; }
        }
        /// <summary>
        /// Gets or sets the workspace mapping tenants.
        /// </summary>
        /// <value>The workspace mapping tenants.</value>
        public List<MelsaLor.Framework.Models.DBStructure.WorkspaceMappingTenant> WorkspaceMappingTenants
        {
            get { return _workspaceMappingTenants; }
            set { _workspaceMappingTenants = value; }
        }
        /// <summary>
        /// Gets or sets the type of the error.
        /// </summary>
        /// <value>The type of the error.</value>
        /// WorkspaceMapping error type
        private Guid? _connectionId;
        /// <summary>
        /// The source connection's id; a row read with its from connection takes that one's id.
        /// </summary>
        public Guid ConnectionId
        {
            get { return _connectionId ?? FromConnection?.Id ?? Guid.Empty; }
            set { _connectionId = value; }
        }

        /// <summary>
        /// The row maps to a stored destination connection.
        /// </summary>
        public bool IsMatch()
        {
            return ToConnection != null && ToConnection.Id != Guid.Empty;
        }

        public int ErrorType
        {
            // This is a plain integer code. Zero, the default, is what a mapping has when no error
            // type has been set.
            get { return _errorType; }
            set { _errorType = value; }
        }
        public int ApplicationType { get; set; }
        public bool IsAdditional { get; set; }
        public string FromCategoryName { get; set; }
        public bool IsValid => ErrorType == (int)Constants.WorkspaceMappingErrorType.None;
        public Guid? TenantId { get; set; }
        public Guid? ToTenantId { get; set; }
        public List<MelsaLor.Framework.Models.DBStructure.WorkspaceMappingTenant> MappingTenants { get; set; }
    }
}
