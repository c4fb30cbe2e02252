using System.Collections.Generic;
using MelsaLor.Framework.Models.DBStructure;
using Newtonsoft.Json;

namespace MelsaLor.Framework.Models.CopyManagement
{
    /// <summary>
    /// The WorkspaceTenantDetail class.
    /// </summary>
    public class WorkspaceTenantDetail : WorkspaceTenant
    {
        /// <summary>
        /// The _destination connections
        /// </summary>
        private List<Connection> _destinationConnections;
        /// <summary>
        /// The _source connections
        /// </summary>
        private List<Connection> _sourceConnections;
        /// <summary>
        /// The _tenant name
        /// </summary>
        private string _tenantName;
        /// <summary>
        /// The _tenant unique name
        /// </summary>
        private string _tenantUniqueName;
        /// <summary>
        /// Initializes a new instance of the <see cref="WorkspaceTenantDetail" /> class.
        /// </summary>
        public WorkspaceTenantDetail()
        {
            // Seeding both lists writes "[]" to PhysicalDataModel and SourceDataModel, so a new
            // tenant detail does not read back as null.
            DestinationConnections = new List<Connection>();
            SourceConnections = new List<Connection>();
        }
        /// <summary>
        /// Gets or sets the destination connections.
        /// </summary>
        /// <value>The destination connections.</value>
        public List<Connection> DestinationConnections
        {
            get
            {
                if (this._destinationConnections == null)
                {
                    // The destination connections are cached from PhysicalDataModel on first read.
                    // Changes to the returned list are kept only if the list is assigned again.
                    this._destinationConnections = JsonConvert.DeserializeObject<List<Connection>>(this.PhysicalDataModel);
                }
                return this._destinationConnections;
            }
            set
            {
                // A null value is ignored, leaving the stored JSON as it was.
                if (value == null) return;
                // Unlike WorkspaceDetail, this uses the default serializer settings, so property
                // names keep their declared casing.
                PhysicalDataModel = JsonConvert.SerializeObject(value);
                _destinationConnections = null;
            }
        }
        /// <summary>
        /// Gets or sets the source connections.
        /// </summary>
        /// <value>The source connections.</value>
        public List<Connection> SourceConnections
        {
            get
            {
                if (this._sourceConnections == null)
                {
                    this._sourceConnections = JsonConvert.DeserializeObject<List<Connection>>(this.SourceDataModel);
                }
                return this._sourceConnections;
            }
            set
            {
                if (value == null) return;
                SourceDataModel = JsonConvert.SerializeObject(value);
                _sourceConnections = null;
            }
        }
        /// <summary>
        /// Gets or sets the name of the tenant.
        /// </summary>
        /// <value>The name of the tenant.</value>
        public string TenantName
        {
            // The stored value is kept as given, and trimming happens on every read. A
            // whitespace-only name reads back as an empty string, and null stays null.
            get { return _tenantName?.Trim(); }
            set { _tenantName = value; }
        }
        /// <summary>
        /// Gets or sets the name of the tenant unique.
        /// </summary>
        /// <value>The name of the tenant unique.</value>
        public string TenantUniqueName
        {
            get { return _tenantUniqueName?.Trim(); }
            set { _tenantUniqueName = value; }
        }
    }
}
